/*
 * Attaches a group name and optional help text to a field; the attribute only stores the two
 * values, and code reading it by reflection decides how the grouping is drawn.
 */
using System;

/// <summary>
/// This attribute lets you place fields in a group box.
/// Fields that appear next to each other in your code
/// and have the same groupName will be placed in the same
/// group box together.  If a tooltip is given for one of the
/// fields (provided the fields are consecutive and the name is
/// the same), it will be given to the whole group
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class GroupAttribute : Attribute
{
    /// <summary>
    /// name of group
    /// </summary>
    public readonly string name;

    /// <summary>
    /// optional help text
    /// </summary>
    public readonly string tooltip;

    /// <summary>
    /// Initializes a group box with no tooltip
    /// </summary>
    /// <param name="groupName">name of the group</param>
    public GroupAttribute(string groupName)
    {
        // Both fields are readonly, so a group's name and tooltip are fixed once the attribute is
        // constructed.
        this.name = groupName;
        // Null stands for no help text, so code reading tooltip must allow for null.
        this.tooltip = null;
    }

    /// <summary>
    /// Initializes a group box with a tooltip
    /// </summary>
    /// <param name="groupName">name of the group</param>
    /// <param name="helpText">an optional help text for the group</param>
    public GroupAttribute(string groupName, string helpText)
    {
        this.name = groupName;
        // helpText is stored as given with no check, so passing null has the same effect as the
        // one-argument constructor.
        this.tooltip = helpText;
    }
}
