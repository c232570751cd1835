/// <summary>
/// Same shape as HoverAttribute: a single constructor-set tooltip for classes or fields.
/// </summary>
[System.Serializable]
[System.AttributeUsageAttribute(System.AttributeTargets.Class | System.AttributeTargets.Field)]
public class TipAttribute : System.Attribute {
    public string tooltip;
    public TipAttribute(string t) => tooltip = t;
}
