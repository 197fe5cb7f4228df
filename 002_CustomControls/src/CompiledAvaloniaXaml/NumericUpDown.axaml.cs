namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_374
        {
            private class XamlClosure_375
            {
                /// <summary>
                /// Builds the template tree: a Border holds a Grid. The increase and decrease
                /// RepeatButtons sit stacked in the right 16 px column, and the content presenter
                /// spans both rows on the left.
                /// </summary>
                public static object Build(global::System.IServiceProvider prov)
                {
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context;
                    {
                        // The context carries the namespace info and the base URI that the
                        // resource lookups below resolve against.
                        context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(prov, new object[]{
                        XamlLoader.NamespaceInfoNumericUpDown.Singleton}, "avares://FastReport.Forms.Avalonia/Themes/NumericUpDown.axaml");
                        object parentRoot;
                        {
                            // With no provider, or no root object provider, RootObject stays
                            // unset. If a root exists but is not a ResourceDictionary, the cast
                            // throws InvalidCastException.
                            if (prov != null)
                            {
                                parentRoot = prov.GetService (typeof (global::Avalonia.Markup.Xaml.IRootObjectProvider));
                                if (parentRoot != null)
                                {
                                    parentRoot = ((global::Avalonia.Markup.Xaml.IRootObjectProvider) (parentRoot)).RootObject;
                                    context.RootObject = (Avalonia.Controls.ResourceDictionary)parentRoot;
                                }
                            }
                            // The intermediate root is set before any children are built, so
                            // lookups made during the build can see it.
                            context.IntermediateRoot = new global::Avalonia.Controls.Border ();
                            global::Avalonia.Controls.Border border = (Avalonia.Controls.Border)context.IntermediateRoot;
                            // Every BeginInit is paired with an EndInit after that element's
                            // children are finished, innermost first. Every PushParent is paired
                            // with a PopParent in the same nesting order, so the parent stack used
                            // by resource lookups always mirrors the tree.
                            border.BeginInit();
                            context.PushParent(border);
                            // Background, border brush and corner radius follow the templated
                            // control, but the thickness is fixed.
                            global::Avalonia.AvaloniaObjectExtensions.Bind(border, global::Avalonia.Controls.Border.BackgroundProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(), (object)(null));
                            global::Avalonia.AvaloniaObjectExtensions.Bind(border, global::Avalonia.Controls.Border.BorderBrushProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue(), (object)(null));
                            // Template priority beats plain style setters but still yields to
                            // local values.
                            border.SetValue<global::Avalonia.Thickness>(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Thickness (1d, 1d, 1d, 1d), global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.AvaloniaObjectExtensions.Bind(border, global::Avalonia.Controls.Border.CornerRadiusProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue(), (object)(null));
                            global::Avalonia.Controls.Grid grid = new global::Avalonia.Controls.Grid ();
                            grid.BeginInit();
                            border.Child = grid;
                            context.PushParent(grid);
                            global::Avalonia.Controls.ColumnDefinitions columnDefinitions = new global::Avalonia.Controls.ColumnDefinitions ();
                            columnDefinitions.Capacity = 2;
                            // Column 0 takes the remaining width and column 1 is a fixed 16 px for
                            // the buttons. For example, a 100 px wide control has 98 px inside its
                            // 1 px border, leaving 82 px for content.
                            columnDefinitions.Add(new global::Avalonia.Controls.ColumnDefinition (new global::Avalonia.Controls.GridLength (1d, global::Avalonia.Controls.GridUnitType.Star)));
                            columnDefinitions.Add(new global::Avalonia.Controls.ColumnDefinition (new global::Avalonia.Controls.GridLength (16d, global::Avalonia.Controls.GridUnitType.Pixel)));
                            grid.ColumnDefinitions = columnDefinitions;
                            global::Avalonia.Controls.RowDefinitions rowDefinitions = new global::Avalonia.Controls.RowDefinitions ();
                            rowDefinitions.Capacity = 2;
                            // Two equal star rows split the height in half, one for each button.
                            // For example, a 24 px high control has 22 px inside, giving 11 px per
                            // button.
                            rowDefinitions.Add(new global::Avalonia.Controls.RowDefinition (new global::Avalonia.Controls.GridLength (1d, global::Avalonia.Controls.GridUnitType.Star)));
                            rowDefinitions.Add(new global::Avalonia.Controls.RowDefinition (new global::Avalonia.Controls.GridLength (1d, global::Avalonia.Controls.GridUnitType.Star)));
                            grid.RowDefinitions = rowDefinitions;
                            global::Avalonia.Controls.RepeatButton increaseButton = new global::Avalonia.Controls.RepeatButton ();
                            increaseButton.BeginInit();
                            grid.Children.Add(increaseButton);
                            context.PushParent(increaseButton);
                            // The name set here and the name registered in the scope must stay
                            // equal, or a lookup by name will not find this part.
                            increaseButton.Name = "PART_IncreaseButton";
                            context.AvaloniaNameScope.Register("PART_IncreaseButton", increaseButton);
                            // The static resource is resolved once, at build time.
                            // ProvideTargetProperty is set only for the ProvideValue call and then
                            // cleared, so later lookups do not see Theme as their target.
                            global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension increaseThemeResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension ("CustomControls.RepeatButton");
                            context.ProvideTargetProperty = global::Avalonia.StyledElement.ThemeProperty;
                            object increaseTheme = increaseThemeResource.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            // The resolved value may be a binding, a ControlTheme or null;
                            // DynamicSetter_1 handles all three.
                            XamlLoader.XamlClosure_374.XamlClosure_375.DynamicSetters_376.DynamicSetter_1(increaseButton, global::Avalonia.Data.BindingPriority.Template, increaseTheme);
                            // No row is set, so this button stays in row 0, the top half of the
                            // right column.
                            increaseButton.SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.ColumnProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.Controls.Shapes.Path increasePath = new global::Avalonia.Controls.Shapes.Path ();
                            increasePath.BeginInit();
                            increaseButton.Content = increasePath;
                            context.PushParent(increasePath);
                            // Ancestor index 0 is the nearest RepeatButton, so the arrow stroke
                            // follows that button's Foreground as its state styles change.
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension increaseStrokeExtension = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension (new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder ().Ancestor (typeof (global::Avalonia.Controls.RepeatButton), 0).Property ((global::Avalonia.Data.Core.IPropertyInfo)global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, new global::System.Func<global::System.WeakReference<object>,Avalonia.Data.Core.IPropertyInfo,Avalonia.Data.Core.Plugins.IPropertyAccessor> (global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)).Build());
                            context.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension increaseStrokeBinding = increaseStrokeExtension.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            global::Avalonia.AvaloniaObjectExtensions.Bind(increasePath, global::Avalonia.Controls.Shapes.Shape.StrokeProperty, increaseStrokeBinding, (object)(null));
                            increasePath.SetValue<double>(global::Avalonia.Controls.Shapes.Shape.StrokeThicknessProperty, 1d, global::Avalonia.Data.BindingPriority.Template);
                            // A 1 px top margin nudges the up arrow away from the top border; the
                            // down arrow gets the mirror margin at the bottom.
                            increasePath.SetValue<global::Avalonia.Thickness>(global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Thickness (0d, 1d, 0d, 0d), global::Avalonia.Data.BindingPriority.Template);
                            // The path is an up chevron 6 px wide and 3 px high: from (0,3) to
                            // (3,0) to (6,3).
                            increasePath.SetValue<global::Avalonia.Media.Geometry>(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse ("M 0,3 L 3,0 L 6,3"), global::Avalonia.Data.BindingPriority.Template);
                            {
                                context.PopParent();
                                increasePath.EndInit();
                            }
                            {
                                context.PopParent();
                                increaseButton.EndInit();
                            }
                            global::Avalonia.Controls.RepeatButton decreaseButton = new global::Avalonia.Controls.RepeatButton ();
                            decreaseButton.BeginInit();
                            grid.Children.Add(decreaseButton);
                            context.PushParent(decreaseButton);
                            decreaseButton.Name = "PART_DecreaseButton";
                            context.AvaloniaNameScope.Register("PART_DecreaseButton", decreaseButton);
                            global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension decreaseThemeResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension ("CustomControls.RepeatButton");
                            context.ProvideTargetProperty = global::Avalonia.StyledElement.ThemeProperty;
                            object decreaseTheme = decreaseThemeResource.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            XamlLoader.XamlClosure_374.XamlClosure_375.DynamicSetters_376.DynamicSetter_1(decreaseButton, global::Avalonia.Data.BindingPriority.Template, decreaseTheme);
                            decreaseButton.SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.ColumnProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                            decreaseButton.SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.RowProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.Controls.Shapes.Path decreasePath = new global::Avalonia.Controls.Shapes.Path ();
                            decreasePath.BeginInit();
                            decreaseButton.Content = decreasePath;
                            context.PushParent(decreasePath);
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension decreaseStrokeExtension = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension (new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder ().Ancestor (typeof (global::Avalonia.Controls.RepeatButton), 0).Property ((global::Avalonia.Data.Core.IPropertyInfo)global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, new global::System.Func<global::System.WeakReference<object>,Avalonia.Data.Core.IPropertyInfo,Avalonia.Data.Core.Plugins.IPropertyAccessor> (global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)).Build());
                            context.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension decreaseStrokeBinding = decreaseStrokeExtension.ProvideValue(context);
                            context.ProvideTargetProperty = null;
                            global::Avalonia.AvaloniaObjectExtensions.Bind(decreasePath, global::Avalonia.Controls.Shapes.Shape.StrokeProperty, decreaseStrokeBinding, (object)(null));
                            decreasePath.SetValue<double>(global::Avalonia.Controls.Shapes.Shape.StrokeThicknessProperty, 1d, global::Avalonia.Data.BindingPriority.Template);
                            decreasePath.SetValue<global::Avalonia.Thickness>(global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Thickness (0d, 0d, 0d, 1d), global::Avalonia.Data.BindingPriority.Template);
                            // This is the same chevron flipped vertically: from (0,0) to (3,3) to
                            // (6,0).
                            decreasePath.SetValue<global::Avalonia.Media.Geometry>(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse ("M 0,0 L 3,3 L 6,0"), global::Avalonia.Data.BindingPriority.Template);
                            {
                                context.PopParent();
                                decreasePath.EndInit();
                            }
                            {
                                context.PopParent();
                                decreaseButton.EndInit();
                            }
                            // The presenter builds no children here, so it is never pushed as a
                            // parent. It only needs its BeginInit/EndInit pair.
                            global::Avalonia.Controls.Presenters.ContentPresenter contentPresenter = new global::Avalonia.Controls.Presenters.ContentPresenter ();
                            contentPresenter.BeginInit();
                            grid.Children.Add(contentPresenter);
                            contentPresenter.Name = "PART_ContentPresenter";
                            context.AvaloniaNameScope.Register("PART_ContentPresenter", contentPresenter);
                            // It stays in column 0, the default, and spans both rows, so the
                            // content uses the full height beside the buttons.
                            contentPresenter.SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.RowSpanProperty, 2, global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.AvaloniaObjectExtensions.Bind(contentPresenter, global::Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.ContentControl.ContentTemplateProperty).ProvideValue(), (object)(null));
                            // Content goes through DynamicSetter_2 so that a null binding sets
                            // Content to null instead of binding.
                            XamlLoader.XamlClosure_374.XamlClosure_375.DynamicSetters_376.DynamicSetter_2(contentPresenter, global::Avalonia.Data.BindingPriority.Template, new global::Avalonia.Data.TemplateBinding ((global::Avalonia.StyledProperty<object>)(global::Avalonia.Controls.ContentControl.ContentProperty)).ProvideValue());
                            global::Avalonia.AvaloniaObjectExtensions.Bind(contentPresenter, global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty).ProvideValue(), (object)(null));
                            global::Avalonia.AvaloniaObjectExtensions.Bind(contentPresenter, global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty).ProvideValue(), (object)(null));
                            global::Avalonia.AvaloniaObjectExtensions.Bind(contentPresenter, global::Avalonia.Controls.Presenters.ContentPresenter.PaddingProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), (object)(null));
                            contentPresenter.EndInit();
                            {
                                context.PopParent();
                                grid.EndInit();
                            }
                            {
                                context.PopParent();
                                border.EndInit();
                            }
                            return border;
                        }
                    }
                }
                    
                class DynamicSetters_376
                {
                    public static void DynamicSetter_1(global::Avalonia.StyledElement target, global::Avalonia.Data.BindingPriority p, object v)
                    {
                        // A binding is bound, and a ControlTheme or null is set at the given
                        // priority. Any other value, such as a resource key that resolves to
                        // something other than a theme, throws InvalidCastException while the
                        // template is built.
                        if (v is global::Avalonia.Data.IBinding)
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)target, (global::Avalonia.AvaloniaProperty)global::Avalonia.StyledElement.ThemeProperty, (global::Avalonia.Data.IBinding)v, (object)(null));
                        else if (v is global::Avalonia.Styling.ControlTheme)
                            ((global::Avalonia.AvaloniaObject)target).SetValue<global::Avalonia.Styling.ControlTheme>(global::Avalonia.StyledElement.ThemeProperty, (global::Avalonia.Styling.ControlTheme)v, p);
                        else if (v == null)
                            ((global::Avalonia.AvaloniaObject)target).SetValue<global::Avalonia.Styling.ControlTheme>(global::Avalonia.StyledElement.ThemeProperty, (global::Avalonia.Styling.ControlTheme)v, p);
                        else throw new global::System.InvalidCastException ();
                        return;
                    }
                    
                    public static void DynamicSetter_2(global::Avalonia.Controls.Presenters.ContentPresenter target, global::Avalonia.Data.BindingPriority p, global::Avalonia.Data.IBinding v)
                    {
                        // A non-null binding is bound to Content; null is stored as the Content
                        // value at priority p.
                        if ((object)v != null)
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)target, (global::Avalonia.AvaloniaProperty)(global::Avalonia.StyledProperty<object>)global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, v, (object)(null));
                        else target.SetValue<object>(global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, v, p);
                        return;
                    }
                }
            }
        }
    }
}
