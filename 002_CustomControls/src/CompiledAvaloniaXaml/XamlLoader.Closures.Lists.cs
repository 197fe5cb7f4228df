/*
 * Builds the check-box, combo-box item and list-box themes and templates in code. Each one is a
 * static Build(IServiceProvider) or a helper that returns a ControlTheme or a control tree.
 * Template builders read the INameScope from the provider, create named parts with Part, and tie
 * part properties to the templated control with Tb template bindings. State styles added through
 * PartStyle then reach those parts by name. ItemTheme is shared by the plain and owner-drawn item
 * containers of both combo boxes and list boxes, and CompiledThemes.CheckBoxTheme reaches the
 * check-box templates through the internal helpers here.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using CustomControls;

namespace CompiledAvaloniaXaml
{
    // The CheckBox, ComboBox and ListBox themes and templates the theme files reference (closure ids as referenced).
    public partial class XamlLoader
    {
        // CheckBox: the theme is CompiledThemes.CheckBoxTheme.
        private class XamlClosure_35
        {
            /// <summary>
            /// The closure only forwards its provider to CompiledThemes.CheckBoxTheme.Build, so
            /// both routes produce the same theme.
            /// </summary>
            public static object Build(IServiceProvider sp) => CompiledThemes.CheckBoxTheme.Build(sp);
        }

        // The box look: Border#NormalRectangle with Path#CheckGlyph, content beside.
        internal static Control CheckBoxContent(IServiceProvider sp)
        {
            // Part gives each part its Name and registers it in this scope, which is what
            // #NormalRectangle and #CheckGlyph selectors in state styles match.
            var scope = (INameScope)sp.GetService(typeof(INameScope));
            var box = Part(scope, "NormalRectangle", new Border { Width = 14, Height = 14 });
            // Both brushes come from resource observables at Template priority, so they follow
            // changes to the resources while a style trigger on this part can still replace them.
            // Setting Background on the CheckBox itself does not recolour the box.
            box.Bind(Border.BorderBrushProperty, box.GetResourceObservable("Control.Border"), BindingPriority.Template);
            box.Bind(Border.BackgroundProperty, box.GetResourceObservable("Independet.White"), BindingPriority.Template);
            // Thickness and corner radius follow the CheckBox, while the box size stays fixed at
            // 14 by 14.
            Tb(box, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
            Tb(box, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
            var glyph = Part(scope, "CheckGlyph", new Path { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center });
            // White on the checked box; the indeterminate dash takes the indeterminate border colour.
            glyph.Bind(Shape.FillProperty, new MultiBinding
            {
                Priority = BindingPriority.Template,
                Bindings = { new Binding("IsChecked") { RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent) }, box.GetResourceObservable("CheckBox.Indeterminate.Border").ToBinding() },
                Converter = new FuncMultiValueConverter<object, object>(values => values.First() is true ? Brushes.White : values.Last())
            });
            // GlyphBesideContent sets the glyph's opacity to 0 at Template priority, so the fill
            // chosen by the converter above stays invisible until a style raises the opacity. The
            // converter only picks the colour. When IsChecked is true it gives White. When
            // IsChecked is null or false, the value is not true, so it falls to the last value,
            // the CheckBox.Indeterminate.Border brush.
            return GlyphBesideContent(scope, box, glyph);
        }

        // The button look: Border#border around the content.
        internal static Control CheckBoxButtonContent(IServiceProvider sp)
        {
            // This is the button look, with no glyph: only framed content, used through
            // IsButtonTemplate below.
            var scope = (INameScope)sp.GetService(typeof(INameScope));
            var border = Part(scope, "border", new Border());
            // The colours are resource-bound at Template priority rather than template-bound to
            // the CheckBox, so the control's own Background and BorderBrush do not reach this
            // border; only thickness and corners follow the control.
            border.Bind(Border.BackgroundProperty, border.GetResourceObservable("Control.Background"), BindingPriority.Template);
            border.Bind(Border.BorderBrushProperty, border.GetResourceObservable("Control.Border"), BindingPriority.Template);
            Tb(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
            Tb(border, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
            // The margin 6,2 puts 6 on the left and right and 2 on the top and bottom around the
            // centred content.
            var content = Part(scope, "PART_ContentPresenter", new ContentPresenter { Margin = new Thickness(6, 2), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center });
            Tb(content, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
            Tb(content, ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty);
            border.Child = content;
            return border;
        }

        // A list item container: ListItem colours, with the hover, selected and disabled states on Border#border.
        private static ControlTheme ItemTheme(Type targetType, Func<IServiceProvider, object> template, IServiceProvider sp)
        {
            // targetType lets one theme serve ComboBoxItem and ListBoxItem. template is any
            // builder taking a provider, and Template wraps it so that each container gets its own
            // tree and name scope.
            var theme = new ControlTheme(targetType);
            theme.Add(Resource(TemplatedControl.ForegroundProperty, "ListItem.Foreground"));
            theme.Add(Resource(TemplatedControl.BackgroundProperty, "ListItem.Background"));
            theme.Add(Resource(TemplatedControl.BorderBrushProperty, "ListItem.Border"));
            theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
            theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(template, sp)));
            // Each pair is a state selector and a key prefix. For ListItem.Selected, the loop
            // looks up ListItem.Selected.Background and ListItem.Selected.Border for
            // Border#border, and ListItem.Selected.Foreground for the item. Order matters, because
            // a later style wins where several match: selected-while-hovered overrides both single
            // states, and disabled, added last, overrides them all.
            foreach (var (state, prefix) in new[] { (State(":pointerover"), "ListItem.PointerOver"), (State(":selected"), "ListItem.Selected"),
                (Selectors.Class(State(":selected"), ":pointerover"), "ListItem.Selected.PointerOver"), (State(":disabled"), "ListItem.Disabled") })
            {
                // The template's border must be named border, as TemplateBorder names it, or these
                // part styles match nothing.
                theme.Add(PartStyle(state, typeof(Border), "border",
                    Resource(Border.BackgroundProperty, prefix + ".Background"), Resource(Border.BorderBrushProperty, prefix + ".Border")));
                // This style has no template part in its selector, so Foreground is set on the
                // container itself rather than on Border#border.
                theme.Add(new Style { Selector = state, Setters = { Resource(TemplatedControl.ForegroundProperty, prefix + ".Foreground") } });
            }
            return theme;
        }

        // An owner-drawn item container: the drawn item redraws when the container's selection, hover or enabled state changes.
        private static ControlTheme OwnerDrawItemTheme<T>(Type targetType, IServiceProvider sp) where T : OwnerDrawItem, new()
        {
            // The result is an ItemTheme whose template puts a new T inside Border#border in place
            // of a content presenter.
            return ItemTheme(targetType, provider =>
            {
                var scope = (INameScope)provider.GetService(typeof(INameScope));
                var border = TemplateBorder(scope);
                var item = new T();
                // The drawn item sees the container's IsSelected, IsPointerOver and IsEnabled only
                // through these three template bindings onto its *Changed properties. T must
                // derive from OwnerDrawItem and have a parameterless constructor, because the
                // template creates it with new T().
                Tb(item, OwnerDrawItem.IsSelectedChangedProperty, ListBoxItem.IsSelectedProperty);
                Tb(item, OwnerDrawItem.IsMouseOverChangedProperty, InputElement.IsPointerOverProperty);
                Tb(item, OwnerDrawItem.IsEnabledChangedProperty, InputElement.IsEnabledProperty);
                border.Child = item;
                return border;
            }, sp);
        }

        /// <summary>
        /// This is the regular ComboBoxItem theme: the shared item look with a bordered content
        /// presenter.
        /// </summary>
        private class XamlClosure_42
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = ItemTheme(typeof(ComboBoxItem), BorderedContent, sp);
                // Padding is added after ItemTheme returns, so only combo-box items get 3 left and
                // right and 1 top and bottom; ItemTheme sets no padding.
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(3, 1)));
                return theme;
            }
        }

        private class XamlClosure_45
        {
            /// <summary>
            /// This is the owner-drawn ComboBoxItem theme, whose template holds an
            /// OwnerDrawComboBoxItem.
            /// </summary>
            public static object Build(IServiceProvider sp) => OwnerDrawItemTheme<OwnerDrawComboBoxItem>(typeof(ComboBoxItem), sp);
        }

        // ListBox: Border#border > ScrollViewer#PART_ScrollViewer > ItemsPresenter; sets the two item container themes.
        private class XamlClosure_339
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(CustomControls.ListBox));
                // The two container themes are dynamic resources, so the ListBox takes whichever
                // CustomControls.ListBoxItem.Regular and CustomControls.ListBoxItem.OwnerDraw
                // resources resolve where it sits, and follows later changes to them.
                theme.Add(Resource(CustomControls.ListBox.RegularItemContainerThemeProperty, "CustomControls.ListBoxItem.Regular"));
                theme.Add(Resource(CustomControls.ListBox.OwnerDrawItemContainerThemeProperty, "CustomControls.ListBoxItem.OwnerDraw"));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(provider =>
                {
                    var scope = (INameScope)provider.GetService(typeof(INameScope));
                    var border = TemplateBorder(scope);
                    var scrollViewer = Part(scope, "PART_ScrollViewer", new ScrollViewer());
                    // The ListBox's attached ScrollViewer visibility values are template-bound
                    // onto the inner ScrollViewer, so setting them on the ListBox takes effect
                    // here.
                    Tb(scrollViewer, ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollViewer.HorizontalScrollBarVisibilityProperty);
                    Tb(scrollViewer, ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollViewer.VerticalScrollBarVisibilityProperty);
                    // The items presenter's Margin follows the ListBox's Padding, so the padding
                    // lies inside the scrolled area rather than outside the border.
                    scrollViewer.Content = Tb(ItemsPart(scope), Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                    border.Child = scrollViewer;
                    return border;
                }, sp)));
                // While the ListBox is disabled, this style trigger on Border#border replaces its
                // template-bound Background and BorderBrush with the disabled colours.
                theme.Add(PartStyle(State(":disabled"), typeof(Border), "border",
                    Resource(Border.BackgroundProperty, "Control.Disabled.Background"), Resource(Border.BorderBrushProperty, "Control.Disabled.Border")));
                return theme;
            }
        }

        partial class XamlClosure_341
        {
            class XamlClosure_342
            {
                public static object Build(IServiceProvider sp) => BorderedContent(sp);
            }
        }

        private class XamlClosure_344
        {
            /// <summary>
            /// This is the owner-drawn ListBoxItem theme, whose template holds an
            /// OwnerDrawListBoxItem.
            /// </summary>
            public static object Build(IServiceProvider sp) => OwnerDrawItemTheme<OwnerDrawListBoxItem>(typeof(ListBoxItem), sp);
        }
    }

    public partial class CompiledThemes
    {
        partial class CheckBoxTheme
        {
            private static class CheckBoxTemplate
            {
                /// <summary>
                /// CheckBoxContent and CheckBoxButtonContent are internal rather than private
                /// because these CompiledThemes classes call them from outside XamlLoader.
                /// </summary>
                public static object Build(IServiceProvider sp) => XamlLoader.CheckBoxContent(sp);
            }

            private static class IsButtonTemplate
            {
                public static object Build(IServiceProvider sp) => XamlLoader.CheckBoxButtonContent(sp);
            }
        }
    }
}
