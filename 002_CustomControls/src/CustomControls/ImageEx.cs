/*
 * Image that always stretches to fill in both directions, stays hidden until it has a source, and
 * dims to 0.4 opacity when disabled.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia;
using Avalonia.Media;

namespace CustomControls
{
	public partial class ImageEx : Image
	{
		static ImageEx()
		{
			// The coerce callbacks return Fill and Both whatever value is requested, so setting
			// Stretch or StretchDirection on this control has no effect.
			StretchProperty.OverrideMetadata<ImageEx>(new StyledPropertyMetadata<Stretch>(Stretch.Fill, coerce: (_, _) => Stretch.Fill));
			StretchDirectionProperty.OverrideMetadata<ImageEx>(new StyledPropertyMetadata<StretchDirection>(StretchDirection.Both, coerce: (_, _) => StretchDirection.Both));
		}

		protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
		{
			base.OnPropertyChanged(change);
			if (change.Property == InputElement.IsEffectivelyEnabledProperty)
			{
				Opacity = ((bool)change.NewValue ? 1.0 : 0.4);
			}
			if (change.Property == Image.SourceProperty)
			{
				base.IsVisible = base.Source != null;
			}
		}

		public ImageEx()
		{
			base.IsVisible = false;
		}
	}
}
