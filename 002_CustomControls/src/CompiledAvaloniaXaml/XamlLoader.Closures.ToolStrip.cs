/*
 * Supplies the tool-strip resource dictionaries, together with the themes and template builders
 * for tool buttons, drop-down and split buttons, menu items, labels, separators, tool bars and the
 * library text box. Each public Build* method hands BuildDeferred a namespace marker, the theme
 * file name and pairs of keys and builders. Templates are assembled from the small part helpers
 * here (ToolImage, ToolText, Arrow and ToolBorder) and from the shared ones. Values set through
 * Set sit at Template priority, so the state styles added to each theme can override them by part
 * name.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Converters;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using CustomControls;

namespace CompiledAvaloniaXaml
{
    // The tool-strip themes: the files with no Populate, and the templates they reference.
    public partial class XamlLoader
    {
        /// <summary>
        /// These marker types are empty. Each one's Singleton is passed to BuildDeferred together
        /// with the name of one theme file.
        /// </summary>
        public class NamespaceInfoSeparator : NamespaceInfo<NamespaceInfoSeparator> { }  // Separator.axaml
        public class NamespaceInfoTextBox : NamespaceInfo<NamespaceInfoTextBox> { }  // TextBox.axaml
        public class NamespaceInfoToolBar : NamespaceInfo<NamespaceInfoToolBar> { }  // ToolBar.axaml
        public class NamespaceInfoToolStripButton : NamespaceInfo<NamespaceInfoToolStripButton> { }  // ToolStripButton.axaml
        public class NamespaceInfoToolStripLabel : NamespaceInfo<NamespaceInfoToolStripLabel> { }  // ToolStripLabel.axaml

        /// <summary>
        /// Each tuple pairs a dictionary key with the method that builds its value. The key is a
        /// control type for a theme, or a string for a named resource.
        /// </summary>
        public static ResourceDictionary BuildSeparator(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoSeparator.Singleton, "Separator.axaml", (typeof(CustomControls.Separator), SeparatorTheme));
        public static ResourceDictionary BuildTextBox(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoTextBox.Singleton, "TextBox.axaml", (typeof(CustomControls.TextBox), LibraryTextBoxTheme));
        public static ResourceDictionary BuildToolBar(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoToolBar.Singleton, "ToolBar.axaml", (typeof(ToolBar), ToolBarTheme));
        public static ResourceDictionary BuildToolStripButton(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoToolStripButton.Singleton, "ToolStripButton.axaml", (typeof(ToolStripButton), ToolStripButtonTheme));
        public static ResourceDictionary BuildToolStripLabel(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoToolStripLabel.Singleton, "ToolStripLabel.axaml", (typeof(ToolStripLabel), ToolStripLabelTheme));
        public static ResourceDictionary BuildToolStripDropDownButton(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoToolStripDropDownButton.Singleton, "ToolStripDropDownButton.axaml", (typeof(ToolStripDropDownButton), XamlClosure_394.Build));
        /// <summary>
        /// Besides the menu item theme, this dictionary carries a PlatformKeyGestureConverter under
        /// the string key KeyGestureConverter.
        /// </summary>
        public static ResourceDictionary BuildToolStripMenuItem(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoToolStripMenuItem.Singleton, "ToolStripMenuItem.axaml", ("KeyGestureConverter", _ => new PlatformKeyGestureConverter()),
                (typeof(CustomControls.ToolStripMenuItem), XamlClosure_399.Build));
        /// <summary>
        /// The split button's theme is keyed by DropDownButtonBase, not by ToolStripSplitButton.
        /// </summary>
        public static ResourceDictionary BuildToolStripSplitButton(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoToolStripSplitButton.Singleton, "ToolStripSplitButton.axaml", (typeof(DropDownButtonBase), XamlClosure_402.Build));

        // Template values the theme's state styles may override.
        private static T Set<T>(T target, AvaloniaProperty property, object value) where T : AvaloniaObject
        {
            // Template priority ranks below style triggers, so a pseudo-class style on the part
            // can replace these values. A plain property initializer would set a local value, and
            // such a style could not override it.
            target.SetValue(property, value, BindingPriority.Template);
            // Returning the target lets calls nest, as in Set(ToolImage(), DockPanel.DockProperty,
            // Dock.Left).
            return target;
        }

        // The image (hidden while it has no source) and the text of a tool button.
        private static ImageEx ToolImage()
        {
            // Source, width and height all follow the ButtonBase's Image, ImageWidth and
            // ImageHeight. The image gets no name, so no part style can target it.
            var image = Tb(new ImageEx(), Image.SourceProperty, ButtonBase.ImageProperty);
            Tb(image, Layoutable.WidthProperty, ButtonBase.ImageWidthProperty);
            return Tb(image, Layoutable.HeightProperty, ButtonBase.ImageHeightProperty);
        }

        /// <summary>
        /// The text is named text so that themes can dim or hide it through #text part styles, as
        /// ToolStripButtonTheme does for :disabled and :text-empty.
        /// </summary>
        private static TextBlock ToolText(INameScope scope)
        {
            var text = Tb(Part(scope, "text", new TextBlock()), TextBlock.TextProperty, ButtonBase.TextProperty);
            // The margin 2,0 puts 2 on each side horizontally and nothing vertically.
            Set(text, Layoutable.MarginProperty, new Thickness(2, 0));
            return Set(text, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
        }

        private static Path Arrow(INameScope scope)
        {
            // The drop-down arrow is named arrow, and its stroke tracks the control's Foreground.
            var arrow = Part(scope, "arrow", new Path());
            // M0,0 L3,3 L6,0 is two stroked segments forming a V that is 6 wide and 3 high. It is
            // not filled, so only Stroke and StrokeThickness give it its look.
            Set(arrow, Path.DataProperty, Geometry.Parse("M0,0 L3,3 L6,0"));
            Tb(arrow, Shape.StrokeProperty, TemplatedControl.ForegroundProperty);
            Set(arrow, Shape.StrokeThicknessProperty, 1d);
            Set(arrow, Layoutable.MarginProperty, new Thickness(2, 0));
            // Left is only a default; the split button replaces it with Center.
            Set(arrow, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
            return Set(arrow, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
        }

        /// <summary>
        /// This border works like TemplateBorder, but thickness and corner radius are passed in and
        /// set at Template priority, so two borders can share one outline. Only the colours follow
        /// the control.
        /// </summary>
        private static Border ToolBorder(INameScope scope, string name, Thickness thickness, CornerRadius corners)
        {
            var border = Part(scope, name, new Border());
            Tb(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
            Tb(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
            Set(border, Border.BorderThicknessProperty, thickness);
            return Set(border, Border.CornerRadiusProperty, corners);
        }

        partial class XamlClosure_394
        {
            // ToolStripDropDownButton: Border#border, a DockPanel with the image, the text and Path#arrow filling the rest.
            class XamlClosure_395
            {
                public static object Build(IServiceProvider sp)
                {
                    var scope = (INameScope)sp.GetService(typeof(INameScope));
                    var border = TemplateBorder(scope);
                    // The border applies the control's Padding around the whole dock panel.
                    Tb(border, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                    var panel = new DockPanel();
                    // The panel's alignment follows the content alignment properties, so the
                    // image, text and arrow move as one group inside the border.
                    Tb(panel, Layoutable.HorizontalAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                    Tb(panel, Layoutable.VerticalAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                    panel.Children.Add(Set(ToolImage(), DockPanel.DockProperty, Dock.Left));
                    panel.Children.Add(Set(ToolText(scope), DockPanel.DockProperty, Dock.Left));
                    // Added last and with no Dock value, the arrow fills the rest of the
                    // DockPanel. Its Left alignment keeps it right after the text instead of
                    // centred in that space.
                    panel.Children.Add(Arrow(scope));
                    border.Child = panel;
                    return border;
                }
            }
        }

        partial class XamlClosure_402
        {
            // Split button: Border#border (image and text) and, docked beside it, Border#PART_Split holding Path#arrow.
            class XamlClosure_403
            {
                public static object Build(IServiceProvider sp)
                {
                    var scope = (INameScope)sp.GetService(typeof(INameScope));
                    // The split part has no left edge (0,1,1,1) and rounds only its right corners,
                    // while the main border has all four edges and rounds only its left corners.
                    // Side by side they form one outline with radius 2, and the main border's
                    // right edge is the divider between them.
                    var split = ToolBorder(scope, "PART_Split", new Thickness(0, 1, 1, 1), new CornerRadius(0, 2, 2, 0));
                    // The split is docked right and added first, so it keeps its own width; the
                    // main border, added last, fills what is left of the DockPanel.
                    Set(split, DockPanel.DockProperty, Dock.Right);
                    Set(split, Decorator.PaddingProperty, new Thickness(1, 0));
                    // Inside the split border the arrow is centred rather than left-aligned, and
                    // padding 1,0 gives it a pixel on each side.
                    var arrow = Set(Arrow(scope), Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    split.Child = arrow;
                    var border = ToolBorder(scope, "border", new Thickness(1), new CornerRadius(2, 0, 0, 2));
                    Tb(border, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                    // Here the image and text sit in a horizontal StackPanel with no arrow,
                    // because the arrow lives in PART_Split.
                    var panel = new StackPanel { Children = { ToolImage(), ToolText(scope) } };
                    Set(panel, StackPanel.OrientationProperty, Orientation.Horizontal);
                    Tb(panel, Layoutable.HorizontalAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                    Tb(panel, Layoutable.VerticalAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                    border.Child = panel;
                    // The order of the children is part of the layout: split first, so it docks
                    // right, then border, so it fills the rest.
                    return new DockPanel { Children = { split, border } };
                }
            }
        }

        // ToolStripMenuItem: template 400; highlight while selected, the check mark while checked.
        partial class XamlClosure_399
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(CustomControls.ToolStripMenuItem));
                // The control's own background and border stay transparent; the highlight is
                // applied to the PART_LayoutRoot part by the :selected style below.
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent));
                theme.Add(new Setter(TemplatedControl.BorderBrushProperty, Brushes.Transparent));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Menu.Foreground"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                theme.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2)));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 3)));
                // The template comes from XamlClosure_400. PartStyle matches both type and name,
                // so the styles below reach only a Border named PART_LayoutRoot, Paths named
                // PART_CheckMark and PART_ChevronPath, and a ContentPresenter named
                // PART_HeaderPresenter.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(XamlClosure_400.Build, sp)));
                theme.Add(PartStyle(State(":selected"), typeof(Border), "PART_LayoutRoot",
                    Resource(Border.BackgroundProperty, "MenuItem.Highlight.Background"), Resource(Border.BorderBrushProperty, "MenuItem.Highlight.Border")));
                // The check mark turns visible only under :checked, and the chevron is hidden
                // under :empty.
                theme.Add(PartStyle(State(":checked"), typeof(Path), "PART_CheckMark", new Setter(Visual.IsVisibleProperty, true)));
                theme.Add(PartStyle(State(":empty"), typeof(Path), "PART_ChevronPath", new Setter(Visual.IsVisibleProperty, false)));
                // A disabled item greys only its header presenter's foreground, not the whole
                // item.
                theme.Add(PartStyle(State(":disabled"), typeof(ContentPresenter), "PART_HeaderPresenter",
                    Resource(ContentPresenter.ForegroundProperty, "Menu.Disabled.Foreground")));
                return theme;
            }
        }

        /// <summary>
        /// This is the ToolStripButton theme: a framed image and text, centred, with hover and
        /// pressed colours on the frame.
        /// </summary>
        private static object ToolStripButtonTheme(IServiceProvider sp)
        {
            var theme = new ControlTheme(typeof(ToolStripButton));
            theme.Add(Resource(TemplatedControl.BackgroundProperty, "ToolButton.Background"));
            theme.Add(Resource(TemplatedControl.BorderBrushProperty, "ToolButton.Border"));
            theme.Add(Resource(TemplatedControl.ForegroundProperty, "ToolButton.Foreground"));
            theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
            theme.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2)));
            theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(1)));
            // The centred content alignments reach the inner panel through its template bindings
            // below.
            theme.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));
            theme.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center));
            theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(provider =>
            {
                var scope = (INameScope)provider.GetService(typeof(INameScope));
                var border = TemplateBorder(scope);
                Tb(border, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                var panel = new StackPanel { Orientation = Orientation.Horizontal, Children = { ToolImage(), ToolText(scope) } };
                Tb(panel, Layoutable.HorizontalAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                Tb(panel, Layoutable.VerticalAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                border.Child = panel;
                return border;
            }, sp)));
            // Hover and pressed both restyle Border#border. Pressed is added later, so it wins
            // while the button is both hovered and pressed, and it reuses the ToolButton.Checked
            // resources.
            theme.Add(PartStyle(State(":pointerover"), typeof(Border), "border",
                Resource(Border.BackgroundProperty, "ToolButton.PointerOver.Background"), Resource(Border.BorderBrushProperty, "ToolButton.PointerOver.Border")));
            theme.Add(PartStyle(State(":pressed"), typeof(Border), "border",
                Resource(Border.BackgroundProperty, "ToolButton.Checked.Background"), Resource(Border.BorderBrushProperty, "ToolButton.Checked.Border")));
            // Disabling dims only the text, to half opacity. Under :text-empty the text is hidden
            // altogether, so an image-only button does not keep the text's 2-pixel side margins.
            theme.Add(PartStyle(State(":disabled"), typeof(TextBlock), "text", new Setter(Visual.OpacityProperty, 0.5)));
            theme.Add(PartStyle(State(":text-empty"), typeof(TextBlock), "text", new Setter(Visual.IsVisibleProperty, false)));
            return theme;
        }

        // ToolStripLabel: the image and the text side by side.
        private static object ToolStripLabelTheme(IServiceProvider sp)
        {
            var theme = new ControlTheme(typeof(ToolStripLabel));
            theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
            theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 1)));
            theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(provider =>
            {
                var scope = (INameScope)provider.GetService(typeof(INameScope));
                // The label's image is fixed at 16 by 16 rather than following an image size
                // property, and it is not named.
                var image = Tb(new ImageEx { Width = 16, Height = 16 }, Image.SourceProperty, ToolStripLabel.ImageProperty);
                var text = Tb(Part(scope, "text", new TextBlock { VerticalAlignment = VerticalAlignment.Center }), TextBlock.TextProperty, ToolStripLabel.TextProperty);
                // The control's Padding becomes the panel's Margin, and Spacing 2 separates the
                // image from the text.
                return Tb(new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2, Children = { image, text } }, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
            }, sp)));
            // While the label is disabled, only #text takes the disabled foreground.
            theme.Add(PartStyle(State(":disabled"), typeof(TextBlock), "text", Resource(TextBlock.ForegroundProperty, "Control.Disabled.Foreground")));
            return theme;
        }

        // Separator: a one-pixel line in the border colour, across its toolbar or under a menu's icon column.
        private static object SeparatorTheme(IServiceProvider sp)
        {
            var theme = new ControlTheme(typeof(CustomControls.Separator));
            theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
            // By default the separator is horizontal: 1 pixel high and stretching across its
            // width.
            theme.Add(new Setter(Layoutable.HeightProperty, 1d));
            theme.Add(new Setter(Layoutable.MarginProperty, new Thickness(2, 3)));
            // The template is a single Border whose Background is the separator's BorderBrush, so
            // the line colour is whatever BorderBrush resolves to.
            theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(
                provider => Tb(new Border(), Border.BackgroundProperty, TemplatedControl.BorderBrushProperty), sp)));
            // These setters act on the separator itself. Under :isvertical it becomes 1 wide, and
            // Height NaN clears the fixed height of 1 so it stretches vertically; the margin
            // becomes 3,2.
            theme.Add(ClassStyle(State(":isvertical"),
                new Setter(Layoutable.WidthProperty, 1d), new Setter(Layoutable.HeightProperty, double.NaN), new Setter(Layoutable.MarginProperty, new Thickness(3, 2))));
            theme.Add(ClassStyle(State(":isonmenu"),
                Resource(TemplatedControl.BorderBrushProperty, "Menu.Border"), new Setter(Layoutable.MarginProperty, new Thickness(28, 3, 2, 3))));
            return theme;
        }

        private static object ToolBarTheme(IServiceProvider sp)
        {
            var theme = new ControlTheme(typeof(ToolBar));
            theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(1)));
            // The ToolBar's items go into Border#border, inset by the theme's padding of 1.
            theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedItems, sp)));
            return theme;
        }

        // The library's TextBox: hover, focus (when it shows its focus) and disabled borders; borderless drops the frame.
        private static object LibraryTextBoxTheme(IServiceProvider sp)
        {
            // LibraryTextBoxTheme starts from the shared TextBoxTheme, which already holds the
            // disabled background and border style; the styles below are added after it.
            var theme = TextBoxTheme(typeof(CustomControls.TextBox), sp);
            // Hover, focus and disabled each set only the BorderBrush of Border#border. Disabled
            // is added again last, so its border colour wins over hover or focus.
            theme.Add(PartStyle(State(":pointerover"), typeof(Border), "border", Resource(Border.BorderBrushProperty, "TextBox.PointerOver.Border")));
            // This style needs both :focus and :isfocusindicatorvisible on the control; :focus
            // alone leaves the border unchanged.
            theme.Add(PartStyle(Selectors.Class(State(":focus"), ":isfocusindicatorvisible"), typeof(Border), "border",
                Resource(Border.BorderBrushProperty, "TextBox.Focused.Border")));
            theme.Add(PartStyle(State(":disabled"), typeof(Border), "border", Resource(Border.BorderBrushProperty, "TextBox.Disabled.Border")));
            // Borderless sets the control's own thickness and background, and TemplateBorder's
            // bindings carry them to Border#border, so both the frame and the fill disappear.
            // DatePicker's PART_TextBox sets IsBorderless.
            theme.Add(ClassStyle(State(":isborderless"),
                new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0)), new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent)));
            return theme;
        }
    }
}
