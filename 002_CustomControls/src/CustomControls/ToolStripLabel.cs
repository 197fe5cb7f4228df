/*
 * A templated control exposing a text and an image as styled properties. Its template and styles
 * can bind to them, and the control adds no behaviour of its own.
 */
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A label with an optional image for tool and status strips.
    /// </summary>
    [DesignTimeVisible(false)]
    public class ToolStripLabel : TemplatedControl
    {
        /// <summary>
        /// No default value is registered, so Text starts as null.
        /// </summary>
        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<ToolStripLabel, string>(nameof(Text));

        /// <summary>
        /// Image also starts as null, and it accepts any IImage.
        /// </summary>
        public static readonly StyledProperty<IImage> ImageProperty =
            AvaloniaProperty.Register<ToolStripLabel, IImage>(nameof(Image));

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public IImage Image
        {
            get => GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }
    }
}
