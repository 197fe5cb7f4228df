using Avalonia.Controls;
using Avalonia.Input;
using Avalonia;

namespace CustomControls
{
	public class ImageEx : Image
	{
		protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
		{
			base.OnPropertyChanged(change);
			if (change.Property == InputElement.IsEffectivelyEnabledProperty)
			{
				// Disabled images are drawn at 40% opacity.
				Opacity = ((bool)change.NewValue ? 1.0 : 0.4);
			}
			if (change.Property == Image.SourceProperty)
			{
				base.IsVisible = base.Source != null;
			}
		}

		public ImageEx()
		{
			// Hidden until a Source is set; the Source change handler keeps it visible only while
			// Source is non-null.
			base.IsVisible = false;
		}
	}
}
