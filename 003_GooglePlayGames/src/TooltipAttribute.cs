/*
 * Stores one help string for a field or class; it shows nothing itself and only carries the text
 * for the code that reads the attribute.
 */
using System;

/// <summary>
/// This attribute lets you show a floating help box for a field.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Class)]
public class TooltipAttribute : Attribute
{
	/// <summary>
	/// An optional tooltip to show abover the field
	/// </summary>
	public readonly string tooltip;

	/// <summary>
	/// Set up a field with a hovering help tooltip
	/// </summary>
	/// <param name="tooltip">Tooltip.</param>
	public TooltipAttribute(string tooltip)
	{
			// Kept exactly as passed, null included.
			this.tooltip = tooltip;
	}
}
