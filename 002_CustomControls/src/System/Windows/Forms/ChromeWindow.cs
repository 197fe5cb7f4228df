/*
 * A window that exposes WinForms-style border and caption settings on top of Avalonia's resize and
 * decoration properties. Setting FormBorderStyle stores the style, sets CanResize, and for some
 * styles also changes the caption flags or decorations. MaximizeBox, MinimizeBox and ShowIcon are
 * plain flags that take effect only when UpdateWindowItems passes them to NativeMethods, so set
 * them first.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public class ChromeWindow : Window, IForm
    {
        #region Properties

        public ContentControl ContentControl => this;

        public bool ExtendedAppArea
        {
            get => ExtendClientAreaToDecorationsHint;
            set => ExtendClientAreaToDecorationsHint = value;
        }

        public double ExtendedAppAreaSize { get; set; }

        public FormBorderStyle FormBorderStyle
        {
            get => formBorderStyle;
            set
            {
                formBorderStyle = value;
                switch (value)
                {
                    case FormBorderStyle.FixedDialog:
                    case FormBorderStyle.FixedToolWindow:
                    case FormBorderStyle.None:
                        // FixedDialog, FixedToolWindow and None fix the size, while every other
                        // style makes the window resizable.
                        CanResize = false;
                        break;
                    default:
                        CanResize = true;
                        break;
                }

                // Only FixedDialog, Sizable and None touch other properties; the remaining styles
                // leave ShowIcon and SystemDecorations as they were.
                if (value == FormBorderStyle.FixedDialog)
                {
                    // similar to .net core behavior
                    MaximizeBox = MinimizeBox = ShowIcon = false;
                }
                else if (value == FormBorderStyle.Sizable)
                {
                    ShowIcon = true;
                }
                else if (value == FormBorderStyle.None)
                {
                    SystemDecorations = SystemDecorations.None;
                }
            }
        }
        /// <summary>
        /// Holds the enum default until the setter runs, and CanResize is not adjusted for that
        /// initial value.
        /// </summary>
        FormBorderStyle formBorderStyle;

        public bool MaximizeBox { get; set; }

        public bool MinimizeBox { get; set; }

        public bool ShowIcon { get; set; }
        #endregion Properties

        public void UpdateWindowItems()
        {
            // The flags are read at call time, so later changes need another call.
            NativeMethods.RemoveWindowItems(this, MinimizeBox, MaximizeBox, ShowIcon);
        }

        #region Methods
        #endregion Methods
    }
}
