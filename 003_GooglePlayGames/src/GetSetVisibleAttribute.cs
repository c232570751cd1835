using System;

/// <summary>
/// this field setting will always be visible,
/// even if the property setter might be visible
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class GetSetVisibleAttribute : Attribute
{
}
