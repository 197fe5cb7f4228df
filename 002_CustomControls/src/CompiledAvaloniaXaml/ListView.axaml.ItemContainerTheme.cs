namespace CompiledAvaloniaXaml {
    using System;
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Controls.Presenters;
    using Avalonia.Controls.Primitives;
    using Avalonia.Markup.Xaml.MarkupExtensions;
    using Avalonia.Markup.Xaml.Templates;
    using Avalonia.Markup.Xaml.XamlIl.Runtime;
    using Avalonia.Media.Immutable;
    using Avalonia.Styling;
    
    
    public partial class XamlLoader {
        
        private partial class XamlClosure_348 {
            
            public static object Build(IServiceProvider serviceProvider) {
                // Theme for CustomControls.ListViewItem. Brushes come from dynamic resources, so
                // switching the resource set restyles existing items without rebuilding them.
                var theme = new ControlTheme { TargetType = typeof(CustomControls.ListViewItem) };

                theme.Add(DynamicSetter(TemplatedControl.ForegroundProperty, "ListItem.Foreground"));
                theme.Add(DynamicSetter(TemplatedControl.BackgroundProperty, "ListItem.Background"));
                theme.Add(DynamicSetter(TemplatedControl.BorderBrushProperty, "ListItem.Border"));
                // The thickness is fixed at 1 on every side rather than taken from a resource;
                // group rows reset it to 0 below.
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(1d, 1d, 1d, 1d) });
                // The template content is built lazily by XamlClosure_349.Build, so each templated
                // item gets its own visual tree.
                theme.Add(new Setter {
                    Property = TemplatedControl.TemplateProperty,
                    Value = new ControlTemplate {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_349.Build, serviceProvider)
                    }
                });

                // ^:isgroup /template/ Border#border
                var groupBorder = new Style {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":isgroup")), typeof(Border)), "border")
                };
                // Alpha 0 in the ARGB value makes this brush transparent, so group rows show
                // neither a fill nor a border line.
                groupBorder.Add(new Setter { Property = Border.BackgroundProperty, Value = new ImmutableSolidColorBrush(0x00FFFFFFu) });
                groupBorder.Add(new Setter { Property = Border.BorderThicknessProperty, Value = new Thickness(0d, 0d, 0d, 0d) });
                theme.Add(groupBorder);

                // ^:pointerover
                var pointerOver = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":pointerover") };
                pointerOver.Add(BorderStyle("ListItem.PointerOver.Background", "ListItem.PointerOver.Border"));
                pointerOver.Add(PresenterStyle("ListItem.PointerOver.Foreground"));
                theme.Add(pointerOver);

                // ^:selected:not(:isgroup)
                var selected = new Style {
                    Selector = Selectors.Not(Selectors.Class(Selectors.Nesting(null), ":selected"), Selectors.Class(null, ":isgroup"))
                };
                selected.Add(BorderStyle("ListItem.Selected.Background", "ListItem.Selected.Border"));
                selected.Add(PresenterStyle("ListItem.Selected.Foreground"));

                // This is nested inside the selected style, so it only matches items that are both
                // selected and hovered. That combined state has its own resource keys.
                var selectedPointerOver = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":pointerover") };
                selectedPointerOver.Add(BorderStyle("ListItem.Selected.PointerOver.Background", "ListItem.Selected.PointerOver.Border"));
                selectedPointerOver.Add(PresenterStyle("ListItem.Selected.PointerOver.Foreground"));
                selected.Add(selectedPointerOver);

                // ^ /template/ Border.inactive
                var inactive = new Style {
                    Selector = Selectors.Class(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "inactive")
                };
                inactive.Add(DynamicSetter(Border.BackgroundProperty, "ListItem.Selected.Inactive.Background"));
                inactive.Add(DynamicSetter(Border.BorderBrushProperty, "ListItem.Selected.Inactive.Border"));
                var inactivePresenter = new Style {
                    Selector = Selectors.OfType(Selectors.Descendant(Selectors.Nesting(null)), typeof(ContentPresenter))
                };
                inactivePresenter.Add(DynamicSetter(TextBlock.ForegroundProperty, "ListItem.Selected.Inactive.Foreground"));
                inactive.Add(inactivePresenter);
                selected.Add(inactive);
                theme.Add(selected);

                // ^:disabled
                var disabled = new Style { Selector = Selectors.Class(Selectors.Nesting(null), ":disabled") };
                disabled.Add(BorderStyle("ListItem.Disabled.Background", "ListItem.Disabled.Border"));
                disabled.Add(PresenterStyle("ListItem.Disabled.Foreground"));
                theme.Add(disabled);

                return theme;
            }

            // ^ /template/ Border#border with background and border brush taken from resources
            private static Style BorderStyle(string backgroundKey, string borderKey) {
                // Each call returns a new Style, so one instance is never shared between two
                // parent styles.
                var style = new Style {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "border")
                };
                style.Add(DynamicSetter(Border.BackgroundProperty, backgroundKey));
                style.Add(DynamicSetter(Border.BorderBrushProperty, borderKey));
                return style;
            }

            // ^ /template/ ContentPresenter with text foreground taken from resources
            private static Style PresenterStyle(string foregroundKey) {
                var style = new Style {
                    Selector = Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(ContentPresenter))
                };
                style.Add(DynamicSetter(TextBlock.ForegroundProperty, foregroundKey));
                return style;
            }

            /// <summary>
            /// The resource is looked up by key when the setter applies, and again whenever that
            /// resource changes.
            /// </summary>
            private static Setter DynamicSetter(AvaloniaProperty property, string resourceKey) {
                return new Setter { Property = property, Value = new DynamicResourceExtension(resourceKey) };
            }
        }
    }
}
