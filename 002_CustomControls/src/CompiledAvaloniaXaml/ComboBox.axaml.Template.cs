#pragma warning disable 1591

namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        private partial class XamlClosure_39 {
            private partial class XamlClosure_40 {
                /// <summary>
                /// Builds the combo box template: a Border named Background over a grid with a star
                /// content column and an auto button column. PART_Popup and PART_ItemsPresenter
                /// carry the names the combo box looks its template parts up by.
                /// </summary>
                public static object Build(global::System.IServiceProvider serviceProvider)
                {
                    // The context carries namespace information and the resource location that
                    // names and resources resolve against.
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> ctx = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[]{global::CompiledAvaloniaXaml.XamlLoader.NamespaceInfoComboBox.Singleton}, "avares://FastReport.Forms.Avalonia/Themes/ComboBox.axaml");
                    object rootProviderService;
                    // With a root-object provider, RootObject is the resource dictionary holding
                    // this template; without one it stays unset.
                    if (serviceProvider != null) {
                        rootProviderService = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (rootProviderService != null) {
                            rootProviderService = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProviderService).RootObject;
                            ctx.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootProviderService;
                        };
                    }
                    ctx.IntermediateRoot = new global::Avalonia.Controls.Border();
                    object root = ctx.IntermediateRoot;
                    ((global::System.ComponentModel.ISupportInitialize)root).BeginInit();
                    var background = (global::Avalonia.Controls.Border)root;
                    // Every PushParent must be matched by a PopParent; markup extensions such as
                    // name resolution and compiled bindings find their target through this stack.
                    ctx.PushParent(background);
                    background.Name = @"Background";
                    ctx.AvaloniaNameScope.Register(@"Background", background);
                    // The root border takes the combo's Background, BorderBrush, BorderThickness
                    // and CornerRadius.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(background, global::Avalonia.Controls.Border.BackgroundProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(background, global::Avalonia.Controls.Border.BorderBrushProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(background, global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(background, global::Avalonia.Controls.Border.CornerRadiusProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue(), null);

                    var grid = new global::Avalonia.Controls.Grid();
                    grid.BeginInit();
                    background.Child = grid;
                    ctx.PushParent(grid);

                    var contentColumn = new global::Avalonia.Controls.ColumnDefinition();
                    // The star column gives the item display all the width the button column
                    // leaves.
                    contentColumn.SetValue(global::Avalonia.Controls.ColumnDefinition.WidthProperty, new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star), global::Avalonia.Data.BindingPriority.Template);
                    grid.ColumnDefinitions.Add(contentColumn);

                    var buttonColumn = new global::Avalonia.Controls.ColumnDefinition();
                    ctx.PushParent(buttonColumn);
                    // The column's MinWidth follows ComboBoxBase.ButtonWidth on the templated
                    // parent.
                    var buttonWidthBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder().Self().Property(global::Avalonia.StyledElement.TemplatedParentProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(global::CustomControls.ComboBoxBase.ButtonWidthProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build());
                    // ProvideTargetProperty is set only for the ProvideValue call and cleared
                    // afterwards, so later extensions do not see a stale target.
                    ctx.ProvideTargetProperty = global::Avalonia.Controls.ColumnDefinition.MinWidthProperty;
                    var buttonWidthValue = buttonWidthBinding.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    global::Avalonia.AvaloniaObjectExtensions.Bind(buttonColumn, global::Avalonia.Controls.ColumnDefinition.MinWidthProperty, buttonWidthValue, null);
                    // With Auto width and MinWidth from ButtonWidth, the button column is at least
                    // ButtonWidth wide and wider if the glyph needs more.
                    buttonColumn.SetValue(global::Avalonia.Controls.ColumnDefinition.WidthProperty, new global::Avalonia.Controls.GridLength(0d, global::Avalonia.Controls.GridUnitType.Auto), global::Avalonia.Data.BindingPriority.Template);
                    ctx.PopParent();
                    grid.ColumnDefinitions.Add(buttonColumn);

                    // RegularItem, RegularNullItem, OwnerDrawBorder and Editable all sit in column
                    // 0 and overlap; the last two start hidden.
                    var regularItem = new global::Avalonia.Controls.ContentControl();
                    regularItem.BeginInit();
                    grid.Children.Add(regularItem);
                    regularItem.Name = @"RegularItem";
                    ctx.AvaloniaNameScope.Register(@"RegularItem", regularItem);
                    // Shows SelectionBoxItem, rendered with the combo's ItemTemplate.
                    XamlClosure_40.DynamicSetters_41.DynamicSetter_1(regularItem, global::Avalonia.Data.BindingPriority.Template, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ComboBox.SelectionBoxItemProperty).ProvideValue());
                    global::Avalonia.AvaloniaObjectExtensions.Bind(regularItem, global::Avalonia.Controls.ContentControl.ContentTemplateProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemTemplateProperty).ProvideValue(), null);
                    // The combo's Padding becomes a margin here, insetting the presenter itself.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(regularItem, global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(regularItem, global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ComboBox.HorizontalContentAlignmentProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(regularItem, global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ComboBox.VerticalContentAlignmentProperty).ProvideValue(), null);
                    regularItem.EndInit();

                    // Only a margin is set on RegularNullItem; its text is not set here.
                    var regularNullItem = new global::Avalonia.Controls.TextBlock();
                    regularNullItem.BeginInit();
                    grid.Children.Add(regularNullItem);
                    regularNullItem.Name = @"RegularNullItem";
                    ctx.AvaloniaNameScope.Register(@"RegularNullItem", regularNullItem);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(regularNullItem, global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), null);
                    regularNullItem.EndInit();

                    var ownerDrawBorder = new global::Avalonia.Controls.Border();
                    ownerDrawBorder.BeginInit();
                    grid.Children.Add(ownerDrawBorder);
                    ownerDrawBorder.Name = @"OwnerDrawBorder";
                    ctx.AvaloniaNameScope.Register(@"OwnerDrawBorder", ownerDrawBorder);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(ownerDrawBorder, global::Avalonia.Controls.Border.BackgroundProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(), null);
                    // Corner radius (1,0,0,1) rounds only the left corners, the side away from the
                    // button column.
                    ownerDrawBorder.SetValue(global::Avalonia.Controls.Decorator.PaddingProperty, new global::Avalonia.Thickness(0d, 0d, 0d, 1d), global::Avalonia.Data.BindingPriority.Template);
                    ownerDrawBorder.SetValue(global::Avalonia.Controls.Border.CornerRadiusProperty, new global::Avalonia.CornerRadius(1d, 0d, 0d, 1d), global::Avalonia.Data.BindingPriority.Template);
                    // Hidden at Template priority, which a local value or a triggered style
                    // outranks.
                    ownerDrawBorder.SetValue(global::Avalonia.Visual.IsVisibleProperty, false, global::Avalonia.Data.BindingPriority.Template);

                    var ownerDrawItem = new global::CustomControls.OwnerDrawComboBoxItem();
                    ownerDrawItem.BeginInit();
                    ownerDrawBorder.Child = ownerDrawItem;
                    ownerDrawItem.Name = @"OwnerDrawItem";
                    ctx.AvaloniaNameScope.Register(@"OwnerDrawItem", ownerDrawItem);
                    // Takes SelectedItem, not SelectionBoxItem.
                    XamlClosure_40.DynamicSetters_41.DynamicSetter_2(ownerDrawItem, global::Avalonia.Data.BindingPriority.Template, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.SelectingItemsControl.SelectedItemProperty).ProvideValue());
                    global::Avalonia.AvaloniaObjectExtensions.Bind(ownerDrawItem, global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), null);
                    ownerDrawItem.EndInit();
                    ownerDrawBorder.EndInit();

                    // Two-way on ComboText, so typing writes back to the combo; borderless, with 1
                    // left margin, it sits inside the outer border.
                    var editable = new global::CustomControls.TextBox();
                    editable.BeginInit();
                    grid.Children.Add(editable);
                    editable.Name = @"Editable";
                    ctx.AvaloniaNameScope.Register(@"Editable", editable);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(editable, global::Avalonia.Controls.TextBox.TextProperty, new global::Avalonia.Data.TemplateBinding(global::CustomControls.ComboBoxBase.ComboTextProperty) {Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(editable, global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), null);
                    editable.SetValue(global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Thickness(1d, 0d, 0d, 0d), global::Avalonia.Data.BindingPriority.Template);
                    editable.SetValue(global::CustomControls.TextBox.IsBorderlessProperty, true, global::Avalonia.Data.BindingPriority.Template);
                    editable.SetValue(global::Avalonia.Visual.IsVisibleProperty, false, global::Avalonia.Data.BindingPriority.Template);
                    editable.EndInit();

                    var dropDownGlyph = new global::Avalonia.Controls.Shapes.Path();
                    dropDownGlyph.BeginInit();
                    grid.Children.Add(dropDownGlyph);
                    ctx.PushParent(dropDownGlyph);
                    dropDownGlyph.Name = @"DropDownGlyph";
                    ctx.AvaloniaNameScope.Register(@"DropDownGlyph", dropDownGlyph);
                    // The glyph sits in the button column and takes no hits, so clicks reach the
                    // combo underneath.
                    dropDownGlyph.SetValue(global::Avalonia.Controls.Grid.ColumnProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                    dropDownGlyph.SetValue(global::Avalonia.Input.InputElement.IsHitTestVisibleProperty, false, global::Avalonia.Data.BindingPriority.Template);
                    dropDownGlyph.SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, global::Avalonia.Layout.HorizontalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                    dropDownGlyph.SetValue(global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty, global::Avalonia.Layout.VerticalAlignment.Center, global::Avalonia.Data.BindingPriority.Template);
                    // Uniform stretch scales the 8x4 chevron to GlyphWidth while keeping its 2:1
                    // shape: a width of 10 gives a height of 5.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(dropDownGlyph, global::Avalonia.Layout.Layoutable.WidthProperty, new global::Avalonia.Data.TemplateBinding(global::CustomControls.ComboBoxBase.GlyphWidthProperty).ProvideValue(), null);
                    dropDownGlyph.SetValue(global::Avalonia.Controls.Shapes.Shape.StretchProperty, global::Avalonia.Media.Stretch.Uniform, global::Avalonia.Data.BindingPriority.Template);
                    // A dynamic resource, so a change of "ComboBox.Glyph" recolours the glyph
                    // without rebuilding the template.
                    var glyphBrush = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ComboBox.Glyph");
                    ctx.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                    var glyphBrushBinding = glyphBrush.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    global::Avalonia.AvaloniaObjectExtensions.Bind(dropDownGlyph, global::Avalonia.Controls.Shapes.Shape.StrokeProperty, glyphBrushBinding, null);
                    dropDownGlyph.SetValue(global::Avalonia.Controls.Shapes.Shape.StrokeThicknessProperty, 1d, global::Avalonia.Data.BindingPriority.Template);
                    dropDownGlyph.SetValue(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse("M 0,0 L 4,4 L 8,0"), global::Avalonia.Data.BindingPriority.Template);
                    ctx.PopParent();
                    dropDownGlyph.EndInit();

                    var popup = new global::Avalonia.Controls.Primitives.Popup();
                    popup.BeginInit();
                    grid.Children.Add(popup);
                    ctx.PushParent(popup);
                    popup.Name = @"PART_Popup";
                    ctx.AvaloniaNameScope.Register(@"PART_Popup", popup);
                    popup.SetValue(global::Avalonia.Controls.Primitives.Popup.WindowManagerAddShadowHintProperty, false, global::Avalonia.Data.BindingPriority.Template);
                    // Two-way: the combo opening the drop-down sets IsOpen, and a light dismiss
                    // sets IsDropDownOpen back to false.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(popup, global::Avalonia.Controls.Primitives.Popup.IsOpenProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ComboBox.IsDropDownOpenProperty) {Mode = global::Avalonia.Data.BindingMode.TwoWay}.ProvideValue(), null);
                    // Width tracks the combo's Bounds.Width through TemplatedParent. MinWidth
                    // comes from DropDownWidth, so the larger wins: a 180-wide combo with
                    // DropDownWidth 250 gives 250, and with 100 gives 180.
                    var popupWidthBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder().Self().Property(global::Avalonia.StyledElement.TemplatedParentProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(global::Avalonia.Visual.BoundsProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Property(global::CompiledAvaloniaXaml.XamlLoader.XamlIlHelpers.RectWidthProperty(), global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateInpcPropertyAccessor).Build());
                    ctx.ProvideTargetProperty = global::Avalonia.Layout.Layoutable.WidthProperty;
                    var popupWidthValue = popupWidthBinding.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    global::Avalonia.AvaloniaObjectExtensions.Bind(popup, global::Avalonia.Layout.Layoutable.WidthProperty, popupWidthValue, null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(popup, global::Avalonia.Layout.Layoutable.MinWidthProperty, new global::Avalonia.Data.TemplateBinding(global::CustomControls.ComboBoxBase.DropDownWidthProperty).ProvideValue(), null);
                    // Taller lists are capped at MaxDropDownHeight and scroll.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(popup, global::Avalonia.Layout.Layoutable.MaxHeightProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ComboBox.MaxDropDownHeightProperty).ProvideValue(), null);
                    // The popup is placed against the root border, named "Background".
                    var placementTarget = new global::Avalonia.Markup.Xaml.MarkupExtensions.ResolveByNameExtension("Background");
                    ctx.ProvideTargetProperty = global::Avalonia.Controls.Primitives.Popup.PlacementTargetProperty;
                    object placementTargetValue = placementTarget.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    XamlClosure_40.DynamicSetters_41.DynamicSetter_3(popup, global::Avalonia.Data.BindingPriority.Template, placementTargetValue);
                    popup.SetValue(global::Avalonia.Controls.Primitives.Popup.PlacementProperty, global::Avalonia.Controls.PlacementMode.BottomEdgeAlignedLeft, global::Avalonia.Data.BindingPriority.Template);
                    // The -1 offset makes the popup's top border overlap the combo's bottom edge
                    // by one unit.
                    popup.SetValue(global::Avalonia.Controls.Primitives.Popup.VerticalOffsetProperty, -1d, global::Avalonia.Data.BindingPriority.Template);
                    popup.SetValue(global::Avalonia.Layout.Layoutable.UseLayoutRoundingProperty, true, global::Avalonia.Data.BindingPriority.Template);
                    // A click outside closes the popup.
                    popup.SetValue(global::Avalonia.Controls.Primitives.Popup.IsLightDismissEnabledProperty, true, global::Avalonia.Data.BindingPriority.Template);
                    popup.SetValue(global::Avalonia.Controls.Primitives.Popup.InheritsTransformProperty, true, global::Avalonia.Data.BindingPriority.Template);

                    var popupBorder = new global::Avalonia.Controls.Border();
                    popupBorder.BeginInit();
                    popup.Child = popupBorder;
                    ctx.PushParent(popupBorder);
                    popupBorder.Name = @"PopupBorder";
                    ctx.AvaloniaNameScope.Register(@"PopupBorder", popupBorder);
                    var popupBackground = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Background");
                    ctx.ProvideTargetProperty = global::Avalonia.Controls.Border.BackgroundProperty;
                    var popupBackgroundBinding = popupBackground.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    global::Avalonia.AvaloniaObjectExtensions.Bind(popupBorder, global::Avalonia.Controls.Border.BackgroundProperty, popupBackgroundBinding, null);
                    var popupBorderBrush = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Border");
                    ctx.ProvideTargetProperty = global::Avalonia.Controls.Border.BorderBrushProperty;
                    var popupBorderBrushBinding = popupBorderBrush.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    global::Avalonia.AvaloniaObjectExtensions.Bind(popupBorder, global::Avalonia.Controls.Border.BorderBrushProperty, popupBorderBrushBinding, null);
                    popupBorder.SetValue(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Thickness(1d, 1d, 1d, 1d), global::Avalonia.Data.BindingPriority.Template);
                    popupBorder.SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, global::Avalonia.Layout.HorizontalAlignment.Stretch, global::Avalonia.Data.BindingPriority.Template);
                    // Corner radius (0,0,2,2) rounds only the bottom corners.
                    popupBorder.SetValue(global::Avalonia.Controls.Border.CornerRadiusProperty, new global::Avalonia.CornerRadius(0d, 0d, 2d, 2d), global::Avalonia.Data.BindingPriority.Template);

                    var scrollViewer = new global::Avalonia.Controls.ScrollViewer();
                    scrollViewer.BeginInit();
                    popupBorder.Child = scrollViewer;
                    // The scroll-bar settings come from the ScrollViewer attached values on the
                    // combo.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(scrollViewer, global::Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(scrollViewer, global::Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty).ProvideValue(), null);

                    // The items presenter lays the items out with the combo's ItemsPanel.
                    var itemsPresenter = new global::Avalonia.Controls.Presenters.ItemsPresenter();
                    itemsPresenter.BeginInit();
                    scrollViewer.Content = itemsPresenter;
                    itemsPresenter.Name = @"PART_ItemsPresenter";
                    ctx.AvaloniaNameScope.Register(@"PART_ItemsPresenter", itemsPresenter);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(itemsPresenter, global::Avalonia.Controls.Presenters.ItemsPresenter.ItemsPanelProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemsPanelProperty).ProvideValue(), null);
                    // EndInit calls and pops run innermost first, the reverse of their Begin and
                    // Push order.
                    itemsPresenter.EndInit();
                    scrollViewer.EndInit();
                    ctx.PopParent();
                    popupBorder.EndInit();
                    ctx.PopParent();
                    popup.EndInit();
                    ctx.PopParent();
                    grid.EndInit();
                    ctx.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)root).EndInit();
                    return root;
                }

                internal static class DynamicSetters_41
                {
                    public static void DynamicSetter_1(global::Avalonia.Controls.ContentControl target, global::Avalonia.Data.BindingPriority p, global::Avalonia.Data.IBinding v)
                    {
                        // A null value clears Content at priority p instead of binding.
                        if ((object)v != null)
                            global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Controls.ContentControl.ContentProperty, v, null);
                        else target.SetValue(global::Avalonia.Controls.ContentControl.ContentProperty, null, p);
                    }

                    // The owner-draw item redraws on DataContext, so the selected item becomes its DataContext.
                    public static void DynamicSetter_2(global::CustomControls.OwnerDrawComboBoxItem target, global::Avalonia.Data.BindingPriority p, global::Avalonia.Data.IBinding v)
                    {
                        if ((object)v != null)
                            global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.StyledElement.DataContextProperty, v, null);
                        else target.SetValue(global::Avalonia.StyledElement.DataContextProperty, null, p);
                    }

                    /// <summary>
                    /// The name resolution may yield the control itself, which is set directly, or
                    /// a binding that resolves later, which is bound.
                    /// </summary>
                    public static void DynamicSetter_3(global::Avalonia.Controls.Primitives.Popup target, global::Avalonia.Data.BindingPriority p, object v)
                    {
                        if (v is global::Avalonia.Data.IBinding binding)
                            global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Controls.Primitives.Popup.PlacementTargetProperty, binding, null);
                        else target.SetValue(global::Avalonia.Controls.Primitives.Popup.PlacementTargetProperty, (global::Avalonia.Controls.Control)v, p);
                    }
                }
            }
        }
    }
}
