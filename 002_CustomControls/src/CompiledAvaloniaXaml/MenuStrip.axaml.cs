/*
 * Builds two control themes in code, one for MenuItem and one for Menu. Each Build call returns a
 * new ControlTheme whose Template content is wrapped in a deferred factory, which captures the
 * same service provider. That factory runs the nested Build each time the template is applied. The
 * nested Build takes the INameScope from that provider and registers every template part under the
 * same string it is named with, and the theme's nested styles reach those parts through the same
 * names. Renaming a part on one side without the other makes those styles stop matching.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        private class XamlClosure_366 {
            /// <summary>
            /// Returns a fresh theme on each call. The top-level setters give the MenuItem's base
            /// values, and the nested styles below add values for the :selected and :disabled
            /// pseudo-classes.
            /// </summary>
            public static object Build(IServiceProvider provider)
            {
                var theme = new ControlTheme { TargetType = typeof(MenuItem) };
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFFu)));
                // A dynamic resource is looked up again when the resource changes or the control
                // moves into another resource scope, rather than being fixed when the theme is
                // built.
                theme.Add(new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("TopLevelMenuItem.Foreground")));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(8, 2, 8, 2)));
                // Nothing is built here: XamlClosure_367.Build runs with the captured provider
                // each time the template is applied, so every MenuItem gets its own visual tree.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_367.Build, provider)
                }));

                // Nesting(null) stands for the themed MenuItem itself, so this style matches while
                // that item carries the :selected pseudo-class.
                var selectedStyle = new Style { Selector = Selectors.Nesting(null).Class(":selected") };
                var selectedLayoutRootStyle = new Style
                {
                    Selector = Selectors.Nesting(null).Template().OfType(typeof(Border)).Name("PART_LayoutRoot")
                };
                // Sets the inner border's background directly, not the MenuItem's own Background
                // property.
                selectedLayoutRootStyle.Add(new Setter(Border.BackgroundProperty, new DynamicResourceExtension("MenuItem.Highlight.Background")));
                selectedStyle.Add(selectedLayoutRootStyle);
                var selectedHeaderStyle = new Style
                {
                    Selector = Selectors.Nesting(null).Template().OfType(typeof(ContentPresenter)).Name("PART_HeaderPresenter")
                };
                selectedHeaderStyle.Add(new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("Menu.Foreground")));
                selectedStyle.Add(selectedHeaderStyle);
                theme.Add(selectedStyle);

                // Only the header's foreground changes while the item is disabled; the background
                // setters are left as they are.
                var disabledStyle = new Style { Selector = Selectors.Nesting(null).Class(":disabled") };
                var disabledHeaderStyle = new Style
                {
                    Selector = Selectors.Nesting(null).Template().OfType(typeof(ContentPresenter)).Name("PART_HeaderPresenter")
                };
                disabledHeaderStyle.Add(new Setter(ContentPresenter.ForegroundProperty, new DynamicResourceExtension("TopLevelMenuItem.Disabled.Foreground")));
                disabledStyle.Add(disabledHeaderStyle);
                theme.Add(disabledStyle);

                return theme;
            }

            private class XamlClosure_367 {
                public static object Build(IServiceProvider provider)
                {
                    // Comes from the provider captured by the deferred factory, so every part
                    // registered below lands in the name scope of the templated item.
                    var nameScope = (INameScope)provider.GetService(typeof(INameScope));

                    var layoutRoot = new Border { Name = "PART_LayoutRoot" };
                    nameScope.Register("PART_LayoutRoot", layoutRoot);
                    // These four template bindings pass the MenuItem's Background, BorderBrush,
                    // BorderThickness and CornerRadius to the outer border. That is how the
                    // theme's Background setter reaches what is drawn.
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty));
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty));
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty));
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.CornerRadiusProperty, new TemplateBinding(TemplatedControl.CornerRadiusProperty));

                    var panel = new Panel();
                    layoutRoot.Child = panel;

                    var headerPresenter = new ContentPresenter();
                    panel.Children.Add(headerPresenter);
                    headerPresenter.Name = "PART_HeaderPresenter";
                    nameScope.Register("PART_HeaderPresenter", headerPresenter);
                    // The header shows the item's Header, and any HeaderTemplate is passed through
                    // as the content template.
                    AvaloniaObjectExtensions.Bind(headerPresenter, ContentPresenter.ContentProperty, new TemplateBinding(HeaderedSelectingItemsControl.HeaderProperty), null);
                    AvaloniaObjectExtensions.Bind(headerPresenter, ContentPresenter.ContentTemplateProperty, new TemplateBinding(HeaderedSelectingItemsControl.HeaderTemplateProperty));
                    headerPresenter.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    headerPresenter.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
                    // Lets a letter marked with an underscore in a text header act as an access
                    // key.
                    headerPresenter.SetValue(ContentPresenter.RecognizesAccessKeyProperty, true, BindingPriority.Template);
                    // The item's Padding becomes the header's margin. With the theme's (8, 2, 8,
                    // 2), the header gets 8 on the left and right and 2 on the top and bottom.
                    AvaloniaObjectExtensions.Bind(headerPresenter, Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty));

                    var popup = new Popup();
                    panel.Children.Add(popup);
                    popup.Name = "PART_Popup";
                    nameScope.Register("PART_Popup", popup);
                    popup.SetValue(Popup.WindowManagerAddShadowHintProperty, false, BindingPriority.Template);
                    // A Self source with the path TemplatedParent.Bounds.Width ties the popup's
                    // minimum width to the item's laid-out width. The drop-down is therefore never
                    // narrower than its header, and it follows the item when the item resizes.
                    AvaloniaObjectExtensions.Bind(popup, Layoutable.MinWidthProperty, new Binding("TemplatedParent.Bounds.Width")
                    {
                        RelativeSource = new RelativeSource(RelativeSourceMode.Self),
                        Priority = BindingPriority.Template
                    });
                    popup.SetValue(Popup.IsLightDismissEnabledProperty, true, BindingPriority.Template);
                    // Two-way, so setting IsSubMenuOpen opens the popup. When a light dismiss
                    // closes the popup, false is written back, keeping both values in step.
                    AvaloniaObjectExtensions.Bind(popup, Popup.IsOpenProperty, new TemplateBinding(MenuItem.IsSubMenuOpenProperty) { Mode = BindingMode.TwoWay });
                    // Places the popup below the item with their left edges aligned.
                    popup.SetValue(Popup.PlacementProperty, PlacementMode.BottomEdgeAlignedLeft, BindingPriority.Template);
                    // A binding with no path yields the nearest Menu ancestor in the logical tree.
                    // Pointer input over that Menu passes through the light-dismiss overlay while
                    // this popup is open.
                    AvaloniaObjectExtensions.Bind(popup, Popup.OverlayInputPassThroughElementProperty, new Binding
                    {
                        RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
                        {
                            AncestorType = typeof(Menu),
                            Tree = TreeType.Logical
                        },
                        Priority = BindingPriority.Template
                    });

                    var popupBorder = new Border();
                    popup.Child = popupBorder;
                    // The resource is looked up from this border's own place in the tree and
                    // updates if the resource changes.
                    popupBorder.Bind(Border.BackgroundProperty, popupBorder.GetResourceObservable("Menu.Background"), BindingPriority.Template);
                    popupBorder.Bind(Border.BorderBrushProperty, popupBorder.GetResourceObservable("Menu.Border"), BindingPriority.Template);
                    popupBorder.SetValue(Border.BorderThicknessProperty, new Thickness(1, 1, 1, 1), BindingPriority.Template);
                    popupBorder.SetValue(Border.CornerRadiusProperty, new CornerRadius(2, 2, 2, 2), BindingPriority.Template);
                    popupBorder.SetValue(Border.BoxShadowProperty, BoxShadows.Parse("4 4 10 #20000000"), BindingPriority.Template);
                    popupBorder.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 4, 4), BindingPriority.Template);
                    popupBorder.SetValue(Decorator.PaddingProperty, new Thickness(2, 2, 2, 2), BindingPriority.Template);
                    popupBorder.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);

                    var itemsPresenter = new ItemsPresenter();
                    popupBorder.Child = itemsPresenter;
                    itemsPresenter.Name = "PART_ItemsPresenter";
                    nameScope.Register("PART_ItemsPresenter", itemsPresenter);
                    // The items panel comes from the item's ItemsPanel property.
                    AvaloniaObjectExtensions.Bind(itemsPresenter, ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty));
                    // Makes this presenter a shared-size scope, so Grid columns with the same
                    // SharedSizeGroup inside the child items share one width across this popup.
                    itemsPresenter.SetValue(Grid.IsSharedSizeScopeProperty, true, BindingPriority.Template);

                    // The outer border is the template's root.
                    return layoutRoot;
                }
            }
        }

        private partial class XamlClosure_369 {
            /// <summary>
            /// Builds the Menu theme with the same deferred pattern as above, with the template
            /// content coming from XamlClosure_370.Build.
            /// </summary>
            public static object Build(IServiceProvider provider)
            {
                var theme = new ControlTheme { TargetType = typeof(Menu) };
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(0x00FFFFFFu)));
                // A static resource is resolved once, here, through the provider, so later changes
                // to that resource do not reach menus already themed. The value becomes the theme
                // for each item container the Menu generates.
                theme.Add(new Setter(ItemsControl.ItemContainerThemeProperty, new StaticResourceExtension("TopLevelMenuItem").ProvideValue(provider)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_370.Build, provider)
                }));
                return theme;
            }
        }
    }
}
