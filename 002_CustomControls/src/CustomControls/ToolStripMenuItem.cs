using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media;
using System;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A menu item with an image and an optional check toggled by clicks.
    /// </summary>
    [DesignTimeVisible(false)]
    public class ToolStripMenuItem : MenuItem
    {
        public static readonly StyledProperty<IImage> ImageProperty =
            AvaloniaProperty.Register<ToolStripMenuItem, IImage>(nameof(Image));

        public static readonly StyledProperty<bool> IsCheckableProperty =
            AvaloniaProperty.Register<ToolStripMenuItem, bool>(nameof(IsCheckable));

        public IImage Image
        {
            get => GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        /// <summary>
        /// Gets or sets whether a click toggles <see cref="MenuItem.IsChecked"/>.
        /// </summary>
        public bool IsCheckable
        {
            get => GetValue(IsCheckableProperty);
            set => SetValue(IsCheckableProperty, value);
        }

        protected override void OnClick(RoutedEventArgs e)
        {
            // Toggled before Click is raised, so handlers see the new state.
            if (IsCheckable)
                SetCurrentValue(IsCheckedProperty, !IsChecked);
            base.OnClick(e);
        }
    }
}
