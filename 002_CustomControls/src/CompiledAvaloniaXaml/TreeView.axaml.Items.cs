using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class XamlClosure_409 {
            /// <summary>
            /// Theme for TreeViewItem. IsSelected and IsExpanded are bound two-way to the data item
            /// through change-notification accessors, so the data must raise PropertyChanged for
            /// the view to follow it.
            /// </summary>
            public static object Build(IServiceProvider prov) {
                var theme = new ControlTheme(typeof(TreeViewItem));

                theme.Setters.Add(new Setter(TreeViewItem.IsSelectedProperty,
                    new CompiledBindingExtension(new CompiledBindingPathBuilder()
                        .Property(XamlIlHelpers.IsSelectedPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build()) {
                        Mode = BindingMode.TwoWay
                    }));

                theme.Setters.Add(new Setter(TreeViewItem.IsExpandedProperty,
                    new CompiledBindingExtension(new CompiledBindingPathBuilder()
                        .Property(XamlIlHelpers.IsExpandedPropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build()) {
                        Mode = BindingMode.TwoWay
                    }));

                theme.Setters.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
                // A null adorner means no focus adorner is drawn around items.
                theme.Setters.Add(new Setter(Control.FocusAdornerProperty, null));
                theme.Setters.Add(new Setter(Visual.ClipToBoundsProperty, false));

                // The template creates a new tree for each item and captures the provider passed
                // to this Build.
                theme.Setters.Add(new Setter(TemplatedControl.TemplateProperty,
                    new FuncControlTemplate<TreeViewItem>((item, scope) => XamlClosure_410.Build(prov, scope))));

                // Items with :empty hide their chevron. IsVisible false hides it while the fixed
                // 12 px column keeps headers aligned with items that have children.
                var emptyChevronStyle = new Style {
                    Selector = Selectors.Name(
                        Selectors.OfType(
                            Selectors.Template(Selectors.Class(Selectors.Nesting(null), ":empty")),
                            typeof(ToggleButton)),
                        "PART_ExpandCollapseChevron")
                };
                emptyChevronStyle.Setters.Add(new Setter(Visual.IsVisibleProperty, false));
                theme.Children.Add(emptyChevronStyle);

                return theme;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            private class XamlClosure_410 {
                public static Control Build(IServiceProvider prov, INameScope scope) {
                    var root = new StackPanel();

                    // Column 0 is a fixed 12 px for the chevron; column 1 sizes to the header.
                    var header = new Grid {
                        Name = "PART_Header",
                        ColumnDefinitions = new ColumnDefinitions {
                            new ColumnDefinition(new GridLength(12, GridUnitType.Pixel)),
                            new ColumnDefinition(new GridLength(0, GridUnitType.Auto))
                        }
                    };
                    root.Children.Add(header);
                    scope.Register("PART_Header", header);

                    // The header's left indent comes from the item's Level through a converter,
                    // one way only.
                    var marginBinding = new TemplateBinding(TreeViewItem.LevelProperty) {
                        Mode = BindingMode.OneWay
                    };
                    // The converter is resolved once per template build; the cast throws if the
                    // resource is not an IValueConverter.
                    marginBinding.Converter = (IValueConverter)new StaticResourceExtension("TreeViewItemLeftMarginConverter").ProvideValue(prov);
                    header.Bind(Layoutable.MarginProperty, marginBinding.ProvideValue(), null);

                    var chevron = new ToggleButton {
                        Name = "PART_ExpandCollapseChevron"
                    };
                    header.Children.Add(chevron);
                    scope.Register("PART_ExpandCollapseChevron", chevron);

                    var chevronTheme = new StaticResourceExtension("TreeView.ExpandCollapseChevron").ProvideValue(prov);
                    // The theme resource may be a binding or a ControlTheme. Null is set as no
                    // theme, and any other type throws InvalidCastException.
                    if (chevronTheme is IBinding chevronThemeBinding)
                        chevron.Bind(StyledElement.ThemeProperty, chevronThemeBinding, null);
                    else
                        chevron.SetValue(StyledElement.ThemeProperty, (ControlTheme)chevronTheme, BindingPriority.Template);
                    // The chevron is not focusable, so keyboard focus stays on the TreeViewItem
                    // itself.
                    chevron.SetValue(InputElement.FocusableProperty, false, BindingPriority.Template);
                    // Toggling the chevron expands or collapses the item, and setting IsExpanded
                    // elsewhere updates the chevron.
                    chevron.Bind(ToggleButton.IsCheckedProperty, new TemplateBinding(TreeViewItem.IsExpandedProperty) {
                        Mode = BindingMode.TwoWay
                    }.ProvideValue(), null);

                    var headerPresenter = new ContentPresenter {
                        Name = "PART_HeaderPresenter"
                    };
                    header.Children.Add(headerPresenter);
                    scope.Register("PART_HeaderPresenter", headerPresenter);
                    headerPresenter.SetValue(Grid.ColumnProperty, 1, BindingPriority.Template);
                    headerPresenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(HeaderedItemsControl.HeaderProperty).ProvideValue(), null);
                    headerPresenter.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(HeaderedItemsControl.HeaderTemplateProperty).ProvideValue(), null);
                    headerPresenter.Bind(Layoutable.HorizontalAlignmentProperty, new TemplateBinding(Layoutable.HorizontalAlignmentProperty).ProvideValue(), null);
                    headerPresenter.Bind(Layoutable.VerticalAlignmentProperty, new TemplateBinding(Layoutable.VerticalAlignmentProperty).ProvideValue(), null);
                    // The item's Padding becomes the header's margin.
                    headerPresenter.Bind(Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue(), null);

                    var itemsPresenter = new ItemsPresenter {
                        Name = "PART_ItemsPresenter"
                    };
                    root.Children.Add(itemsPresenter);
                    scope.Register("PART_ItemsPresenter", itemsPresenter);
                    // Child items are shown only while the item is expanded.
                    itemsPresenter.Bind(Visual.IsVisibleProperty, new TemplateBinding(TreeViewItem.IsExpandedProperty).ProvideValue(), null);
                    itemsPresenter.Bind(ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty).ProvideValue(), null);

                    return root;
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private partial class XamlClosure_412 {
            public static object Build(IServiceProvider prov) {
                // Data template for TreeNode items: children come from a node property through
                // change notification, and the content is built lazily for each node.
                var template = new TreeDataTemplate {
                    DataType = typeof(System.Windows.Forms.TreeNode)
                };
                template.ItemsSource = new CompiledBindingExtension(new CompiledBindingPathBuilder()
                    .Property(XamlIlHelpers.TreeNodeItemsSourcePropertyInfo(), PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                    .Build());
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_413.Build, prov);
                return template;
            }
        }
    }
}
