/*
 * Builds in code an Avalonia ControlTheme for CustomControls.DropDownButtonBase and returns it.
 * Base setters bind the brushes to dynamic resource keys and fix the border, corner, padding and
 * alignment values. The visual tree comes from XamlClosure_403.Build, which runs lazily whenever
 * the template is applied. Nested styles then restyle the named template parts "PART_Split" and
 * "border", the "arrow" path, text blocks and the stack panel for hover, open drop-down, disabled,
 * vertical and empty-text states.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_402
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // The context carries the namespace info and the theme's resource location, and it
                // is shared by every template instance built below.
                var context = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { XamlLoader.NamespaceInfoToolStripSplitButton.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ToolStripSplitButton.axaml");
                // The root is only set when a root object provider is available; with a null
                // serviceProvider the pattern fails and RootObject stays unset. A root that is not
                // a ResourceDictionary makes the cast throw.
                if (serviceProvider?.GetService(typeof(IRootObjectProvider)) is IRootObjectProvider rootProvider)
                    context.RootObject = (ResourceDictionary)rootProvider.RootObject;

                var theme = new ControlTheme();
                theme.TargetType = typeof(CustomControls.DropDownButtonBase);

                // Brushes go through Resource so that a theme-variant change or a resource
                // override updates live controls without rebuilding the theme.
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "ToolButton.Background"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "ToolButton.Border"));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "ToolButton.Foreground"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d)));
                theme.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2d, 2d, 2d, 2d)));
                theme.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));
                theme.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(1d, 1d, 1d, 1d)));
                // The template content is a deferred factory, so each control that applies the
                // template gets its own fresh tree built with the shared context.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_403.Build, context)
                }));

                // hover over a single part
                var splitPointerOver = new Style(x => x.Nesting().Template().OfType<Border>().Name("PART_Split").Class(":pointerover"));
                // This matches only while the pointer is over the split part itself. Together with
                // the next style, only the hovered half of the button gets the hover background.
                splitPointerOver.Add(Resource(Border.BackgroundProperty, "ToolButton.PointerOver.Background"));
                theme.Add(splitPointerOver);

                var borderPointerOver = new Style(x => x.Nesting().Template().OfType<Border>().Name("border").Class(":pointerover"));
                borderPointerOver.Add(Resource(Border.BackgroundProperty, "ToolButton.PointerOver.Background"));
                theme.Add(borderPointerOver);

                // hover over the whole button
                var pointerOver = new Style(x => x.Nesting().Class(":pointerover"));
                // Hovering anywhere on the button outlines both parts, while the per-part styles
                // above add the background only to the part under the pointer.
                var pointerOverSplit = new Style(x => x.Nesting().Template().OfType<Border>().Name("PART_Split"));
                pointerOverSplit.Add(Resource(Border.BorderBrushProperty, "ToolButton.PointerOver.Border"));
                pointerOver.Add(pointerOverSplit);
                var pointerOverBorder = new Style(x => x.Nesting().Template().OfType<Border>().Name("border"));
                pointerOverBorder.Add(Resource(Border.BorderBrushProperty, "ToolButton.PointerOver.Border"));
                pointerOver.Add(pointerOverBorder);
                theme.Add(pointerOver);

                // drop-down open
                var dropDownOpen = new Style(x => x.Nesting().Class(":isdropdownopen"));
                var dropDownOpenSplit = new Style(x => x.Nesting().Template().OfType<Border>().Name("PART_Split"));
                // While the drop-down is open, the split part keeps the full hover look even after
                // the pointer leaves. The main border gets only the outline.
                dropDownOpenSplit.Add(Resource(Border.BorderBrushProperty, "ToolButton.PointerOver.Border"));
                dropDownOpenSplit.Add(Resource(Border.BackgroundProperty, "ToolButton.PointerOver.Background"));
                dropDownOpen.Add(dropDownOpenSplit);
                var dropDownOpenBorder = new Style(x => x.Nesting().Template().OfType<Border>().Name("border"));
                dropDownOpenBorder.Add(Resource(Border.BorderBrushProperty, "ToolButton.PointerOver.Border"));
                dropDownOpen.Add(dropDownOpenBorder);
                theme.Add(dropDownOpen);

                // disabled
                var disabled = new Style(x => x.Nesting().Class(":disabled"));
                var disabledText = new Style(x => x.Nesting().Template().OfType<TextBlock>());
                // Every TextBlock in the template is dimmed, whatever its name.
                disabledText.Add(new Setter(Visual.OpacityProperty, 0.5));
                disabled.Add(disabledText);
                var disabledArrow = new Style(x => x.Nesting().Template().OfType<Path>().Name("arrow"));
                disabledArrow.Add(Resource(Shape.StrokeProperty, "ToolButton.Arrow.Disabled"));
                disabled.Add(disabledArrow);
                theme.Add(disabled);

                // vertical layout
                var vertical = new Style(x => x.Nesting().Class(":isvertical"));
                var verticalSplit = new Style(x => x.Nesting().Template().OfType<Border>().Name("PART_Split"));
                verticalSplit.Add(new Setter(DockPanel.DockProperty, Dock.Bottom));
                // In the vertical layout the split part sits below the main border. A zero top
                // edge avoids a doubled line where they meet, and its bottom-only corner radii
                // pair with the top-only radii on "border" to form one rounded outline.
                verticalSplit.Add(new Setter(Border.BorderThicknessProperty, new Thickness(1d, 0d, 1d, 1d)));
                verticalSplit.Add(new Setter(Border.CornerRadiusProperty, new CornerRadius(0d, 0d, 2d, 2d)));
                verticalSplit.Add(new Setter(Layoutable.HeightProperty, 16d));
                vertical.Add(verticalSplit);
                var verticalBorder = new Style(x => x.Nesting().Template().OfType<Border>().Name("border"));
                verticalBorder.Add(new Setter(Border.CornerRadiusProperty, new CornerRadius(2d, 2d, 0d, 0d)));
                vertical.Add(verticalBorder);
                var verticalArrow = new Style(x => x.Nesting().Template().OfType<Path>().Name("arrow"));
                // The arrow becomes a downward chevron through the points (0,0), (4,4) and (8,0),
                // so it is 8 wide and 4 tall. It is pinned to the bottom of the 16-high split part
                // with a 5-unit bottom margin.
                verticalArrow.Add(new Setter(Path.DataProperty, Geometry.Parse("M0,0 L4,4 L8,0")));
                verticalArrow.Add(new Setter(Layoutable.MarginProperty, new Thickness(0d, 0d, 0d, 5d)));
                verticalArrow.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom));
                vertical.Add(verticalArrow);
                var verticalPanel = new Style(x => x.Nesting().Template().OfType<StackPanel>());
                // Stacking the template's panel vertically puts its children one above the other,
                // and the next style centres the label under them.
                verticalPanel.Add(new Setter(StackPanel.OrientationProperty, Orientation.Vertical));
                vertical.Add(verticalPanel);
                var verticalText = new Style(x => x.Nesting().Template().OfType<TextBlock>());
                verticalText.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Center));
                vertical.Add(verticalText);
                theme.Add(vertical);

                // no text
                var textEmpty = new Style(x => x.Nesting().Class(":text-empty").Template().OfType<TextBlock>());
                textEmpty.Add(new Setter(Visual.IsVisibleProperty, false));
                theme.Add(textEmpty);

                // Styles added later take precedence over earlier ones for the same property, so
                // the order of the theme.Add calls above matters.
                return theme;
            }

            /// <summary>
            /// Wraps the key in a DynamicResourceExtension, so the value is looked up in the
            /// resource tree where the control lives and is looked up again when that resource
            /// changes.
            /// </summary>
            private static Setter Resource(AvaloniaProperty property, string key)
            {
                return new Setter(property, new DynamicResourceExtension(key));
            }
        }
    }
}
