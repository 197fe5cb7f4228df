/*
 * Builds, in code, a control theme for CustomControls.CheckBox. The theme sets padding, alignment,
 * corner radius, border thickness and a foreground brush, and adds two nested styles chosen by
 * whether the control carries the ":isbutton" class. Build is the entry point and calls
 * CreateCheckBoxStyle and CreateButtonStyle, which assemble their selectors from small helpers.
 * Resource binds properties to brush keys looked up at runtime. State nests child styles under a
 * pseudo-class, NormalRectangle and CheckGlyph target named template parts, and TemplateSetter
 * wraps a template builder in a ControlTemplate.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class CompiledThemes
    {
        internal partial class CheckBoxTheme
        {
            /// <summary>
            /// Returns the finished ControlTheme typed as object. The serviceProvider is only
            /// passed on to the template factories and the nested styles.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var theme = new ControlTheme
                {
                    TargetType = typeof(global::CustomControls.CheckBox)
                };
                // Only the left side gets 4, which spaces the content away from the box.
                theme.Setters.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(4d, 0d, 0d, 0d)));
                theme.Setters.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left));
                theme.Setters.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
                theme.Setters.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Left));
                theme.Setters.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center));
                theme.Setters.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2d, 2d, 2d, 2d)));
                theme.Setters.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
                theme.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)));

                // The two child selectors are complements, Not(":isbutton") and ":isbutton", so
                // each control matches exactly one of them and gets one template.
                theme.Children.Add(CreateCheckBoxStyle(serviceProvider));
                theme.Children.Add(CreateButtonStyle(serviceProvider));
                return theme;
            }

            private static Style CreateCheckBoxStyle(IServiceProvider serviceProvider)
            {
                // Nesting stands for the control the theme targets, so this style applies to every
                // such control without the ":isbutton" class.
                var style = new Style(x => x.Nesting().Not(y => y.Class(":isbutton")));
                style.Setters.Add(TemplateSetter(CheckBoxTemplate.Build, serviceProvider));

                // This is the unchecked hover look. The ":checked" and ":indeterminate" blocks
                // below carry their own ":pointerover" children, so a checked box under the
                // pointer also matches those nested styles.
                style.Children.Add(State(":pointerover",
                    NormalRectangle("CheckBox.Unchecked.PointerOver.Border", "CheckBox.Unchecked.PointerOver.Background")));

                // In the disabled state, three parts are restyled: the content foreground, the box
                // rectangle and the fill of the glyph.
                style.Children.Add(State(":disabled",
                    new Style(x => x.Nesting().Template().OfType<ContentPresenter>())
                    {
                        Setters = { Resource(ContentPresenter.ForegroundProperty, "Control.Disabled.Foreground") }
                    },
                    NormalRectangle("CheckBox.Unchecked.Disabled.Border", "CheckBox.Unchecked.Disabled.Background"),
                    new Style(x => x.Nesting().Template().OfType<Path>().Name("CheckGlyph"))
                    {
                        Setters = { Resource(Shape.FillProperty, "CheckBox.Glyph.Disabled.Foreground") }
                    }));

                // State nests its children, so the inner ":pointerover" style here only matches a
                // control that is both checked and under the pointer. The glyph gets its own
                // geometry and a width of 7.
                style.Children.Add(State(":checked",
                    NormalRectangle("CheckBox.Checked.Border", "CheckBox.Checked.Background"),
                    CheckGlyph("M0 2 L2 4 L6 0 L6 1 L2 5 L0 3 z", 7d),
                    State(":pointerover",
                        NormalRectangle("CheckBox.Checked.PointerOver.Border", "CheckBox.Checked.PointerOver.Background")),
                    State(":disabled",
                        NormalRectangle("CheckBox.Checked.Disabled.Border", "CheckBox.Checked.Disabled.Background"))));

                // Shows a bar-shaped glyph 5 wide in place of the check mark, with the same hover
                // and disabled variants nested beneath.
                style.Children.Add(State(":indeterminate",
                    NormalRectangle("CheckBox.Indeterminate.Border", "CheckBox.Indeterminate.Background"),
                    CheckGlyph("M0 0 L5 0 L5 1 L0 1 z", 5d),
                    State(":pointerover",
                        NormalRectangle("CheckBox.Indeterminate.PointerOver.Border", "CheckBox.Indeterminate.PointerOver.Background")),
                    State(":disabled",
                        NormalRectangle("CheckBox.Indeterminate.Disabled.Border", "CheckBox.Indeterminate.Disabled.Background"))));

                return style;
            }

            private static Style CreateButtonStyle(IServiceProvider serviceProvider)
            {
                // Controls with the ":isbutton" class get IsButtonTemplate and restyle the
                // template Border named "border" instead of the box parts.
                var style = new Style(x => x.Nesting().Class(":isbutton"));
                style.Setters.Add(TemplateSetter(IsButtonTemplate.Build, serviceProvider));

                style.Children.Add(new Style(x => x.Nesting().Class(":pointerover").Template().OfType<Border>().Name("border"))
                {
                    Setters =
                    {
                        Resource(Border.BackgroundProperty, "Button.PointerOver.Background"),
                        Resource(Border.BorderBrushProperty, "Button.PointerOver.Border")
                    }
                });

                style.Children.Add(new Style(x => x.Nesting().Class(":checked").Template().OfType<Border>().Name("border"))
                {
                    Setters =
                    {
                        Resource(Border.BackgroundProperty, "Button.Checked.Background"),
                        Resource(Border.BorderBrushProperty, "Button.Checked.Border")
                    }
                });

                // When disabled, only the border brush of "border" changes; its background keeps
                // whatever the other styles set.
                style.Children.Add(State(":disabled",
                    new Style(x => x.Nesting().Template().OfType<Border>().Name("border"))
                    {
                        Setters = { Resource(Border.BorderBrushProperty, "Control.Disabled.Border") }
                    }));

                return style;
            }

            private static Setter Resource(AvaloniaProperty property, string key)
            {
                // DynamicResourceExtension resolves the key from resources at runtime and follows
                // later changes to that resource.
                return new Setter(property, new DynamicResourceExtension(key));
            }

            private static Setter TemplateSetter(Func<IServiceProvider, object> build, IServiceProvider serviceProvider)
            {
                // The builder is wrapped by DeferredTransformationFactoryV2, so it runs when the
                // template is instantiated rather than when the theme is built.
                return new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(build, serviceProvider)
                });
            }

            private static Style State(string pseudoClass, params IStyle[] children)
            {
                // With no children, this yields a style that only carries the pseudo-class
                // selector.
                var style = new Style(x => x.Nesting().Class(pseudoClass));
                foreach (var child in children)
                    style.Children.Add(child);
                return style;
            }

            private static Style NormalRectangle(string borderKey, string backgroundKey)
            {
                // Targets the template Border named "NormalRectangle". The border and background
                // keys are both resolved dynamically.
                return new Style(x => x.Nesting().Template().OfType<Border>().Name("NormalRectangle"))
                {
                    Setters =
                    {
                        Resource(Border.BorderBrushProperty, borderKey),
                        Resource(Border.BackgroundProperty, backgroundKey)
                    }
                };
            }

            private static Style CheckGlyph(string data, double width)
            {
                // The path string is parsed once, when the theme is built. Opacity is set to 1 so
                // the glyph is fully visible in the states that use this style.
                return new Style(x => x.Nesting().Template().OfType<Path>().Name("CheckGlyph"))
                {
                    Setters =
                    {
                        new Setter(Path.DataProperty, Geometry.Parse(data)),
                        new Setter(Layoutable.WidthProperty, width),
                        new Setter(Visual.OpacityProperty, 1d)
                    }
                };
            }
        }
    }
}
