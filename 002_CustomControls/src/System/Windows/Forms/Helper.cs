/*
 * Converts between System.Drawing and Windows Forms types and their Avalonia counterparts, so
 * Forms-style controls can run on Avalonia. It covers paddings, colors, brushes, fonts, bitmaps,
 * icons, alignments, days and input event arguments. Font sizes are translated between points and
 * pixels at 96 per inch. Pointer and drag coordinates are multiplied by a scale from GetDpiScale,
 * which falls back to PrimaryScreenScale; that scale is computed once by opening a temporary
 * window and kept in a static field shared by every caller. Bitmaps cross between the two
 * libraries either by reading locked pixel memory directly or by round-tripping through an encoded
 * memory stream.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Media.Imaging;
using Avalonia.Threading;

namespace System.Windows.Forms
{
    using Controls = Avalonia.Controls;
    using Input = Avalonia.Input;
    using Media = Avalonia.Media;
    using Platform = Avalonia.Platform;
    using Styling = Avalonia.Styling;
    using Graphics = System.Drawing.Graphics;

    public static class Helper
    {
        public static Padding ThicknessToPadding(Thickness t)
        {
            // Fractional edges are truncated toward zero, so 2.7 becomes 2 and a round trip
            // through PaddingToThickness can lose sub-pixel values.
            return new Padding((int)t.Left, (int)t.Top, (int)t.Right, (int)t.Bottom);
        }

        public static Thickness PaddingToThickness(Padding p)
        {
            return new Thickness(p.Left, p.Top, p.Right, p.Bottom);
        }

        public static Drawing.Color GetColor(Media.Color color)
        {
            return Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static Media.Color GetColor(Drawing.Color color)
        {
            // Two known system colors are swapped for fixed grays before conversion.
            // System.Drawing.Color equality also compares known-color identity, so a color with
            // the same ARGB built with FromArgb does not match here and passes through unchanged.
            if (color == Drawing.SystemColors.Control)
                color = SystemColorsControl;
            else if (color == Drawing.SystemColors.ControlLight)
                color = SystemColorsControlLight;

            return Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static Drawing.Color GetColor(Media.IBrush brush)
        {
            // Only solid brushes carry a single color; gradient brushes, other brush kinds and
            // null all yield Transparent.
            if (brush is Media.ISolidColorBrush scb)
                return GetColor(scb.Color);
            return Drawing.Color.Transparent;
        }
        
        public static Media.Brush GetBrush(Drawing.Color color)
        {
            // Brush opacity is 1, so any transparency comes only from the color's alpha channel.
            return new Media.SolidColorBrush(GetColor(color), 1);
        }

        private static RelativePoint EndPointFromAngle(double angle)
        {
            // The factor is 1/180, which turns degrees into radians: 90 degrees gives 0.5π and an
            // end point of (0, 1), while 0 degrees gives (1, 0).
            angle = angle * 0.005555555555555556 * Math.PI;
            // Relative units make the point a fraction of the painted area, so the cosine and
            // sine, including negative ones past 90 degrees, place the end point directly.
            return new RelativePoint(Math.Cos(angle), Math.Sin(angle), RelativeUnit.Relative);
        }

        public static Media.LinearGradientBrush GetLinearGradientBrush(Media.GradientStops gradientStops, double angle)
        {
            var brush = new Media.LinearGradientBrush();
            brush.GradientStops = gradientStops;
            brush.EndPoint = EndPointFromAngle(angle);
            return brush;
        }

 
        public static Media.LinearGradientBrush GetLinearGradientBrush(Drawing.Color start, Drawing.Color end, double angle)
        {
            // Offsets 0 and 1 make the two colors span the whole gradient from start to end.
            Media.GradientStops stops = new Media.GradientStops();
            stops.Add(new Media.GradientStop(GetColor(start), 0));
            stops.Add(new Media.GradientStop(GetColor(end), 1));

            return GetLinearGradientBrush(stops, angle);
        }

        public static Drawing.Font GetFont(TemplatedControl control, double dpiScale = 1)
        {
            // The pixel size is multiplied by dpiScale before the point conversion, so a scale of
            // 1.5 turns a 16 px control font into an 18 pt font instead of 12 pt.
            return GetFont(control.FontFamily, control.FontSize * dpiScale, control.FontStyle, control.FontWeight);
        }

        public static Drawing.Font GetFont(Media.FontFamily family, double size, Media.FontStyle style, Media.FontWeight weight,
            bool underline = false, bool strikeout = false)
        {
            // Starts with no flags, and each matching Avalonia setting or argument adds one.
            Drawing.FontStyle fstyle = 0;
            if (style == Media.FontStyle.Italic)
                fstyle |= Drawing.FontStyle.Italic;

            // Only exactly Bold counts; SemiBold, ExtraBold and other heavier weights give a
            // non-bold font.
            if (weight == Media.FontWeight.Bold)
                fstyle |= Drawing.FontStyle.Bold;

            if (underline)
                fstyle |= Drawing.FontStyle.Underline;

            if (strikeout)
                fstyle |= Drawing.FontStyle.Strikeout;

            // Avalonia sizes are pixels at 96 per inch and points are 72 per inch: 16 px becomes
            // 16 / 96 * 72 = 12 pt.
            return new Drawing.Font(family.Name, (float)(size / 96 * 72), fstyle);
        }

        public static void SetFont(TemplatedControl control, Drawing.Font font)
        {
            // A null font leaves the control's current font settings untouched.
            if (font != null)
            {
                // The decoration collection is discarded because these control properties carry no
                // underline or strikeout.
                SetFont(font, out var family, out var size, out var style, out var weight, out var _);
                control.FontFamily = family;
                control.FontSize = size;
                control.FontStyle = style;
                control.FontWeight = weight;
            }
        }
        
        public static void SetFont(Drawing.Font font, out Media.FontFamily family, out double size, out Media.FontStyle style, out Media.FontWeight weight,
            out Media.TextDecorationCollection deco)
        {
            SetFont(font.Name, font.Size, font.Style, out family, out size, out style, out weight, out deco);
        }

        public static void SetFont(string fontName, float fontSize, Drawing.FontStyle fontStyle,
            out Media.FontFamily family, out double size, 
            out Media.FontStyle style, out Media.FontWeight weight,
            out Media.TextDecorationCollection deco)
        {
            family = new Media.FontFamily(fontName);
            // The inverse of GetFont's conversion: 9 pt becomes 9 / 72 * 96 = 12 px.
            size = fontSize / 72f * 96f;
            style = Media.FontStyle.Normal;
            if ((fontStyle & Drawing.FontStyle.Italic) != 0)
                style = Media.FontStyle.Italic;

            weight = Media.FontWeight.Regular;
            if ((fontStyle & Drawing.FontStyle.Bold) != 0)
                weight = Media.FontWeight.Bold;

            // A new collection is built on every call and stays empty when neither underline nor
            // strikeout is set.
            deco = new Media.TextDecorationCollection();
            if ((fontStyle & Drawing.FontStyle.Underline) != 0)
                deco.Add(new Media.TextDecoration() { Location = Media.TextDecorationLocation.Underline });

            if ((fontStyle & Drawing.FontStyle.Strikeout) != 0)
                deco.Add(new Media.TextDecoration() { Location = Media.TextDecorationLocation.Strikethrough });
        }

        public static void CopyFont(Controls.Control from, Controls.Control to)
        {
            // Each of the five TextElement font properties is set locally on the target, which
            // takes precedence over what the target would otherwise inherit; FontStretch is copied
            // here although the font conversions above ignore it.
            to.SetValue(Controls.Documents.TextElement.FontFamilyProperty, from.GetValue(Controls.Documents.TextElement.FontFamilyProperty));
            to.SetValue(Controls.Documents.TextElement.FontSizeProperty, from.GetValue(Controls.Documents.TextElement.FontSizeProperty));
            to.SetValue(Controls.Documents.TextElement.FontStyleProperty, from.GetValue(Controls.Documents.TextElement.FontStyleProperty));
            to.SetValue(Controls.Documents.TextElement.FontWeightProperty, from.GetValue(Controls.Documents.TextElement.FontWeightProperty));
            to.SetValue(Controls.Documents.TextElement.FontStretchProperty, from.GetValue(Controls.Documents.TextElement.FontStretchProperty));
        }

        /// <summary>
        /// Fixed opaque grays are used by GetColor in place of the two known system colors, and by
        /// DrawControl as the background.
        /// </summary>
        private static Drawing.Color SystemColorsControl = Drawing.Color.FromArgb(255, 240, 240, 240);
        private static Drawing.Color SystemColorsControlLight = Drawing.Color.FromArgb(255, 227, 227, 227);
        private static Graphics measureGraphics;
        /// <summary>
        /// Created on first access from a 1x1 bitmap, giving a drawing context for text measurement
        /// without any visible surface.
        /// </summary>
        internal static Graphics MeasureGraphics => measureGraphics ?? (measureGraphics = Graphics.FromImage(new Drawing.Bitmap(1, 1)));
        
        /// <summary>
        /// Zero marks the scale as not yet computed.
        /// </summary>
        private static double _primaryScreenScale = 0;

        public static double PrimaryScreenScale
        {
            get
            {
                // The window probe runs only while no scale has been stored yet.
                if (_primaryScreenScale == 0)
                {
                    // Other application lifetimes skip the probe and end up with the fallback of
                    // 1.
                    if (Avalonia.Application.Current.ApplicationLifetime is ClassicDesktopStyleApplicationLifetime lifeTime)
                    {
                        var prevMode = lifeTime.ShutdownMode;
                        // Closing a window can end the application under the lifetime's other
                        // shutdown modes, so explicit shutdown is set while the temporary window
                        // lives; the previous mode comes back in the finally block even if
                        // creating the window throws.
                        lifeTime.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                        try
                        {
                            var window = new Window();
                            _primaryScreenScale = window.RenderScaling;
                            window.Close();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            lifeTime.ShutdownMode = prevMode;
                        }
                    }
                }
                // Any failure or unsupported lifetime leaves zero here; the fallback of 1 is
                // stored as well, so later calls never probe again.
                if (_primaryScreenScale == 0)
                    _primaryScreenScale = 1;

                return _primaryScreenScale;
            }
        }
        
        /// <summary>
        /// A scale of 1.5 gives 1.5 * 96 = 144 dots per inch.
        /// </summary>
        public static double ScreenDpi => PrimaryScreenScale * 96f;

        public static double GetDpiScale(Visual control)
        {
            // find dpi from parents
            var window = TopLevel.GetTopLevel(control);
            // The first source is the top-level host of the control itself.
            if (window != null)
                return window.RenderScaling;

            // Next, the logical tree is searched for an enclosing Window, with the control itself
            // included in the search.
            window = control.FindLogicalAncestorOfType<Window>(true);
            if (window != null)
                return window.RenderScaling;
            
            if (control is Controls.Control visual)
            {
                // As a last lookup, a Forms Control stored in Tag is followed to its form, and
                // that form's window is measured recursively.
                var frControl = visual.Tag as Control;
                var form = frControl?.FindForm();
                if (form != null)
                    return GetDpiScale(form.window);
            }

            // Controls with no host and no form get the cached primary screen scale.
            return PrimaryScreenScale;
        }
        
        private static Platform.PixelFormat GetPixelFormat(Drawing.Imaging.PixelFormat format)
        {
            switch (format)
            {
                case Drawing.Imaging.PixelFormat.Format16bppGrayScale:
                    return Platform.PixelFormats.Gray16;
                case Drawing.Imaging.PixelFormat.Format16bppRgb565:
                    return Platform.PixelFormats.Rgb565;
                case Drawing.Imaging.PixelFormat.Format24bppRgb:
                    // GDI+ stores 24-bit pixels with blue first, which matches Bgr24. The three
                    // 32-bit formats share the Bgra8888 layout, and the caller picks the alpha
                    // handling.
                    return Platform.PixelFormats.Bgr24;
                case Drawing.Imaging.PixelFormat.Format32bppRgb:
                case Drawing.Imaging.PixelFormat.Format32bppArgb:
                case Drawing.Imaging.PixelFormat.Format32bppPArgb:
                    return Platform.PixelFormats.Bgra8888;
                case Drawing.Imaging.PixelFormat.Format64bppArgb:
                    return Platform.PixelFormats.Rgba64;
                default:
                    // Indexed and other unlisted formats throw; GetImage still unlocks the source
                    // bits in its finally block.
                    throw new Exception($"Pixel format {format} is not supported");
            }
        }
        
        public static Bitmap GetImage(Drawing.Image image, float dpiX = 0, float dpiY = 0)
        {
            // Images that are not bitmaps, such as metafiles, give null.
            if (!(image is Drawing.Bitmap source))
                return null;

            // The whole image is locked in its own pixel format, so no conversion takes place; the
            // stride passed below covers any row padding.
            Drawing.Imaging.BitmapData sourceData = source.LockBits(new Drawing.Rectangle(0, 0, source.Width, source.Height),
                Drawing.Imaging.ImageLockMode.ReadOnly,
                source.PixelFormat);
            // If either DPI is missing, both come from the source: dpiX 144 with dpiY 0 takes both
            // source resolutions.
            if (dpiX == 0 || dpiY == 0)
            {
                dpiX = source.HorizontalResolution;
                dpiY = source.VerticalResolution;
            }
            // The constructor reads the pixels from Scan0 while the bits are still locked.
            // Unlocking must come after this call, and comes even when the format has no mapping.
            // Only the PArgb format holds premultiplied pixels; the other alpha formats are straight.
            try
            {
                return new Bitmap(GetPixelFormat(source.PixelFormat),
                    source.PixelFormat == Drawing.Imaging.PixelFormat.Format32bppPArgb ? Platform.AlphaFormat.Premul : Platform.AlphaFormat.Unpremul,
                    sourceData.Scan0,
                    new PixelSize(sourceData.Width, sourceData.Height),
                    new Vector(dpiX, dpiY),
                    sourceData.Stride);
            }
            finally
            {
                source.UnlockBits(sourceData);
            }
        }

        public static Drawing.Image GetImage(Bitmap image)
        {
            if (image == null)
                return null;

            // Pixels cross by encoding the Avalonia bitmap into a memory stream and decoding it
            // with System.Drawing.
            using (var ms = new IO.MemoryStream())
            {
                image.Save(ms);
                ms.Position = 0;

                using (var bitmap = new Drawing.Bitmap(ms))
                {
                    // A GDI+ bitmap decoded from a stream needs that stream for its whole
                    // lifetime, so it is redrawn into an independent copy before both are
                    // disposed.
                    return CloneBitmap(bitmap);
                }
            }
        }

        /// <summary>
        /// Renders an Avalonia control into a width × height render target at the given DPI, then
        /// paints the result onto the given GDI+ bitmap over a gray background.
        /// </summary>
        public static void DrawControl(TemplatedControl control, Drawing.Bitmap bitmap, int width, int height, double dpi)
        {
            if (control == null)
                return;

            using (var renderTarget = new RenderTargetBitmap(new PixelSize(width, height), new Vector(dpi, dpi)))
            {
                // The text mode and transform are saved so the control looks the same afterwards.
                var mode = Media.RenderOptions.GetTextRenderingMode(control);
                var transform = control.RenderTransform;
                try
                {
                    // Translating by the negative bounds origin offsets the control's position: a
                    // control at (40, 25) gets a translation of (-40, -25).
                    control.RenderTransform = new Media.TranslateTransform(-control.Bounds.X, -control.Bounds.Y);
                    // Antialiased text is forced only for this capture.
                    Media.RenderOptions.SetTextRenderingMode(control, Media.TextRenderingMode.Antialias);
                    renderTarget.Render(control);
                }
                finally
                {
                    // Both settings are restored even when rendering throws.
                    control.RenderTransform = transform;
                    Media.RenderOptions.SetTextRenderingMode(control, mode);
                }
                using (var ms = new IO.MemoryStream())
                {
                    // The render target is handed to System.Drawing through an encoded stream, as
                    // in GetImage.
                    renderTarget.Save(ms);
                    ms.Position = 0;
                    using (var rendered = new Drawing.Bitmap(ms))
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        // Clearing first means transparent rendered pixels, and any area the
                        // render does not cover, show the gray rather than the bitmap's old
                        // content.
                        graphics.Clear(SystemColorsControl);
                        graphics.DrawImageUnscaled(rendered, 0, 0);
                    }
                }
            }
        }

        private static Drawing.Bitmap CloneBitmap(Drawing.Image source)
        {
            if (source == null)
                return null;

            // The copy uses the default 32-bit ARGB format, whatever the source format was.
            Drawing.Bitmap image = new Drawing.Bitmap(source.Width, source.Height);
            // The copy gets the source's resolution so the unscaled draw maps pixels one to one.
            image.SetResolution(source.HorizontalResolution, source.VerticalResolution);

            using (Graphics graph = Graphics.FromImage(image))
            {
                graph.DrawImageUnscaled(source, 0, 0);
            }

            return image;
        }

        public static Controls.WindowIcon GetIcon(Drawing.Icon icon)
        {
            // The icon goes through ToBitmap and then GetImage; a null icon gives a null window
            // icon.
            return icon == null ? null :  new Controls.WindowIcon(GetImage(icon.ToBitmap()));
        }

        public static MouseButtons GetMouseButton(PointerPointProperties pt)
        {
            // Every button held at the same moment is combined into one flags value.
            MouseButtons buttons = MouseButtons.None;
            if (pt.IsLeftButtonPressed)
                buttons |= MouseButtons.Left;
            if (pt.IsRightButtonPressed)
                buttons |= MouseButtons.Right;
            if (pt.IsMiddleButtonPressed)
                buttons |= MouseButtons.Middle;
            if (pt.IsXButton1Pressed)
                buttons |= MouseButtons.XButton1;
            if (pt.IsXButton2Pressed)
                buttons |= MouseButtons.XButton2;
            return buttons;
        }
        
        /// <summary>
        /// Unmatched buttons map to None.
        /// </summary>
        private static MouseButtons GetMouseButton(Input.MouseButton button)
        {
            switch (button)
            {
                case Input.MouseButton.Left:
                    return MouseButtons.Left;
                case Input.MouseButton.Right:
                    return MouseButtons.Right;
                case Input.MouseButton.Middle:
                    return MouseButtons.Middle;
                case Input.MouseButton.XButton1:
                    return MouseButtons.XButton1;
                case Input.MouseButton.XButton2:
                    return MouseButtons.XButton2;
                default:
                    return MouseButtons.None;
            }
        }

        public static MouseEventArgs GetMouseEventArgs(TemplatedControl control, Input.PointerEventArgs args)
        {
            // The position is taken relative to the control, in logical units.
            PointerPoint pt = args.GetCurrentPoint(control);
            double dpiScale = GetDpiScale(control);
            double x = pt.Position.X;
            
            // Right-to-left layout mirrors x: with a width of 200, a position of 30 becomes 170.
            if (control.FlowDirection == Media.FlowDirection.RightToLeft)
                x = control.Bounds.Width - pt.Position.X;

            MouseButtons buttons = MouseButtons.None;
            // On release the button is no longer held, so the press that started the gesture names
            // it.
            if (args is PointerReleasedEventArgs pra)
            {
                buttons = GetMouseButton(pra.InitialPressMouseButton);
            }
            else
                buttons = GetMouseButton(pt.Properties);
            
            int delta = 0;
            if (args is PointerWheelEventArgs pwa)
            {
                // Fractional wheel steps such as 0.25 become -1 or 1 so they are not truncated to
                // 0; larger values are truncated, so 2.7 becomes 2.
                if (pwa.Delta.Y != 0 &&
                    Math.Abs(pwa.Delta.Y) < 1)
                    delta = pwa.Delta.Y < 0 ? -1 : 1;
                else
                    delta = (int)pwa.Delta.Y;
            }
            
            // Logical positions become device pixels: x 170 at scale 1.5 gives 255. The click
            // count is always 0.
            return new MouseEventArgs(buttons, 0, (int)(x * dpiScale), (int)(pt.Position.Y * dpiScale), delta);
        }

        public static KeyEventArgs GetKeyEventArgs(Input.KeyEventArgs args)
        {
            // The virtual key code and the modifier flags are ORed into one Keys value, since Keys
            // keeps modifiers in bits above the key codes.
            return new KeyEventArgs((Keys)(KeyInterop.VirtualKeyFromKey(args.Key) | (int)GetKeyModifiers(args.KeyModifiers)));
        }
        
        public static Keys GetKeyModifiers(Input.KeyModifiers modifier)
        {
            // Only Alt, Control and Shift are mapped; any other modifier is dropped.
            Keys keys = Keys.None;
            if (modifier.HasFlag(Input.KeyModifiers.Alt))
                keys |= Keys.Alt;
            if (modifier.HasFlag(Input.KeyModifiers.Control))
                keys |= Keys.Control;
            if (modifier.HasFlag(Input.KeyModifiers.Shift))
                keys |= Keys.Shift;

            return keys;
        }
        
        public static DragEventArgs GetDragEventArgs(Visual control, Avalonia.Input.DragEventArgs args)
        {
            // The position is relative to the control and scaled to device pixels, as for mouse
            // events.
            Point pt = args.GetPosition(control);
            double dpiScale = GetDpiScale(control);
                    
            // Avalonia's modifier flags are passed as the numeric key state unchanged, and
            // DragEffects serves as both the allowed and the current effect.
            return new DragEventArgs(new DataObjectImpl(args.Data), (int)args.KeyModifiers, (int)(pt.X * dpiScale), (int)(pt.Y * dpiScale),
                args.DragEffects, args.DragEffects);
        }
        
        public static ScrollEventArgs GetScrollEventArgs(Controls.Primitives.ScrollEventArgs args, bool horizontal)
        {
            ScrollEventType eventType;
            // Types with no match here, including EndScroll itself, become EndScroll; NewValue is
            // truncated to an int.
            switch (args.ScrollEventType)
            {
                case Controls.Primitives.ScrollEventType.SmallDecrement:
                    eventType = ScrollEventType.SmallDecrement;
                    break;
                case Controls.Primitives.ScrollEventType.SmallIncrement:
                    eventType = ScrollEventType.SmallIncrement;
                    break;
                case Controls.Primitives.ScrollEventType.LargeDecrement:
                    eventType = ScrollEventType.LargeDecrement;
                    break;
                case Controls.Primitives.ScrollEventType.LargeIncrement:
                    eventType = ScrollEventType.LargeIncrement;
                    break;
                case Controls.Primitives.ScrollEventType.ThumbTrack:
                    eventType = ScrollEventType.ThumbTrack;
                    break;
                default:
                    eventType = ScrollEventType.EndScroll;
                    break;
            }
            return new ScrollEventArgs(eventType, (int)args.NewValue, 
                horizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll);
        }
        
        public static void GetContentAlignment(Drawing.ContentAlignment value,
            out Avalonia.Layout.HorizontalAlignment h, out Avalonia.Layout.VerticalAlignment v)
        {
            // These defaults cover TopLeft and any value the switch does not list.
            h = Avalonia.Layout.HorizontalAlignment.Left;
            v = Avalonia.Layout.VerticalAlignment.Top;
            switch (value)
            {
                case Drawing.ContentAlignment.TopCenter:
                    h = Avalonia.Layout.HorizontalAlignment.Center;
                    break;
                case Drawing.ContentAlignment.TopRight:
                    h = Avalonia.Layout.HorizontalAlignment.Right;
                    break;
                case Drawing.ContentAlignment.MiddleLeft:
                    v = Avalonia.Layout.VerticalAlignment.Center;
                    break;
                case Drawing.ContentAlignment.MiddleCenter:
                    h = Avalonia.Layout.HorizontalAlignment.Center;
                    v = Avalonia.Layout.VerticalAlignment.Center;
                    break;
                case Drawing.ContentAlignment.MiddleRight:
                    h = Avalonia.Layout.HorizontalAlignment.Right;
                    v = Avalonia.Layout.VerticalAlignment.Center;
                    break;
                case Drawing.ContentAlignment.BottomLeft:
                    v = Avalonia.Layout.VerticalAlignment.Bottom;
                    break;
                case Drawing.ContentAlignment.BottomCenter:
                    h = Avalonia.Layout.HorizontalAlignment.Center;
                    v = Avalonia.Layout.VerticalAlignment.Bottom;
                    break;
                case Drawing.ContentAlignment.BottomRight:
                    h = Avalonia.Layout.HorizontalAlignment.Right;
                    v = Avalonia.Layout.VerticalAlignment.Bottom;
                    break;
            }
        }
        
        /// <summary>
        /// Converts from System.DayOfWeek to System.Windows.Forms.Day.
        /// </summary>
        /// <param name="day">DayOfWeek enumeration value.</param>
        /// <returns>Day enumeration value.</returns>
        public static Day GetDay(DayOfWeek day)
        {
            // The two enums number their days differently, so each value is matched by name rather
            // than cast.
            switch (day)
            {
                case DayOfWeek.Monday:
                    return Day.Monday;
                case DayOfWeek.Tuesday:
                    return Day.Tuesday;
                case DayOfWeek.Wednesday:
                    return Day.Wednesday;
                case DayOfWeek.Thursday:
                    return Day.Thursday;
                case DayOfWeek.Friday:
                    return Day.Friday;
                case DayOfWeek.Saturday:
                    return Day.Saturday;
                case DayOfWeek.Sunday:
                    return Day.Sunday;
                default:
                    // Values outside the seven days map to Day.Default.
                    return Day.Default;
            }
        }

        /// <summary>
        /// Converts from System.Windows.Forms.Day to System.DayOfWeek.
        /// </summary>
        /// <param name="day">Day enumeration value.</param>
        /// <returns>DayOfWeek enumeration value.</returns>
        public static DayOfWeek GetDayOfWeek(Day day)
        {
            switch (day)
            {
                case Day.Monday:
                    return DayOfWeek.Monday;
                case Day.Tuesday:
                    return DayOfWeek.Tuesday;
                case Day.Wednesday:
                    return DayOfWeek.Wednesday;
                case Day.Thursday:
                    return DayOfWeek.Thursday;
                case Day.Friday:
                    return DayOfWeek.Friday;
                case Day.Saturday:
                    return DayOfWeek.Saturday;
                case Day.Sunday:
                    return DayOfWeek.Sunday;
                default:
                    // Day.Default and any other value fall back to Monday.
                    return DayOfWeek.Monday;
            }
        }

        public static void AnimateOpacity(this Controls.Control element, double from, double to, int duration)
        {
            // The duration is given in milliseconds.
            var animation = new Avalonia.Animation.Animation { Duration = TimeSpan.FromMilliseconds(duration) };
            // Cue 0 sets the starting opacity and cue 1 sets the final opacity, which Avalonia
            // interpolates between.
            animation.Children.Add(new Avalonia.Animation.KeyFrame
            {
                Cue = new Avalonia.Animation.Cue(0d),
                Setters = { new Styling.Setter { Property = Visual.OpacityProperty, Value = from } }
            });
            animation.Children.Add(new Avalonia.Animation.KeyFrame
            {
                Cue = new Avalonia.Animation.Cue(1d),
                Setters = { new Styling.Setter { Property = Visual.OpacityProperty, Value = to } }
            });
            // The returned task is not awaited, so this method returns at once while the animation
            // keeps running.
            animation.RunAsync(element);
        }
    }
}
