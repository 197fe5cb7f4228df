/*
 * Content control with a string Header styled property that defaults to an empty string, hidden
 * from design-time toolboxes.
 */
using Avalonia.Controls;
using System.ComponentModel;

namespace CustomControls
{
	[DesignTimeVisible(false)]
	public class GroupBox : ContentControl
	{
		public string Header
		{
			get
			{
				return GetValue(HeaderProperty);
			}
			set
			{
				SetValue(HeaderProperty, value);
			}
		}

		public static readonly Avalonia.StyledProperty<string> HeaderProperty = Avalonia.AvaloniaProperty.Register<GroupBox, string>("Header", defaultValue: "");
	}
}
