/// <summary>
/// Stores a group name for a class or field; tooltip stays null unless the two-argument constructor
/// supplies help text.
/// </summary>
[System.Serializable]
[System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Field)]
public class GroupedAttribute : System.Attribute {
    public string name;
    public string tooltip;
    public GroupedAttribute(string groupName) => name = groupName;
    public GroupedAttribute(string groupName, string helpText) {
        name = groupName;
        tooltip = helpText;
    }
}
