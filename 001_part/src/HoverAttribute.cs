/// <summary>
/// Holds one tooltip string, set by the constructor, for classes or fields.
/// </summary>
[System.Serializable]
[System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Field)]
public class HoverAttribute : System.Attribute {
    public string tooltip;
    public HoverAttribute(string t) => tooltip = t;
}
