using System;

/// <summary>
/// This attrbute allows you to force a field setting to never be
/// visible, even if the corresponding setter would be visible
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class GetSetHiddenAttribute : Attribute
{
}
