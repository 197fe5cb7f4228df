/*
 * Builds a control template's visual tree inside a resource dictionary loaded from the ListView
 * theme resource. The root is a Border whose visuals follow the templated control. It holds a
 * two-row Grid with a ListViewHeader on top and, below it, a ScrollViewer wrapping an
 * ItemsPresenter. Build ties a context to the theme URI, registers each named part in that
 * context's name scope so it can be looked up by name, and returns the Border. Every element calls
 * BeginInit before it is configured and EndInit after its children, closing in reverse nesting
 * order.
 */
namespace CompiledAvaloniaXaml
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    public partial class XamlLoader
    {
        private partial class XamlClosure_346
        {
            private class XamlClosure_347
            {
                /// <summary>
                /// Returns a new tree on each call, so every control using the template gets its
                /// own Border, Grid, header, ScrollViewer and presenter.
                /// </summary>
                public static object Build(global::System.IServiceProvider provider)
                {
                    var context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(provider, new object[]{XamlLoader.NamespaceInfoListView.Singleton}, @"avares://FastReport.Forms.Avalonia/Themes/ListView.axaml");
                    // With a null provider, or one without a root-object service, RootObject stays
                    // unset and the tree is still built.
                    if (provider != null)
                    {
                        var service = provider.GetService(typeof(Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (service != null)
                        {
                            var rootService = ((Avalonia.Markup.Xaml.IRootObjectProvider)service).RootObject;
                            // The cast throws InvalidCastException if the reported root is not a
                            // ResourceDictionary.
                            context.RootObject = (Avalonia.Controls.ResourceDictionary)rootService;
                        }
                    }
                    var border = new Avalonia.Controls.Border();
                    // IntermediateRoot is set before any child is created, so everything built
                    // below is under this Border.
                    context.IntermediateRoot = border;
                    border.BeginInit();
                    border.Name = "border";
                    context.AvaloniaNameScope.Register("border", border);
                    // These four TemplateBindings copy Background, BorderBrush, BorderThickness
                    // and CornerRadius from the templated control onto the Border.
                    Avalonia.AvaloniaObjectExtensions.Bind(border, Avalonia.Controls.Border.BackgroundProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(border, Avalonia.Controls.Border.BorderBrushProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(border, Avalonia.Controls.Border.BorderThicknessProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(border, Avalonia.Controls.Border.CornerRadiusProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue(), (object)null);
                    var grid = new Avalonia.Controls.Grid();
                    grid.BeginInit();
                    // The Grid is attached to the Border before its rows and children are
                    // configured.
                    border.Child = grid;
                    var rowDefinitions = new Avalonia.Controls.RowDefinitions();
                    rowDefinitions.Capacity = 2;
                    // Row 0 is Auto and sizes to the header; row 1 is Star and takes what remains.
                    // For example, a 300-high grid with a 24-high header leaves 276 for the scroll
                    // area.
                    rowDefinitions.Add(new Avalonia.Controls.RowDefinition(new Avalonia.Controls.GridLength(0, Avalonia.Controls.GridUnitType.Auto)));
                    rowDefinitions.Add(new Avalonia.Controls.RowDefinition(new Avalonia.Controls.GridLength(1, Avalonia.Controls.GridUnitType.Star)));
                    grid.RowDefinitions = rowDefinitions;
                    var header = new CustomControls.ListViewHeader();
                    header.BeginInit();
                    // The header sets no Grid.Row, so it stays in row 0.
                    grid.Children.Add(header);
                    header.Name = "PART_Header";
                    context.AvaloniaNameScope.Register("PART_Header", header);
                    // The header's visibility follows the control's IsHeaderVisible. When hidden,
                    // the Auto row collapses and the scroll area fills the grid.
                    Avalonia.AvaloniaObjectExtensions.Bind(header, Avalonia.Visual.IsVisibleProperty, new Avalonia.Data.TemplateBinding(CustomControls.ListView.IsHeaderVisibleProperty).ProvideValue(), (object)null);
                    header.EndInit();
                    var viewer = new Avalonia.Controls.ScrollViewer();
                    viewer.BeginInit();
                    grid.Children.Add(viewer);
                    viewer.Name = "PART_ScrollViewer";
                    context.AvaloniaNameScope.Register("PART_ScrollViewer", viewer);
                    // Places the ScrollViewer in the Star row below the header, at Template
                    // binding priority.
                    viewer.SetValue<int>(Avalonia.Controls.Grid.RowProperty, 1, Avalonia.Data.BindingPriority.Template);
                    // The snap-point, scroll-bar visibility, chaining, inertia, auto-hide and
                    // focus-scrolling settings are each forwarded from the same-named property on
                    // the templated control.
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.VerticalSnapPointsTypeProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.VerticalSnapPointsTypeProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.HorizontalSnapPointsTypeProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.HorizontalSnapPointsTypeProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.IsScrollChainingEnabledProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.IsScrollChainingEnabledProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.IsScrollInertiaEnabledProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.IsScrollInertiaEnabledProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.AllowAutoHideProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.AllowAutoHideProperty).ProvideValue(), (object)null);
                    Avalonia.AvaloniaObjectExtensions.Bind(viewer, Avalonia.Controls.ScrollViewer.BringIntoViewOnFocusChangeProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.BringIntoViewOnFocusChangeProperty).ProvideValue(), (object)null);
                    var presenter = new Avalonia.Controls.Presenters.ItemsPresenter();
                    presenter.BeginInit();
                    // The presenter is the ScrollViewer's content, so the items scroll while the
                    // header stays fixed.
                    viewer.Content = presenter;
                    presenter.Name = "PART_ItemsPresenter";
                    context.AvaloniaNameScope.Register("PART_ItemsPresenter", presenter);
                    // The presenter takes its panel from the control's ItemsPanel property.
                    Avalonia.AvaloniaObjectExtensions.Bind(presenter, Avalonia.Controls.Presenters.ItemsPresenter.ItemsPanelProperty, new Avalonia.Data.TemplateBinding(Avalonia.Controls.ItemsControl.ItemsPanelProperty).ProvideValue(), (object)null);
                    // EndInit runs innermost first: presenter, viewer, grid, then border.
                    presenter.EndInit();
                    viewer.EndInit();
                    grid.EndInit();
                    border.EndInit();
                    // The Border is returned as the template root.
                    return border;
                }
            }
        }
    }
}
