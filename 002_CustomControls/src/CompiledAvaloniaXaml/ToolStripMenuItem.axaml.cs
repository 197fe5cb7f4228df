/*
 * Builds the control template tree for a menu item with an image and returns its root Panel. The
 * Panel holds two children: a bordered row, and a popup for child items. The row is a four-column
 * grid holding an icon and a check mark, the header, the input gesture text and a submenu chevron.
 * Each element is bracketed by BeginInit and EndInit, and every PushParent on the shared context
 * is matched by a PopParent, so the context's parent stack ends where it began. Named parts are
 * registered in the context's name scope so the templated control can look them up. Template
 * bindings link part properties to the templated item, and dynamic resources pull theme brushes by
 * key.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_399
        {
            private partial class XamlClosure_400
            {
                public static object Build(IServiceProvider serviceProvider)
                {
                    // The context carries the namespace info and the resource URI that markup
                    // extensions use when resolving resources and parents during this build.
                    XamlIlContext.Context<ResourceDictionary> context = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { NamespaceInfoToolStripMenuItem.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ToolStripMenuItem.axaml");
                    if (serviceProvider != null)
                    {
                        // With no service provider, or none that supplies a root object,
                        // RootObject stays unset. Otherwise the cast to ResourceDictionary assumes
                        // the provider's root is one.
                        object rootProvider = serviceProvider.GetService(typeof(IRootObjectProvider));
                        if (rootProvider != null)
                        {
                            context.RootObject = (ResourceDictionary)((IRootObjectProvider)rootProvider).RootObject;
                        }
                    }

                    // The Panel is recorded as the intermediate root and pushed first, so it is
                    // the bottom of the parent stack that the final PopParent clears.
                    Panel root = new Panel();
                    context.IntermediateRoot = root;
                    root.BeginInit();
                    context.PushParent(root);

                    // Layout root border
                    Border layoutRoot = new Border();
                    // The row border is added to the Panel before its own children are built. Its
                    // name lets code find it as PART_LayoutRoot.
                    layoutRoot.BeginInit();
                    root.Children.Add(layoutRoot);
                    context.PushParent(layoutRoot);
                    layoutRoot.Name = "PART_LayoutRoot";
                    context.AvaloniaNameScope.Register("PART_LayoutRoot", layoutRoot);
                    // These five template bindings forward the item's Padding, Background,
                    // BorderBrush, BorderThickness and CornerRadius to the row border, so styling
                    // the item restyles the row.
                    AvaloniaObjectExtensions.Bind(layoutRoot, Decorator.PaddingProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue());
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue());
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue());
                    AvaloniaObjectExtensions.Bind(layoutRoot, Border.CornerRadiusProperty, new TemplateBinding(TemplatedControl.CornerRadiusProperty).ProvideValue());

                    // The grid is the border's single child and the parent of every visible part
                    // of the row. Parts without a Grid.Column value sit in column 0.
                    Grid grid = new Grid();
                    grid.BeginInit();
                    layoutRoot.Child = grid;
                    context.PushParent(grid);

                    // Values in this template are set at Template priority, so a local value set
                    // on the same part outranks them.
                    ColumnDefinition iconColumn = new ColumnDefinition();
                    iconColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(24d, GridUnitType.Pixel), BindingPriority.Template);
                    // Columns that share a group name take the widest size among all items in the
                    // same shared-size scope, which keeps icons, gestures and chevrons aligned
                    // down a menu.
                    iconColumn.SetValue(DefinitionBase.SharedSizeGroupProperty, "MenuItemIcon", BindingPriority.Template);
                    grid.ColumnDefinitions.Add(iconColumn);
                    ColumnDefinition headerColumn = new ColumnDefinition();
                    headerColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(1d, GridUnitType.Star), BindingPriority.Template);
                    grid.ColumnDefinitions.Add(headerColumn);
                    ColumnDefinition gestureColumn = new ColumnDefinition();
                    // The header column takes what the other three leave. For example, in a 200 px
                    // row with the 24 px icon column, an 84 px gesture column (60 px text plus 24
                    // px margin) and a 12 px chevron column, the header gets 80 px.
                    gestureColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(0d, GridUnitType.Auto), BindingPriority.Template);
                    gestureColumn.SetValue(DefinitionBase.SharedSizeGroupProperty, "MenuItemIGT", BindingPriority.Template);
                    grid.ColumnDefinitions.Add(gestureColumn);
                    ColumnDefinition chevronColumn = new ColumnDefinition();
                    chevronColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(0d, GridUnitType.Auto), BindingPriority.Template);
                    // The chevron column never shrinks below 8 px, even when its content measures
                    // narrower.
                    chevronColumn.SetValue(ColumnDefinition.MinWidthProperty, 8d, BindingPriority.Template);
                    chevronColumn.SetValue(DefinitionBase.SharedSizeGroupProperty, "MenuItemChevron", BindingPriority.Template);
                    grid.ColumnDefinitions.Add(chevronColumn);

                    // Icon
                    CustomControls.ImageEx image = new CustomControls.ImageEx();
                    // The icon is not given a column, so it shares column 0 with the check mark.
                    // At 16 px and left-aligned, it leaves 8 of that column's 24 px empty.
                    image.BeginInit();
                    grid.Children.Add(image);
                    image.Name = "PART_Image";
                    context.AvaloniaNameScope.Register("PART_Image", image);
                    // The image source follows the templated item's Image property, so setting
                    // that property swaps the icon without rebuilding the template.
                    AvaloniaObjectExtensions.Bind(image, Image.SourceProperty, new TemplateBinding(CustomControls.ToolStripMenuItem.ImageProperty).ProvideValue());
                    image.SetValue(Layoutable.WidthProperty, 16d, BindingPriority.Template);
                    image.SetValue(Layoutable.HeightProperty, 16d, BindingPriority.Template);
                    image.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left, BindingPriority.Template);
                    image.EndInit();

                    // Check mark
                    Path checkMark = new Path();
                    // The check mark is pushed as the current parent, so the dynamic resource
                    // extension below resolves against it.
                    checkMark.BeginInit();
                    grid.Children.Add(checkMark);
                    context.PushParent(checkMark);
                    checkMark.Name = "PART_CheckMark";
                    context.AvaloniaNameScope.Register("PART_CheckMark", checkMark);
                    checkMark.SetValue(Path.DataProperty, Geometry.Parse("M0,3 L3,6 L9,0"), BindingPriority.Template);
                    // ProvideTargetProperty tells the extension which property it is feeding so it
                    // yields a binding of the right kind. It is cleared right after so the next
                    // extension does not see a stale target.
                    DynamicResourceExtension checkMarkStrokeResource = new DynamicResourceExtension("MenuItem.Check.Foreground");
                    context.ProvideTargetProperty = Shape.StrokeProperty;
                    IBinding checkMarkStroke = checkMarkStrokeResource.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    AvaloniaObjectExtensions.Bind(checkMark, Shape.StrokeProperty, checkMarkStroke);
                    checkMark.SetValue(Shape.StrokeThicknessProperty, 1.5, BindingPriority.Template);
                    checkMark.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left, BindingPriority.Template);
                    checkMark.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    checkMark.SetValue(Layoutable.MarginProperty, new Thickness(4d, 0d, 0d, 0d), BindingPriority.Template);
                    // The check mark starts hidden and overlaps the icon in column 0. Nothing in
                    // this template shows it.
                    checkMark.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
                    context.PopParent();
                    checkMark.EndInit();

                    // Header
                    ContentPresenter headerPresenter = new ContentPresenter();
                    headerPresenter.BeginInit();
                    grid.Children.Add(headerPresenter);
                    headerPresenter.Name = "PART_HeaderPresenter";
                    context.AvaloniaNameScope.Register("PART_HeaderPresenter", headerPresenter);
                    // Content and ContentTemplate come from the item's Header and HeaderTemplate,
                    // so the item's header object is shown through its template.
                    DynamicSetters_401.DynamicSetter_1(headerPresenter, BindingPriority.Template, new TemplateBinding(HeaderedSelectingItemsControl.HeaderProperty).ProvideValue());
                    AvaloniaObjectExtensions.Bind(headerPresenter, ContentPresenter.ContentTemplateProperty, new TemplateBinding(HeaderedSelectingItemsControl.HeaderTemplateProperty).ProvideValue());
                    headerPresenter.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    headerPresenter.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
                    // Column 1 is the star column, so the header stretches across whatever width
                    // the fixed and auto columns leave.
                    headerPresenter.SetValue(Grid.ColumnProperty, 1, BindingPriority.Template);
                    headerPresenter.EndInit();

                    // Input gesture text
                    TextBlock inputGestureText = new TextBlock();
                    inputGestureText.BeginInit();
                    grid.Children.Add(inputGestureText);
                    // The 24 px left margin keeps a gap between the header and the gesture text.
                    // Because the column is Auto, that margin counts toward the column's shared
                    // width.
                    context.PushParent(inputGestureText);
                    inputGestureText.Name = "PART_InputGestureText";
                    context.AvaloniaNameScope.Register("PART_InputGestureText", inputGestureText);
                    inputGestureText.SetValue(Grid.ColumnProperty, 2, BindingPriority.Template);
                    inputGestureText.SetValue(Layoutable.MarginProperty, new Thickness(24d, 0d, 0d, 0d), BindingPriority.Template);
                    TemplateBinding inputGestureBinding = new TemplateBinding(MenuItem.InputGestureProperty);
                    // The TemplateBinding is pushed as the current parent so the static resource
                    // lookup treats it as the object receiving the converter. The pop right after
                    // restores the text block as parent.
                    context.PushParent(inputGestureBinding);
                    StaticResourceExtension converterResource = new StaticResourceExtension("KeyGestureConverter");
                    // A static resource is resolved once, here, rather than tracking later changes
                    // the way the dynamic ones do.
                    context.ProvideTargetProperty = XamlIlHelpers.TemplateBindingConverterPropertyInfo();
                    object converter = converterResource.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    // The cast assumes the resource found under that key implements
                    // IValueConverter.
                    inputGestureBinding.Converter = (IValueConverter)converter;
                    context.PopParent();
                    // The text shows the item's InputGesture after the converter turns it into a
                    // string. ProvideValue is called only after the converter is assigned, so the
                    // binding includes it.
                    AvaloniaObjectExtensions.Bind(inputGestureText, TextBlock.TextProperty, inputGestureBinding.ProvideValue());
                    inputGestureText.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, BindingPriority.Template);
                    inputGestureText.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    // The gesture text and the chevron both take their brush from the same theme
                    // key, so one resource change recolors both.
                    DynamicResourceExtension gestureForegroundResource = new DynamicResourceExtension("Menu.Foreground");
                    context.ProvideTargetProperty = TextBlock.ForegroundProperty;
                    IBinding gestureForeground = gestureForegroundResource.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    AvaloniaObjectExtensions.Bind(inputGestureText, TextBlock.ForegroundProperty, gestureForeground);
                    context.PopParent();
                    inputGestureText.EndInit();

                    // Submenu chevron
                    Path chevronPath = new Path();
                    chevronPath.BeginInit();
                    grid.Children.Add(chevronPath);
                    context.PushParent(chevronPath);
                    chevronPath.Name = "PART_ChevronPath";
                    context.AvaloniaNameScope.Register("PART_ChevronPath", chevronPath);
                    // The chevron geometry is an open two-segment stroke pointing right, drawn at
                    // 1 px in the Auto chevron column.
                    chevronPath.SetValue(Path.DataProperty, Geometry.Parse("M0,0 L4,4 L0,8"), BindingPriority.Template);
                    DynamicResourceExtension chevronStrokeResource = new DynamicResourceExtension("Menu.Foreground");
                    context.ProvideTargetProperty = Shape.StrokeProperty;
                    IBinding chevronStroke = chevronStrokeResource.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    AvaloniaObjectExtensions.Bind(chevronPath, Shape.StrokeProperty, chevronStroke);
                    chevronPath.SetValue(Shape.StrokeThicknessProperty, 1d, BindingPriority.Template);
                    chevronPath.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right, BindingPriority.Template);
                    chevronPath.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    chevronPath.SetValue(Layoutable.MarginProperty, new Thickness(4d, 0d, 4d, 0d), BindingPriority.Template);
                    // With the 4 px margins on each side, the chevron column is at least the path
                    // width plus 8 px, which already meets the column's 8 px minimum.
                    chevronPath.SetValue(Grid.ColumnProperty, 3, BindingPriority.Template);
                    context.PopParent();
                    chevronPath.EndInit();

                    // Pops come in reverse order of the pushes: grid, then the row border. Each is
                    // closed with EndInit after it has left the stack.
                    context.PopParent();
                    grid.EndInit();
                    context.PopParent();
                    layoutRoot.EndInit();

                    // Submenu popup
                    Popup popup = new Popup();
                    // The popup is the Panel's second child and sits beside the row, not inside
                    // the grid, so it takes no grid column.
                    popup.BeginInit();
                    root.Children.Add(popup);
                    context.PushParent(popup);
                    popup.Name = "PART_Popup";
                    context.AvaloniaNameScope.Register("PART_Popup", popup);
                    // The popup opens from the item's right edge with the tops aligned. The -3
                    // vertical offset raises it 3 px.
                    popup.SetValue(Popup.WindowManagerAddShadowHintProperty, false, BindingPriority.Template);
                    popup.SetValue(Popup.PlacementProperty, PlacementMode.RightEdgeAlignedTop, BindingPriority.Template);
                    popup.SetValue(Popup.VerticalOffsetProperty, -3d, BindingPriority.Template);
                    // With light dismiss off, a click outside does not close the popup by itself.
                    // Closing goes through the bound IsSubMenuOpen.
                    popup.SetValue(Popup.IsLightDismissEnabledProperty, false, BindingPriority.Template);
                    // TwoWay lets a change on either side follow the other: setting IsSubMenuOpen
                    // opens the popup, and a popup closing writes false back to the item.
                    AvaloniaObjectExtensions.Bind(popup, Popup.IsOpenProperty, new TemplateBinding(MenuItem.IsSubMenuOpenProperty)
                    {
                        Mode = BindingMode.TwoWay
                    }.ProvideValue());

                    // The popup border is the popup's only child and frames the child items with
                    // the theme's menu background and border brushes.
                    Border popupBorder = new Border();
                    popupBorder.BeginInit();
                    popup.Child = popupBorder;
                    context.PushParent(popupBorder);
                    DynamicResourceExtension popupBackgroundResource = new DynamicResourceExtension("Menu.Background");
                    context.ProvideTargetProperty = Border.BackgroundProperty;
                    IBinding popupBackground = popupBackgroundResource.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    AvaloniaObjectExtensions.Bind(popupBorder, Border.BackgroundProperty, popupBackground);
                    DynamicResourceExtension popupBorderBrushResource = new DynamicResourceExtension("Menu.Border");
                    context.ProvideTargetProperty = Border.BorderBrushProperty;
                    IBinding popupBorderBrush = popupBorderBrushResource.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    AvaloniaObjectExtensions.Bind(popupBorder, Border.BorderBrushProperty, popupBorderBrush);
                    popupBorder.SetValue(Border.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d), BindingPriority.Template);
                    popupBorder.SetValue(Border.CornerRadiusProperty, new CornerRadius(2d, 2d, 2d, 2d), BindingPriority.Template);
                    // The shadow is offset 4 px right and down, and the border's 0,0,4,4 margin
                    // reserves that same 4 px on the right and bottom edges inside the popup.
                    popupBorder.SetValue(Border.BoxShadowProperty, BoxShadows.Parse("4 4 10 #20000000"), BindingPriority.Template);
                    popupBorder.SetValue(Layoutable.MarginProperty, new Thickness(0d, 0d, 4d, 4d), BindingPriority.Template);
                    popupBorder.SetValue(Decorator.PaddingProperty, new Thickness(2d, 2d, 2d, 2d), BindingPriority.Template);

                    // Child menu items are laid out by this presenter using the item's ItemsPanel.
                    ItemsPresenter itemsPresenter = new ItemsPresenter();
                    itemsPresenter.BeginInit();
                    popupBorder.Child = itemsPresenter;
                    itemsPresenter.Name = "PART_ItemsPresenter";
                    context.AvaloniaNameScope.Register("PART_ItemsPresenter", itemsPresenter);
                    AvaloniaObjectExtensions.Bind(itemsPresenter, ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty).ProvideValue());
                    // Marking the presenter as a shared-size scope makes the column groups above
                    // shared among the child items of this submenu.
                    itemsPresenter.SetValue(Grid.IsSharedSizeScopeProperty, true, BindingPriority.Template);
                    itemsPresenter.EndInit();

                    context.PopParent();
                    popupBorder.EndInit();
                    context.PopParent();
                    popup.EndInit();
                    // This last pop removes the Panel, so the stack returns to its state before
                    // Build. The root is then returned as the template's content.
                    context.PopParent();
                    root.EndInit();
                    return root;
                }

                /// <summary>
                /// The helper gives the header presenter's Content assignment a single place to
                /// choose between a binding and a plain value.
                /// </summary>
                private static class DynamicSetters_401
                {
                    // The header presenter's Content: a binding is bound, any other value set.
                    public static void DynamicSetter_1(ContentPresenter target, BindingPriority p, IBinding v)
                    {
                        // A non-null binding is attached with no anchor. A null argument clears
                        // Content to null at the given priority.
                        if (v != null)
                            AvaloniaObjectExtensions.Bind(target, ContentPresenter.ContentProperty, v, null);
                        else
                            target.SetValue(ContentPresenter.ContentProperty, null, p);
                    }
                }
            }
        }
    }
}
