/*
 * Builds in code the Avalonia themes for a custom tree view, in place of loading them from markup.
 * TreeViewTheme returns a control theme whose template nests a Border, a ScrollViewer and an
 * ItemsPresenter, each bound back to properties on the tree view through BindToTemplatedParent.
 * TreeViewIndentConverter supplies the converter that turns a nesting level into a left margin.
 * TreeViewExpanderTheme styles the toggle button that expands or collapses a node, drawing a
 * chevron whose shape changes when the button is checked.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Converters;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        // Themes/TreeView.axaml: control theme of the tree view
        private static class TreeViewTheme
        {
            /// <summary>
            /// Item container theme and item template are resolved by resource key at runtime, so a
            /// resource dictionary can swap them without rebuilding this theme. The template setter
            /// passes BuildTemplate as a factory, so each tree view instance gets its own visual
            /// tree.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var theme = new ControlTheme(typeof(global::CustomControls.TreeView));
                theme.Setters.Add(new Setter(ItemsControl.ItemContainerThemeProperty, new DynamicResourceExtension("CustomControls.TreeViewItem")));
                theme.Setters.Add(new Setter(ItemsControl.ItemTemplateProperty, new DynamicResourceExtension("CustomControls.TreeViewItemTemplate")));
                theme.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("Control.Background")));
                theme.Setters.Add(new Setter(TemplatedControl.BorderBrushProperty, new DynamicResourceExtension("Control.Border")));
                theme.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1, 1, 1, 1)));
                theme.Setters.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2, 2, 2, 2)));
                theme.Setters.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 2, 2, 2)));
                theme.Setters.Add(new Setter(InputElement.FocusableProperty, true));
                // The ScrollViewer attached properties are set on the tree view itself;
                // BuildTemplate forwards them to the inner ScrollViewer, so a user can override
                // scrolling behaviour directly on the tree view.
                theme.Setters.Add(new Setter(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto));
                theme.Setters.Add(new Setter(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto));
                theme.Setters.Add(new Setter(ScrollViewer.IsScrollChainingEnabledProperty, true));
                theme.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate(BuildTemplate)));

                // Matches Borders inside the template of a disabled tree view, so the disabled
                // brushes replace the ones bound from the control's own BorderBrush and
                // Background.
                var disabledStyle = new Style(x => x.Nesting().Class(":disabled").Template().OfType(typeof(Border)));
                disabledStyle.Setters.Add(new Setter(Border.BorderBrushProperty, new DynamicResourceExtension("Control.Disabled.Border")));
                disabledStyle.Setters.Add(new Setter(Border.BackgroundProperty, new DynamicResourceExtension("Control.Disabled.Background")));
                theme.Children.Add(disabledStyle);

                return theme;
            }

            /// <summary>
            /// Called once per templated control; the owner argument is not used because every
            /// value flows in through template bindings instead.
            /// </summary>
            private static Control BuildTemplate(TemplatedControl owner, INameScope scope)
            {
                var border = new Border();
                BindToTemplatedParent(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                BindToTemplatedParent(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                BindToTemplatedParent(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                BindToTemplatedParent(border, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);

                var scrollViewer = new ScrollViewer();
                border.Child = scrollViewer;
                BindToTemplatedParent(scrollViewer, ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollViewer.HorizontalScrollBarVisibilityProperty);
                BindToTemplatedParent(scrollViewer, ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollViewer.VerticalScrollBarVisibilityProperty);
                BindToTemplatedParent(scrollViewer, ScrollViewer.IsScrollChainingEnabledProperty, ScrollViewer.IsScrollChainingEnabledProperty);
                BindToTemplatedParent(scrollViewer, ScrollViewer.AllowAutoHideProperty, ScrollViewer.AllowAutoHideProperty);
                BindToTemplatedParent(scrollViewer, ScrollViewer.BringIntoViewOnFocusChangeProperty, ScrollViewer.BringIntoViewOnFocusChangeProperty);

                var itemsPresenter = new ItemsPresenter();
                scrollViewer.Content = itemsPresenter;
                itemsPresenter.Name = "PART_ItemsPresenter";
                // Registering the presenter in the template name scope lets lookups of this name,
                // made when the template is applied, find it.
                scope.Register("PART_ItemsPresenter", itemsPresenter);
                BindToTemplatedParent(itemsPresenter, ItemsPresenter.ItemsPanelProperty, ItemsControl.ItemsPanelProperty);
                // The control's Padding becomes the presenter's Margin inside the ScrollViewer, so
                // the padding scrolls along with the items rather than staying fixed at the edge.
                BindToTemplatedParent(itemsPresenter, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);

                return border;
            }

            /// <summary>
            /// TemplateBinding resolves against the target's templated parent, so these bindings
            /// only take effect once the template has been applied to a tree view.
            /// </summary>
            private static void BindToTemplatedParent(AvaloniaObject target, AvaloniaProperty targetProperty, AvaloniaProperty sourceProperty)
            {
                AvaloniaObjectExtensions.Bind(target, targetProperty, new TemplateBinding(sourceProperty).ProvideValue(), null);
            }
        }

        // Themes/TreeView.axaml: indent of nested tree levels
        private static class TreeViewIndentConverter
        {
            /// <summary>
            /// MarginMultiplierConverter multiplies the indent by the integer it is given and, with
            /// Left set, returns that as a left-only Thickness; a node at level 3 gets
            /// Thickness(48, 0, 0, 0).
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                return new MarginMultiplierConverter
                {
                    Indent = 16,
                    Left = true
                };
            }
        }

        // Themes/TreeView.axaml: control theme of the expand/collapse toggle
        private static class TreeViewExpanderTheme
        {
            /// <summary>
            /// The checked style replaces the template's right-pointing chevron (0,0 to 4,4 to 0,8)
            /// with a downward one (0,0 to 4,4 to 8,0), so an expanded node points down.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var theme = new ControlTheme(typeof(ToggleButton));
                theme.Setters.Add(new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate(BuildTemplate)));

                var checkedStyle = new Style(x => x.Nesting().Class(":checked").Template().OfType(typeof(Path)));
                checkedStyle.Setters.Add(new Setter(Path.DataProperty, Geometry.Parse("M0,0 L4,4 L8,0")));
                theme.Children.Add(checkedStyle);

                var disabledStyle = new Style(x => x.Nesting().Class(":disabled").Template().OfType(typeof(Path)));
                disabledStyle.Setters.Add(new Setter(Shape.StrokeProperty, new DynamicResourceExtension("Control.Disabled.Foreground")));
                theme.Children.Add(disabledStyle);

                return theme;
            }

            /// <summary>
            /// Values are set at Template priority so the nested checked and disabled styles, which
            /// apply at a higher priority, can override them.
            /// </summary>
            private static Control BuildTemplate(TemplatedControl owner, INameScope scope)
            {
                var border = new Border();
                // An alpha of zero makes the brush fully transparent, but unlike a null background
                // it still takes part in hit testing, so clicks on the empty area around the thin
                // chevron still toggle the button.
                border.SetValue(Border.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFFu), BindingPriority.Template);

                var path = new Path();
                border.Child = path;
                path.SetValue(Path.DataProperty, Geometry.Parse("M0,0 L4,4 L0,8"), BindingPriority.Template);
                // The stroke follows the resource, so a theme change updates it; the disabled
                // style overrides it while the button is disabled.
                path.Bind(Shape.StrokeProperty, path.GetResourceObservable("TreeView.Foreground"), BindingPriority.Template);
                path.SetValue(Shape.StrokeThicknessProperty, 1d, BindingPriority.Template);
                path.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                path.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);

                return border;
            }
        }
    }
}
