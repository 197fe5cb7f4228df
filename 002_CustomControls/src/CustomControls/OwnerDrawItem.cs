/*
 * Base for list and combo entries that are painted by a System.Windows.Forms-style DrawItem
 * handler instead of a template. Subclasses gather the index and state in Render and then call
 * OnDrawItem. OnDrawItem draws through System.Drawing onto a bitmap sized for the current DPI and
 * shows that bitmap scaled back into the control's bounds. Three bool properties and DataContext
 * act only as redraw triggers: setting any of them invalidates the visual.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using System.Windows.Forms;
using SkiaSharp;

namespace CustomControls
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public class OwnerDrawItem : TemplatedControl
    {
        /// <summary>
        /// Values bound to these properties matter only in that a change causes a redraw through
        /// OnPropertyChanged.
        /// </summary>
        public static readonly StyledProperty<bool> IsSelectedChangedProperty =
            AvaloniaProperty.Register<OwnerDrawItem, bool>(nameof(IsSelectedChanged));

        public static readonly StyledProperty<bool> IsEnabledChangedProperty =
            AvaloniaProperty.Register<OwnerDrawItem, bool>(nameof(IsEnabledChanged));

        public static readonly StyledProperty<bool> IsMouseOverChangedProperty =
            AvaloniaProperty.Register<OwnerDrawItem, bool>(nameof(IsMouseOverChanged));

        public bool IsSelectedChanged
        {
            get { return false; }
            set { SetValue(IsSelectedChangedProperty, value); }
        }

        public bool IsEnabledChanged
        {
            get { return false; }
            set { SetValue(IsEnabledChangedProperty, value); }
        }

        public bool IsMouseOverChanged
        {
            get { return false; }
            set { SetValue(IsMouseOverChangedProperty, value); }
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            if (change.Property == IsSelectedChangedProperty ||
                change.Property == IsEnabledChangedProperty ||
                change.Property == IsMouseOverChangedProperty ||
                change.Property == DataContextProperty
                )
            {
                // Redraw
                InvalidateVisual();
            }
        }
        protected void OnDrawItem(DrawingContext drawingContext, int index, bool isSelected, bool isEnabled, bool isMouseOver, bool comboboxEdit, DrawItemEventHandler drawItem)
        {
            // A zero side would give a bitmap System.Drawing cannot create, so nothing is drawn.
            if (Bounds.Width == 0 || Bounds.Height == 0)
                return;

            // The flags combine, e.g. a selected, hovered entry in a disabled list gets Selected |
            // Disabled | HotLight.
            var state = DrawItemState.Default;

            if (isSelected)
                state |= DrawItemState.Selected;

            if (isEnabled == false)
                state |= DrawItemState.Disabled;

            if (isMouseOver)
                state |= DrawItemState.HotLight;

            if (comboboxEdit)
                state |= DrawItemState.ComboBoxEdit;
            
            // The bitmap is made in device pixels, e.g. a 100 x 20 control at scale 1.5 gives a
            // 150 x 30 image, which DrawImage later fits back into the 100 x 20 bounds. Fractions
            // are truncated by the int casts.
            var scale = System.Windows.Forms.Helper.GetDpiScale(this);
            using (var image = new System.Drawing.Bitmap((int)(Bounds.Width*scale), (int)(Bounds.Height * scale)))
            {
                using (var gr = System.Drawing.Graphics.FromImage(image))
                using(var font = System.Windows.Forms.Helper.GetFont(this, 1d))
                {
                    gr.FontScale = (float)scale;
                    // The handler gets a rectangle covering the whole bitmap in device pixels,
                    // plus the index and state flags.
                    drawItem.Invoke(this, new DrawItemEventArgs(gr, font, new System.Drawing.Rectangle(0, 0,
                        image.Width, image.Height), index, state));
                }

                var avaloniaImage = System.Windows.Forms.Helper.GetImage(image, 0, 0);

                // In right-to-left layout the image is mirrored: x is scaled by -1, then shifted
                // by the width so the picture lands back inside the bounds.
                if (FlowDirection == FlowDirection.RightToLeft)
                {
                    drawingContext.PushTransform(Matrix.CreateScale(-1, 1) *
                                                    Matrix.CreateTranslation(Bounds.Width, 0));
                }
            
                drawingContext.DrawImage(avaloniaImage, new Rect(0, 0, Bounds.Width, Bounds.Height));
            }
        }
    }
}
