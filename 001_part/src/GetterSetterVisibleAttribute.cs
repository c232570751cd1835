/// <summary>
/// A data-free marker restricted to properties; being present is its whole message.
/// </summary>
[System.Serializable]
[System.AttributeUsageAttribute(System.AttributeTargets.Property)]
public class GetterSetterVisibleAttribute : System.Attribute {
    public GetterSetterVisibleAttribute() {
    }
}
