/*
 * Holds the plugin's version numbers as const values, which are copied into any code that reads
 * them when that code is compiled.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    /// <summary>
    /// This class is the main version identifier for the plugin.  External code may depend on this
    /// value to make assertions about compatibility or indicate support for features.  Please
    /// be sure to update the value of VersionInt in the case of release or milestone.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The integer form can be compared with ordinary numeric operators, which the dotted
        /// string cannot.
        /// </summary>
        public const int VersionInt = 2304;

        public const string VersionString = "0.9.00";

        public const long MinGmsCoreVersionCode = 4234030;
    }
}
