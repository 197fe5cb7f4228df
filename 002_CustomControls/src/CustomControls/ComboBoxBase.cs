/*
 * Extends the Avalonia combo box with an editable text part, owner-drawn items and WinForms-style
 * sizing properties and events. OnPropertyChanged keeps the :iseditable, :isownerdraw and
 * :nullselected pseudo-classes and the item container theme in step with IsEditable, OwnerDraw and
 * SelectedIndex, so styles can switch templates. Key and pointer input that comes from inside the
 * editable TextBox skips the base combo-box handling. OnApplyTemplate finds the "OwnerDrawItem"
 * and "Editable" template parts. The internal methods OnTextChanged, OnDrawItem and OnMeasureItem
 * raise the public events, and RefreshOwnerDrawItem redraws the owner-drawn item.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Styling;
using Avalonia.VisualTree;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControls
{
    [DesignTimeVisible(false)]
    [PseudoClasses(":iseditable", ":isownerdraw", ":nullselected")]
    public class ComboBoxBase : Avalonia.Controls.ComboBox
    {
        public static readonly StyledProperty<ControlTheme> RegularItemContainerThemeProperty =
            AvaloniaProperty.Register<ComboBoxBase, ControlTheme>(nameof(RegularItemContainerTheme));

        public static readonly StyledProperty<ControlTheme> OwnerDrawItemContainerThemeProperty =
            AvaloniaProperty.Register<ComboBoxBase, ControlTheme>(nameof(OwnerDrawItemContainerTheme));

        public static readonly StyledProperty<bool> IsEditableProperty =
            AvaloniaProperty.Register<ComboBoxBase, bool>(nameof(IsEditable));

        public static readonly StyledProperty<bool> OwnerDrawProperty =
            AvaloniaProperty.Register<ComboBoxBase, bool>(nameof(OwnerDraw));

        /// <summary>
        /// The default is an empty string rather than null.
        /// </summary>
        public static readonly StyledProperty<string> ComboTextProperty =
            AvaloniaProperty.Register<ComboBoxBase, string>(nameof(ComboText), "");

        public static readonly StyledProperty<double> DropDownWidthProperty =
            AvaloniaProperty.Register<ComboBoxBase, double>(nameof(DropDownWidth));

        /// <summary>
        /// In device-independent units. OnMeasureItem scales it to device pixels for the
        /// MeasureItem handler.
        /// </summary>
        public static readonly StyledProperty<double> ItemHeightProperty =
            AvaloniaProperty.Register<ComboBoxBase, double>(nameof(ItemHeight), 15);

        public static readonly StyledProperty<double> ButtonWidthProperty =
            AvaloniaProperty.Register<ComboBoxBase, double>(nameof(ButtonWidth));

        public static readonly StyledProperty<double> GlyphWidthProperty =
            AvaloniaProperty.Register<ComboBoxBase, double>(nameof(GlyphWidth));

        /// <summary>
        /// The template's "OwnerDrawItem" part. It stays null when the template has no such part,
        /// and RefreshOwnerDrawItem then does nothing.
        /// </summary>
        private Visual? ownerDrawItem;

        /// <summary>
        /// Gets or sets an item container theme that will be applied to the ComboBox when <see cref="OwnerDraw"/> is false.
        /// </summary>
        public ControlTheme RegularItemContainerTheme
        {
            get => GetValue(RegularItemContainerThemeProperty);
            set => SetValue(RegularItemContainerThemeProperty, value);
        }

        /// <summary>
        /// Gets or sets an item container theme that will be applied to the ComboBox when <see cref="OwnerDraw"/> is true.
        /// </summary>
        public ControlTheme OwnerDrawItemContainerTheme
        {
            get => GetValue(OwnerDrawItemContainerThemeProperty);
            set => SetValue(OwnerDrawItemContainerThemeProperty, value);
        }

        public bool IsEditable
        {
            get => GetValue(IsEditableProperty);
            set => SetValue(IsEditableProperty, value);
        }

        public bool OwnerDraw
        {
            get => GetValue(OwnerDrawProperty);
            set => SetValue(OwnerDrawProperty, value);
        }

        public string? ComboText
        {
            get => GetValue(ComboTextProperty);
            set => SetValue(ComboTextProperty, value);
        }

        public double DropDownWidth
        {
            get => GetValue(DropDownWidthProperty);
            set => SetValue(DropDownWidthProperty, value);
        }

        public double ItemHeight
        {
            get => GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        public double ButtonWidth
        {
            get => GetValue(ButtonWidthProperty);
            set => SetValue(ButtonWidthProperty, value);
        }

        public double GlyphWidth
        {
            get => GetValue(GlyphWidthProperty);
            set => SetValue(GlyphWidthProperty, value);
        }

        public event EventHandler TextChanged;

        public event DrawItemEventHandler DrawItem;

        public event MeasureItemEventHandler MeasureItem;

        private bool IsEditablePart(object? source)
        {
            // Looks through the source and its ancestors (includeSelf is true), so a press on the
            // TextBox itself or on any element inside it counts.
            return IsEditable && (source as Visual)?.FindAncestorOfType<TextBox>(true) != null;
        }

        /// <summary>
        /// Runs when the template is applied and when OwnerDraw changes, so the theme follows the
        /// current OwnerDraw value.
        /// </summary>
        private void UpdateItemContainerTheme() => ItemContainerTheme = OwnerDraw ? OwnerDrawItemContainerTheme : RegularItemContainerTheme;

        protected override void OnKeyDown(Avalonia.Input.KeyEventArgs e)
        {
            if (!IsEditablePart(e.Source))
                base.OnKeyDown(e);
        }

        protected override void OnPointerPressed(PointerPressedEventArgs e)
        {
            if (!IsEditablePart(e.Source))
                base.OnPointerPressed(e);
        }

        protected override void OnPointerReleased(PointerReleasedEventArgs e)
        {
            if (!IsEditablePart(e.Source))
                base.OnPointerReleased(e);
        }

        /// <inheritdoc/>
        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            // Find returns null when the template lacks the part.
            ownerDrawItem = e.NameScope.Find<Visual>("OwnerDrawItem");

            TextBox? editable = e.NameScope.Find<TextBox>("Editable");
            if (editable != null)
            {
                // Each text change in the editable part is raised as this control's TextChanged,
                // passing the TextBox's event args.
                editable.TextChanged += (s, args) => OnTextChanged(args);
            }

            UpdateItemContainerTheme();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            if (change.Property == OwnerDrawProperty)
            {
                UpdateItemContainerTheme();
            }

            // SelectedIndex is watched because :nullselected depends on it.
            if (change.Property == IsEditableProperty ||
                change.Property == OwnerDrawProperty ||
                change.Property == SelectedIndexProperty)
            {
                UpdatePseudoClasses();
            }
        }

        private void UpdatePseudoClasses()
        {
            PseudoClasses.Set(":iseditable", IsEditable);
            PseudoClasses.Set(":isownerdraw", OwnerDraw);
            // The pseudo-class is on when nothing is selected, which is index -1.
            PseudoClasses.Set(":nullselected", SelectedIndex == -1);
        }

        public ComboBoxBase()
        {
            // Sets the pseudo-classes once for the default values, since no property change
            // reports those.
            UpdatePseudoClasses();
        }

        internal void RefreshOwnerDrawItem()
        {
            ownerDrawItem?.InvalidateVisual();
        }

        internal void OnTextChanged(EventArgs e)
        {
            TextChanged?.Invoke(this, e);
        }

        internal void OnDrawItem(object sender, DrawItemEventArgs args)
        {
            DrawItem?.Invoke(this, args);
        }

        internal Size OnMeasureItem(int index, Size size)
        {
            // The handler works in device pixels and the result is converted back. For example,
            // ItemHeight 15 at scale 1.5 offers 22 (22.5 truncated), and an unchanged 22 returns
            // about 14.67. For a negative index the handler still runs, but plain ItemHeight is
            // returned. The width passes through unchanged.
            double dpiScale = Helper.GetDpiScale(this);
            MeasureItemEventArgs args = new MeasureItemEventArgs(Helper.MeasureGraphics, index, (int)(ItemHeight * dpiScale));
            MeasureItem?.Invoke(this, args);
            return new Size(size.Width, index >= 0 ? args.ItemHeight / dpiScale : ItemHeight);
        }
    }
}
