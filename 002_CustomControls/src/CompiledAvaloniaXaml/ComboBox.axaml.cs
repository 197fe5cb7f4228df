/*
 * Builds the Avalonia control theme for CustomControls.ComboBoxBase. Build first adds base
 * property setters, then a template whose content comes from XamlClosure_40.Build, then nested
 * styles keyed on pseudo-classes. Those styles show or hide named template parts, or rebind their
 * brushes. The three private helpers create every resource setter, state selector and
 * template-part selector, so the state styles all share one shape: a pseudo-class on the themed
 * control plus setters aimed at parts inside its template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_39
        {
            /// <summary>
            /// Creates a new theme on each call; param is handed on to the template content factory
            /// so the deferred template build receives the same service provider.
            /// </summary>
            public static object Build(IServiceProvider param)
            {
                var theme = new ControlTheme { TargetType = typeof(global::CustomControls.ComboBoxBase) };

                // Item container themes are looked up by resource key through dynamic resources,
                // so regular and owner-draw items can be restyled without changing this theme.
                theme.Add(Resource(global::CustomControls.ComboBoxBase.RegularItemContainerThemeProperty, "CustomControls.ComboBoxItem.Regular"));
                theme.Add(Resource(global::CustomControls.ComboBoxBase.OwnerDrawItemContainerThemeProperty, "CustomControls.ComboBoxItem.OwnerDraw"));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2d, 2d, 2d, 2d)));
                // A null focus adorner means no focus visual is drawn around the control by
                // default.
                theme.Add(new Setter(Control.FocusAdornerProperty, null));
                theme.Add(new Setter(ComboBox.MaxDropDownHeightProperty, 504d));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Control.Background"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)));
                theme.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2d, 2d, 2d, 2d)));
                theme.Add(new Setter(global::CustomControls.ComboBoxBase.ButtonWidthProperty, 19d));
                theme.Add(new Setter(global::CustomControls.ComboBoxBase.GlyphWidthProperty, 8d));
                theme.Add(new Setter(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Disabled));
                theme.Add(new Setter(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto));
                theme.Add(new Setter(ComboBox.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
                theme.Add(new Setter(ComboBox.VerticalContentAlignmentProperty, VerticalAlignment.Center));
                theme.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left));
                theme.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top));

                // The template content is not built here; the deferred factory calls
                // XamlClosure_40.Build later, when the template is needed.
                var template = new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_40.Build, param)
                };
                theme.Add(new Setter(TemplatedControl.TemplateProperty, template));

                // In edit mode the read-only item presenters are hidden and the part named
                // Editable is made visible, so only one presenter shows at a time.
                var editable = StateStyle(":iseditable");
                editable.Add(PartStyle(typeof(ContentControl), "RegularItem", new Setter(Visual.IsVisibleProperty, false)));
                editable.Add(PartStyle(typeof(TextBlock), "RegularNullItem", new Setter(Visual.IsVisibleProperty, false)));
                editable.Add(PartStyle(typeof(global::CustomControls.TextBox), "Editable", new Setter(Visual.IsVisibleProperty, true)));
                theme.Add(editable);

                // Owner-draw mode hides the same two regular presenters as edit mode but shows
                // OwnerDrawBorder instead of the text box.
                var ownerDraw = StateStyle(":isownerdraw");
                ownerDraw.Add(PartStyle(typeof(ContentControl), "RegularItem", new Setter(Visual.IsVisibleProperty, false)));
                ownerDraw.Add(PartStyle(typeof(TextBlock), "RegularNullItem", new Setter(Visual.IsVisibleProperty, false)));
                ownerDraw.Add(PartStyle(typeof(Border), "OwnerDrawBorder", new Setter(Visual.IsVisibleProperty, true)));
                theme.Add(ownerDraw);

                var pointerOver = StateStyle(":pointerover");
                pointerOver.Add(PartStyle(typeof(Border), "Background",
                    Resource(Border.BackgroundProperty, "ComboBox.PointerOver.Background"),
                    Resource(Border.BorderBrushProperty, "ComboBox.PointerOver.Border")));
                pointerOver.Add(PartStyle(typeof(Path), "DropDownGlyph",
                    Resource(Shape.StrokeProperty, "ComboBox.PointerOver.Glyph")));
                theme.Add(pointerOver);

                // The Or selector matches when either :pressed or :dropdownopen is set, so the
                // pressed brushes also stay applied while the list is open.
                var pressed = new Style
                {
                    Selector = Selectors.Or(new List<Selector>
                    {
                        Selectors.Class(Selectors.Nesting(null), ":pressed"),
                        Selectors.Class(Selectors.Nesting(null), ":dropdownopen")
                    })
                };
                pressed.Add(PartStyle(typeof(Border), "Background",
                    Resource(Border.BackgroundProperty, "ComboBox.Pressed.Background"),
                    Resource(Border.BorderBrushProperty, "ComboBox.Pressed.Border")));
                pressed.Add(PartStyle(typeof(Path), "DropDownGlyph",
                    Resource(Shape.StrokeProperty, "ComboBox.Pressed.Glyph")));
                theme.Add(pressed);

                // CornerRadius takes top-left, top-right, bottom-right, bottom-left, so (2,2,0,0)
                // squares only the bottom corners of Background while the drop-down is open.
                var dropDownOpen = StateStyle(":dropdownopen");
                dropDownOpen.Add(PartStyle(typeof(Border), "Background",
                    new Setter(Border.CornerRadiusProperty, new CornerRadius(2d, 2d, 0d, 0d))));
                theme.Add(dropDownOpen);

                // Disabled state recolours the background border, the owner-draw border, the
                // regular item's foreground and the glyph stroke.
                var disabled = StateStyle(":disabled");
                disabled.Add(PartStyle(typeof(Border), "Background",
                    Resource(Border.BackgroundProperty, "Control.Disabled.Background"),
                    Resource(Border.BorderBrushProperty, "Control.Disabled.Border")));
                disabled.Add(PartStyle(typeof(Border), "OwnerDrawBorder",
                    Resource(Border.BackgroundProperty, "Control.Disabled.Background")));
                disabled.Add(PartStyle(typeof(ContentControl), "RegularItem",
                    Resource(TemplatedControl.ForegroundProperty, "Control.Disabled.Foreground")));
                disabled.Add(PartStyle(typeof(Path), "DropDownGlyph",
                    Resource(Shape.StrokeProperty, "ComboBox.Disabled.Glyph")));
                theme.Add(disabled);

                return theme;
            }

            /// <summary>
            /// Wraps the key in a DynamicResourceExtension, so the value is resolved from resources
            /// when the style applies and follows later changes to that resource.
            /// </summary>
            private static Setter Resource(AvaloniaProperty property, string key)
            {
                return new Setter(property, new DynamicResourceExtension(key));
            }

            /// <summary>
            /// Nesting(null) stands for the control the theme targets, so the selector matches that
            /// control while it carries the given pseudo-class, e.g. ":disabled".
            /// </summary>
            private static Style StateStyle(string pseudoClass)
            {
                return new Style { Selector = Selectors.Class(Selectors.Nesting(null), pseudoClass) };
            }

            /// <summary>
            /// The selector matches a control of the given type and name inside the themed
            /// control's template; for example (typeof(Path), "DropDownGlyph") targets the Path
            /// named DropDownGlyph. Setters are added in the order given, and an empty list yields
            /// a style with no setters.
            /// </summary>
            private static Style PartStyle(Type type, string name, params SetterBase[] setters)
            {
                var style = new Style
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), type), name)
                };
                foreach (var setter in setters)
                    style.Add(setter);
                return style;
            }
        }
    }
}
