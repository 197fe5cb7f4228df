/*
 * Builds, in code, the visual template of a grid-like control and the control theme for its column
 * header cells. Each of the two Build methods creates a context tied to the resource dictionary
 * that is loading. Elements are created and filled, then linked into a parent stack and a name
 * scope held by that context. Every BeginInit is matched by an EndInit and every PushParent by a
 * PopParent. Resource-based values must be resolved while the context names the property they
 * target.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using CustomControls;

namespace CompiledAvaloniaXaml {
    
    public partial class XamlLoader {
        
        private partial class XamlClosure_322 {
            
            /// <summary>
            /// Holds the factory for the grid control's template tree; Build returns a newly
            /// created tree of elements on every call.
            /// </summary>
            private class XamlClosure_323 {
                
                public static object Build(IServiceProvider provider) {
                    // The context carries namespace info and a base URI; resource lookups and name
                    // registrations below all go through it.
                    var context = new XamlIlContext.Context<ResourceDictionary>(provider, new object[] { XamlLoader.NamespaceInfoGridView.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/GridView.axaml");
                    // With a null provider, or one lacking a root object provider, RootObject
                    // stays unset and the tree is still built.
                    if (provider != null) {
                        var rootProvider = provider.GetService(typeof(IRootObjectProvider));
                        if (rootProvider != null) {
                            context.RootObject = (ResourceDictionary)((IRootObjectProvider)rootProvider).RootObject;
                        }
                    }

                    // Links a template element's property to the same-named property of the
                    // control that owns the template, so setting that property on the control
                    // restyles the element.
                    IBinding TemplateBindingTo(AvaloniaProperty property) {
                        return new TemplateBinding(property).ProvideValue();
                    }

                    // The target property is set only for the ProvideValue call and then cleared,
                    // so a later lookup never sees a stale target.
                    IBinding DynamicResource(string resourceKey, AvaloniaProperty targetProperty) {
                        context.ProvideTargetProperty = targetProperty;
                        var binding = new DynamicResourceExtension(resourceKey).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        return binding;
                    }

                    // The outer Border becomes the intermediate root before any child exists, so
                    // the parent stack starts from it.
                    context.IntermediateRoot = new Border();
                    var root = (Border)context.IntermediateRoot;
                    root.BeginInit();
                    context.PushParent(root);
                    AvaloniaObjectExtensions.Bind(root, Border.BorderBrushProperty, TemplateBindingTo(TemplatedControl.BorderBrushProperty));
                    AvaloniaObjectExtensions.Bind(root, Border.BorderThicknessProperty, TemplateBindingTo(TemplatedControl.BorderThicknessProperty));
                    AvaloniaObjectExtensions.Bind(root, Border.BackgroundProperty, TemplateBindingTo(TemplatedControl.BackgroundProperty));
                    AvaloniaObjectExtensions.Bind(root, Border.CornerRadiusProperty, TemplateBindingTo(TemplatedControl.CornerRadiusProperty));

                    var grid = new Grid();
                    grid.BeginInit();
                    root.Child = grid;
                    context.PushParent(grid);
                    // Row 0 is Auto and sizes to the header, and row 1 is Star and takes the
                    // remaining height for the cells; Capacity 2 matches the two rows added.
                    var rowDefinitions = new RowDefinitions();
                    rowDefinitions.Capacity = 2;
                    rowDefinitions.Add(new RowDefinition(new GridLength(0, GridUnitType.Auto)));
                    rowDefinitions.Add(new RowDefinition(new GridLength(1, GridUnitType.Star)));
                    grid.RowDefinitions = rowDefinitions;

                    // With no Grid.Row set, the header border stays in the default row 0.
                    var headerBorder = new Border();
                    headerBorder.BeginInit();
                    grid.Children.Add(headerBorder);
                    context.PushParent(headerBorder);
                    AvaloniaObjectExtensions.Bind(headerBorder, Border.BackgroundProperty, DynamicResource("ColumnHeader.Background", Border.BackgroundProperty));
                    AvaloniaObjectExtensions.Bind(headerBorder, Border.BorderBrushProperty, DynamicResource("ColumnHeader.Border", Border.BorderBrushProperty));
                    // Draws a 1-unit line along the bottom edge only, separating header from
                    // cells; Template priority keeps ordinary style setters from replacing it.
                    headerBorder.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 0, 1), BindingPriority.Template);
                    // When the control's ColumnHeaderVisible is false, the whole header row
                    // collapses to zero height because its row is Auto.
                    AvaloniaObjectExtensions.Bind(headerBorder, Visual.IsVisibleProperty, TemplateBindingTo(GridView.ColumnHeaderVisibleProperty));

                    var columnHeader = new ColumnHeaderPresenter();
                    columnHeader.BeginInit();
                    headerBorder.Child = columnHeader;
                    // The PART_ names are registered in the template's name scope, where lookups
                    // by these exact strings find the parts.
                    columnHeader.Name = "PART_ColumnHeader";
                    context.AvaloniaNameScope.Register("PART_ColumnHeader", columnHeader);
                    columnHeader.EndInit();
                    // This pop balances the push of headerBorder; the column header itself was
                    // never pushed.
                    context.PopParent();
                    headerBorder.EndInit();

                    var scrollViewer = new ScrollViewer();
                    scrollViewer.BeginInit();
                    grid.Children.Add(scrollViewer);
                    scrollViewer.Name = "PART_ScrollViewer";
                    context.AvaloniaNameScope.Register("PART_ScrollViewer", scrollViewer);
                    // Placing the ScrollViewer in star row 1 keeps the header outside it, so
                    // vertical scrolling moves only the cells.
                    scrollViewer.SetValue(Grid.RowProperty, 1, BindingPriority.Template);
                    // Auto shows the horizontal bar only when the cells are wider than the
                    // viewport.
                    scrollViewer.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto, BindingPriority.Template);

                    var cellsPresenter = new CellsPresenter();
                    cellsPresenter.BeginInit();
                    scrollViewer.Content = cellsPresenter;
                    cellsPresenter.Name = "PART_CellsPresenter";
                    context.AvaloniaNameScope.Register("PART_CellsPresenter", cellsPresenter);
                    cellsPresenter.EndInit();
                    scrollViewer.EndInit();

                    // Two pops remain because neither the ScrollViewer nor the cells presenter was
                    // pushed; this one removes the grid, the next removes the root.
                    context.PopParent();
                    grid.EndInit();
                    context.PopParent();
                    root.EndInit();
                    return root;
                }
            }
        }
        
        private partial class XamlClosure_324 {
            
            /// <summary>
            /// Returns a ControlTheme for ColumnHeaderContainer that sets colors, borders, padding,
            /// a deferred template and per-state overrides.
            /// </summary>
            public static object Build(IServiceProvider provider) {
                var context = new XamlIlContext.Context<ResourceDictionary>(provider, new object[] { XamlLoader.NamespaceInfoGridView.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/GridView.axaml");
                if (provider != null) {
                    var rootProvider = provider.GetService(typeof(IRootObjectProvider));
                    if (rootProvider != null) {
                        context.RootObject = (ResourceDictionary)((IRootObjectProvider)rootProvider).RootObject;
                    }
                }

                // Pushes the setter and points the target at Setter.Value while resolving, so the
                // dynamic resource yields a value suited to a setter; the state is restored before
                // returning.
                Setter DynamicResourceSetter(AvaloniaProperty property, string resourceKey) {
                    var setter = new Setter();
                    context.PushParent(setter);
                    setter.Property = property;
                    context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                    setter.Value = new DynamicResourceExtension(resourceKey).ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    context.PopParent();
                    return setter;
                }

                // StateStyle(":pressed", "Pressed") yields a "^:pressed" style whose nested rules
                // set the template Border named border from "ColumnHeader.Pressed.Background" and
                // "ColumnHeader.Pressed.Border", and set ContentPresenter foreground from
                // "ColumnHeader.Pressed.Foreground".
                Style StateStyle(string pseudoClass, string state) {
                    var stateStyle = new Style();
                    context.PushParent(stateStyle);
                    // A nesting selector with no parent stands for the themed control itself, so
                    // the style applies only while it has the given pseudo-class.
                    stateStyle.Selector = Selectors.Class(Selectors.Nesting(null), pseudoClass);

                    var borderStyle = new Style();
                    context.PushParent(borderStyle);
                    // Matches only a Border named border inside the control's template, not
                    // borders elsewhere in the tree.
                    borderStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Border)), "border");
                    borderStyle.Add(DynamicResourceSetter(Border.BackgroundProperty, "ColumnHeader." + state + ".Background"));
                    borderStyle.Add(DynamicResourceSetter(Border.BorderBrushProperty, "ColumnHeader." + state + ".Border"));
                    context.PopParent();
                    stateStyle.Add(borderStyle);

                    var presenterStyle = new Style();
                    context.PushParent(presenterStyle);
                    presenterStyle.Selector = Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(ContentPresenter));
                    presenterStyle.Add(DynamicResourceSetter(TextBlock.ForegroundProperty, "ColumnHeader." + state + ".Foreground"));
                    context.PopParent();
                    stateStyle.Add(presenterStyle);

                    context.PopParent();
                    return stateStyle;
                }

                var theme = new ControlTheme();
                context.PushParent(theme);
                theme.TargetType = typeof(ColumnHeaderContainer);
                theme.Add(DynamicResourceSetter(TemplatedControl.ForegroundProperty, "ColumnHeader.Foreground"));
                // Alpha 0 with white channels gives a fully transparent background, so whatever is
                // behind the header shows through until a state style sets a color.
                theme.Add(new Setter {
                    Property = TemplatedControl.BackgroundProperty,
                    Value = new ImmutableSolidColorBrush(new Color(0, 255, 255, 255))
                });
                theme.Add(DynamicResourceSetter(TemplatedControl.BorderBrushProperty, "ColumnHeader.Border"));
                // Only the right edge gets a 1-unit line, drawing a divider between neighboring
                // header cells without doubling lines.
                theme.Add(new Setter {
                    Property = TemplatedControl.BorderThicknessProperty,
                    Value = new Thickness(0, 0, 1, 0)
                });
                // Content sits 2 units from the left edge and 4 from the right, with no vertical
                // padding.
                theme.Add(new Setter {
                    Property = TemplatedControl.PaddingProperty,
                    Value = new Thickness(2, 0, 4, 0)
                });
                // The template body is not built here; XamlClosure_325.Build runs later, each time
                // the template is instantiated, and reuses this context.
                theme.Add(new Setter {
                    Property = TemplatedControl.TemplateProperty,
                    Value = new ControlTemplate {
                        Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_325.Build, context)
                    }
                });
                // When several states hold at once, the style added later wins, so pressed
                // overrides pointer-over and disabled overrides both.
                theme.Add(StateStyle(":pointerover", "PointerOver"));
                theme.Add(StateStyle(":pressed", "Pressed"));
                theme.Add(StateStyle(":disabled", "Disabled"));
                // This pop balances the push of the theme, leaving the parent stack as it was
                // before this Build.
                context.PopParent();
                return theme;
            }
        }
    }
}
