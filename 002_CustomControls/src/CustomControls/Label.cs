/*
 * Content control exposing Text (default empty) and TextWrapping (default NoWrap) as styled
 * properties so they can be styled and bound; hidden from design-time toolboxes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using System.ComponentModel;

namespace CustomControls
{
	[DesignTimeVisible(false)]
	public class Label : ContentControl
	{
		public static readonly StyledProperty<string> TextProperty = AvaloniaProperty.Register<Label, string>("Text", defaultValue: "");

		/// <summary>
		/// With the NoWrap default, text stays on one line unless a style or caller sets wrapping.
		/// </summary>
		public static readonly StyledProperty<TextWrapping> TextWrappingProperty = AvaloniaProperty.Register<Label, TextWrapping>("TextWrapping", TextWrapping.NoWrap);

		public string Text
		{
			get
			{
				return GetValue(TextProperty);
			}
			set
			{
				SetValue(TextProperty, value);
			}
		}

		public TextWrapping TextWrapping
		{
			get
			{
				return GetValue(TextWrappingProperty);
			}
			set
			{
				SetValue(TextWrappingProperty, value);
			}
		}
	}
}
