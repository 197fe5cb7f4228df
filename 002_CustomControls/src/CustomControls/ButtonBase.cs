/*
 * Adds styled properties for text, an image with a size, a background image and a flat flag to
 * Avalonia's button, and turns three of its states into style pseudo-classes. The constructor and
 * each change of Text, IsFlat or IsDefault call one method that sets all three pseudo-classes at
 * once, so styles can select buttons with empty text, flat buttons or default buttons. The image
 * and background properties are only stored here.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Media;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// Base class for custom buttons.
    /// </summary>
    [DesignTimeVisible(false)]
    [PseudoClasses(PseudoTextEmpty, PseudoFlat, PseudoDefault)]
    public class ButtonBase : Avalonia.Controls.Button
    {
        private const string PseudoTextEmpty = ":text-empty";
        private const string PseudoFlat = ":isflat";
        private const string PseudoDefault = ":isdefault";

        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<ButtonBase, string>(nameof(Text));

        public static readonly StyledProperty<IImage?> ImageProperty =
            AvaloniaProperty.Register<ButtonBase, IImage?>(nameof(Image));

        /// <summary>
        /// Unset width and height both fall back to 16.
        /// </summary>
        public static readonly StyledProperty<double> ImageWidthProperty =
            AvaloniaProperty.Register<ButtonBase, double>(nameof(ImageWidth), 16);

        public static readonly StyledProperty<double> ImageHeightProperty =
            AvaloniaProperty.Register<ButtonBase, double>(nameof(ImageHeight), 16);

        public static readonly StyledProperty<IImage?> BackgroundImageProperty =
            AvaloniaProperty.Register<ButtonBase, IImage?>(nameof(BackgroundImage));

        public static readonly StyledProperty<bool> IsFlatProperty =
            AvaloniaProperty.Register<ButtonBase, bool>(nameof(IsFlat));

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public IImage? Image
        {
            get => GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        /// <summary>
        /// Gets or sets image width.
        /// </summary>
        public double ImageWidth
        {
            get => GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        /// <summary>
        /// Gets or sets image height.
        /// </summary>
        public double ImageHeight
        {
            get => GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        /// <summary>
        /// Gets or sets background image.
        /// </summary>
        public IImage? BackgroundImage
        {
            get => GetValue(BackgroundImageProperty);
            set => SetValue(BackgroundImageProperty, value);
        }

        public bool IsFlat
        {
            get => GetValue(IsFlatProperty);
            set => SetValue(IsFlatProperty, value);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            // The base call runs first so the inherited button keeps its own handling of every
            // property change.
            base.OnPropertyChanged(change);

            // IsDefaultProperty is inherited from Avalonia's button; changes to any other
            // property, such as Image, leave the pseudo-classes as they are.
            if (change.Property == TextProperty ||
                change.Property == IsFlatProperty ||
                change.Property == IsDefaultProperty
            )
            {
                UpdatePseudoClasses();
            }
        }

        private void UpdatePseudoClasses()
        {
            // Both null and "" count as empty, so Text = "" and Text = null each set
            // ":text-empty".
            PseudoClasses.Set(PseudoTextEmpty, string.IsNullOrEmpty(Text));
            PseudoClasses.Set(PseudoFlat, IsFlat);
            PseudoClasses.Set(PseudoDefault, IsDefault);
        }

        public ButtonBase()
        {
            // Default values raise no change, so this call sets the first state: Text starts as
            // null, giving ":text-empty" on a new button.
            UpdatePseudoClasses();
        }
    }
}
