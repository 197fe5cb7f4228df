using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using System;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A text box that can drop its border (as the editable part of a combo box) and its focus look.
    /// </summary>
    [DesignTimeVisible(false)]
    [PseudoClasses(":isborderless", ":isfocusindicatorvisible")]
    public class TextBox : Avalonia.Controls.TextBox
    {
        public static readonly StyledProperty<bool> IsBorderlessProperty =
            AvaloniaProperty.Register<TextBox, bool>(nameof(IsBorderless));

        public static readonly StyledProperty<bool> IsFocusIndicatorVisibleProperty =
            AvaloniaProperty.Register<TextBox, bool>(nameof(IsFocusIndicatorVisible), true);

        public bool IsBorderless
        {
            get => GetValue(IsBorderlessProperty);
            set => SetValue(IsBorderlessProperty, value);
        }

        /// <summary>
        /// Gets or sets whether the box shows that it has the focus.
        /// </summary>
        public bool IsFocusIndicatorVisible
        {
            get => GetValue(IsFocusIndicatorVisibleProperty);
            set => SetValue(IsFocusIndicatorVisibleProperty, value);
        }

        // Subclasses without a theme of their own take this one.
        protected override Type StyleKeyOverride => typeof(TextBox);

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            if (change.Property == IsBorderlessProperty ||
                change.Property == IsFocusIndicatorVisibleProperty)
            {
                UpdatePseudoClasses();
            }
        }

        private void UpdatePseudoClasses()
        {
            PseudoClasses.Set(":isborderless", IsBorderless);
            PseudoClasses.Set(":isfocusindicatorvisible", IsFocusIndicatorVisible);
        }

        public TextBox()
        {
            UpdatePseudoClasses();
        }
    }
}
