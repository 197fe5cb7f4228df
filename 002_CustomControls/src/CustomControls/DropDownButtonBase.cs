using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A drop-down button control.
    /// </summary>
    [DesignTimeVisible(false)]
    [PseudoClasses(":isvertical", ":isdropdownopen")]
    public class DropDownButtonBase : ButtonBase
    {
        /// <summary>
        /// Defines the <see cref="IsVertical"/> property.
        /// </summary>
        public static readonly StyledProperty<bool> IsVerticalProperty =
            AvaloniaProperty.Register<DropDownButtonBase, bool>(nameof(IsVertical));

        /// <summary>
        /// Defines the <see cref="IsDropDownOpen"/> property.
        /// </summary>
        public static readonly StyledProperty<bool> IsDropDownOpenProperty =
            AvaloniaProperty.Register<DropDownButtonBase, bool>(nameof(IsDropDownOpen));

        /// <summary>
        /// Gets or sets whether the drop-down should be shown on the bottom (true) or right (false) side of the button.
        /// </summary>
        public bool IsVertical
        {
            get { return GetValue(IsVerticalProperty); }
            set { SetValue(IsVerticalProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the drop-down is currently open.
        /// </summary>
        /// <remarks>
        /// This is a purely internal state property, it doesn't open or close the drop-down.
        /// </remarks>
        public bool IsDropDownOpen
        {
            get { return GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }


        /// <inheritdoc/>
        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            // Only these two properties feed the pseudo-classes used by styles.
            if (change.Property == IsVerticalProperty ||
                change.Property == IsDropDownOpenProperty)
            {
                UpdatePseudoClasses();
            }
        }

        private void UpdatePseudoClasses()
        {
            PseudoClasses.Set(":isvertical", IsVertical);
            PseudoClasses.Set(":isdropdownopen", IsDropDownOpen);
        }

        /// <summary>
        /// Default values raise no property change, so the initial pseudo-classes are set here.
        /// </summary>
        public DropDownButtonBase() : base()
        {
            UpdatePseudoClasses();
        }
    }
}
