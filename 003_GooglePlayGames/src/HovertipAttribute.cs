/*
 * Stores one help string for a field or class; the attribute holds the text only, and showing it
 * is left to the code that reads it.
 */
using System;

/// <summary>
/// This attribute lets you show a floating help box for a field.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Class)]
public class HovertipAttribute : Attribute
{
	/// <summary>
	/// An optional tooltip to show abover the field
	/// </summary>
	public readonly string tooltip;

	/// <summary>
	/// Set up a field with a hovering help tooltip
	/// </summary>
	/// <param name="tooltip">Tooltip.</param>
	public HovertipAttribute(string tooltip)
	{
			// Kept exactly as passed, null included.
			this.tooltip = tooltip;
	}
}
