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
                public static object Build(global::System.IServiceProvider provider)
                {
                    // Template-building closure: each call creates a fresh Border tree with its
                    // own name scope, so every templated ListView gets its own instances and
                    // nothing is shared between controls.
                    var obj = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(provider, new object[]{XamlLoader.NamespaceInfoListView.Singleton}, @"avares://FastReport.Forms.Avalonia/Themes/ListView.axaml");
                    if (provider != null)
                    {
                        var service = provider.GetService(typeof(Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (service != null)
                        {
                            var rootService = ((Avalonia.Markup.Xaml.IRootObjectProvider)service).RootObject;
                            obj.RootObject = (Avalonia.Controls.ResourceDictionary)rootService;
                        }
                    }
                    var obj1 = new Avalonia.Controls.Border();
                    obj.IntermediateRoot = obj1;
                    obj1.BeginInit();
                    obj1.Name = "border";
                    var name = obj1;
                    obj.AvaloniaNameScope.Register("border", name);
                    var obj2 = obj1;
                    // TemplateBinding reads from the templated parent, so the border's background,
                    // brush, thickness and corner radius follow the ListView's own values and
                    // update when they change.
                    var source = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj2, Avalonia.Controls.Border.BackgroundProperty, source, (object)null);
                    var source1 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj2, Avalonia.Controls.Border.BorderBrushProperty, source1, (object)null);
                    var source2 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj2, Avalonia.Controls.Border.BorderThicknessProperty, source2, (object)null);
                    var source3 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj2, Avalonia.Controls.Border.CornerRadiusProperty, source3, (object)null);
                    var obj3 = obj1;
                    var obj4 = new Avalonia.Controls.Grid();
                    var grid = obj4;
                    obj4.BeginInit();
                    // The grid is attached to the border before its rows and children are set, and
                    // EndInit runs only after all of them are added, innermost first, so each
                    // element finishes initialising with its content already in place.
                    obj3.Child = obj4;
                    var obj5 = grid;
                    var obj6 = grid;
                    var obj7 = grid;
                    // Row 0 is Auto, so it takes exactly the header's height, and becomes zero
                    // when the header is hidden; row 1 is Star and takes all remaining height for
                    // the scroll area. With a 300 px control and a 24 px header, the scroll viewer
                    // gets 276 px less the border thickness.
                    var list1 = new Avalonia.Controls.RowDefinitions();
                    ((Avalonia.Collections.AvaloniaList<Avalonia.Controls.RowDefinition>)list1).Capacity = 2;
                    ((Avalonia.Collections.AvaloniaList<Avalonia.Controls.RowDefinition>)list1).Add(new Avalonia.Controls.RowDefinition(new Avalonia.Controls.GridLength(0, Avalonia.Controls.GridUnitType.Auto)));
                    ((Avalonia.Collections.AvaloniaList<Avalonia.Controls.RowDefinition>)list1).Add(new Avalonia.Controls.RowDefinition(new Avalonia.Controls.GridLength(1, Avalonia.Controls.GridUnitType.Star)));
                    obj7.RowDefinitions = list1;
                    var children = obj6.Children;
                    // The header takes no Grid.Row and so stays in row 0 by default.
                    var obj8 = new CustomControls.ListViewHeader();
                    var header = obj8;
                    obj8.BeginInit();
                    children.Add(obj8);
                    var obj9 = header;
                    var obj10 = header;
                    // Template part names registered here are what the control looks up after the
                    // template is applied; renaming any PART_ entry stops that lookup from finding
                    // the element.
                    obj10.Name = "PART_Header";
                    var name1 = obj10;
                    obj.AvaloniaNameScope.Register("PART_Header", name1);
                    // IsHeaderVisible drives IsVisible directly, so a hidden header collapses its
                    // Auto row instead of leaving an empty gap.
                    var source4 = new Avalonia.Data.TemplateBinding(CustomControls.ListView.IsHeaderVisibleProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj10, Avalonia.Visual.IsVisibleProperty, source4, (object)null);
                    obj9.EndInit();
                    var children1 = obj6.Children;
                    var obj11 = new Avalonia.Controls.ScrollViewer();
                    var viewer = obj11;
                    obj11.BeginInit();
                    children1.Add(obj11);
                    var obj12 = viewer;
                    var obj13 = viewer;
                    obj13.Name = "PART_ScrollViewer";
                    var name2 = obj13;
                    obj.AvaloniaNameScope.Register("PART_ScrollViewer", name2);
                    // Template priority lets a style or local value on the scroll viewer override
                    // this row assignment; without it the viewer would overlap the header in row
                    // 0.
                    obj13.SetValue<int>(Avalonia.Controls.Grid.RowProperty, 1, Avalonia.Data.BindingPriority.Template);
                    // The ScrollViewer attached properties are forwarded from the ListView, so
                    // snap points, scroll bar visibility, chaining, inertia, auto-hide and
                    // bring-into-view behaviour can be set on the list itself.
                    var source5 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.VerticalSnapPointsTypeProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.VerticalSnapPointsTypeProperty, source5, (object)null);
                    var source6 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.HorizontalSnapPointsTypeProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.HorizontalSnapPointsTypeProperty, source6, (object)null);
                    var source7 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty, source7, (object)null);
                    var source8 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty, source8, (object)null);
                    var source9 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.IsScrollChainingEnabledProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.IsScrollChainingEnabledProperty, source9, (object)null);
                    var source10 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.IsScrollInertiaEnabledProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.IsScrollInertiaEnabledProperty, source10, (object)null);
                    var source11 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.AllowAutoHideProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.AllowAutoHideProperty, source11, (object)null);
                    var source12 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ScrollViewer.BringIntoViewOnFocusChangeProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj13, Avalonia.Controls.ScrollViewer.BringIntoViewOnFocusChangeProperty, source12, (object)null);
                    var obj14 = obj13;
                    // The items presenter is the scroll viewer's content, so the items scroll
                    // while the header above stays fixed.
                    var obj15 = new Avalonia.Controls.Presenters.ItemsPresenter();
                    var presenter = obj15;
                    obj15.BeginInit();
                    obj14.Content = obj15;
                    var obj16 = presenter;
                    var obj17 = presenter;
                    obj17.Name = "PART_ItemsPresenter";
                    var name3 = obj17;
                    obj.AvaloniaNameScope.Register("PART_ItemsPresenter", name3);
                    // The presenter takes its panel from the ListView's ItemsPanel, so swapping
                    // the panel on the control changes the layout of the items without changing
                    // this template.
                    var source13 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ItemsControl.ItemsPanelProperty).ProvideValue();
                    Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)obj17, Avalonia.Controls.Presenters.ItemsPresenter.ItemsPanelProperty, source13, (object)null);
                    obj16.EndInit();
                    obj12.EndInit();
                    obj5.EndInit();
                    obj1.EndInit();
                    return obj1;
                }
            }
        }
    }
}
