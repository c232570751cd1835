/// <summary>
/// Carries no data, so only its presence on a property matters.
/// </summary>
[System.Serializable]
[System.AttributeUsageAttribute(System.AttributeTargets.Property)]
public class GetterSetterHiddenAttribute : System.Attribute {
    public GetterSetterHiddenAttribute() {
    }
}
