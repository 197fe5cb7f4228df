namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_374
        {
            private class XamlClosure_375
            {
                public static object Build(global::System.IServiceProvider prov)
                {
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> local;
                    {
                        local = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(prov, new object[]{
                        (object)(object)XamlLoader.NamespaceInfoNumericUpDown.Singleton}, "avares://FastReport.Forms.Avalonia/Themes/NumericUpDown.axaml");
                        object parentRoot;
                        {
                            if (prov != null)
                            {
                                parentRoot = prov.GetService (typeof (global::Avalonia.Markup.Xaml.IRootObjectProvider));
                                if (parentRoot != null)
                                {
                                    parentRoot = ((global::Avalonia.Markup.Xaml.IRootObjectProvider) (parentRoot)).RootObject;
                                    local.RootObject = (Avalonia.Controls.ResourceDictionary)parentRoot;
                                }
                            }
                            local.IntermediateRoot = new global::Avalonia.Controls.Border ();
                            object obj = local.IntermediateRoot;
                            ((global::System.ComponentModel.ISupportInitialize)(obj)).BeginInit();
                            global::Avalonia.Controls.Border border = (Avalonia.Controls.Border)obj;
                            local.PushParent(border);
                            object obj_i = obj;
                            global::Avalonia.Controls.Border border_i = border;
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)border, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Border.BackgroundProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(), (object)(null));
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)border_i, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Border.BorderBrushProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue(), (object)(null));
                            ((global::Avalonia.AvaloniaObject)border_i).SetValue<global::Avalonia.Thickness>(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Thickness (1d, 1d, 1d, 1d), global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)border_i, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Border.CornerRadiusProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue(), (object)(null));
                            global::Avalonia.Controls.Border borderParent = border_i;
                            global::Avalonia.Controls.Grid grid = new global::Avalonia.Controls.Grid ();
                            global::Avalonia.Controls.Grid grid_i = grid;
                            ((global::System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
                            ((global::Avalonia.Controls.Decorator)(borderParent)).Child = (Avalonia.Controls.Control)(grid);
                            global::Avalonia.Controls.Grid gridChild = grid_i;
                            global::Avalonia.Controls.Grid grid_i_i = gridChild;
                            local.PushParent(grid_i_i);
                            global::Avalonia.Controls.Grid grid_i_o = grid_i_i;
                            global::Avalonia.Controls.Grid grid_o_i_i = grid_i_i;
                            global::Avalonia.Controls.ColumnDefinitions columnDefinitions = new global::Avalonia.Controls.ColumnDefinitions ();
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.ColumnDefinition>)(columnDefinitions)).Capacity = 2;
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.ColumnDefinition>)(columnDefinitions)).Add(new global::Avalonia.Controls.ColumnDefinition (new global::Avalonia.Controls.GridLength (1d, global::Avalonia.Controls.GridUnitType.Star)));
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.ColumnDefinition>)(columnDefinitions)).Add(new global::Avalonia.Controls.ColumnDefinition (new global::Avalonia.Controls.GridLength (16d, global::Avalonia.Controls.GridUnitType.Pixel)));
                            ((global::Avalonia.Controls.Grid)(grid_o_i_i)).ColumnDefinitions = columnDefinitions;
                            global::Avalonia.Controls.Grid rowGrid = grid_i_o;
                            global::Avalonia.Controls.RowDefinitions rowDefinitions = new global::Avalonia.Controls.RowDefinitions ();
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.RowDefinition>)(rowDefinitions)).Capacity = 2;
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.RowDefinition>)(rowDefinitions)).Add(new global::Avalonia.Controls.RowDefinition (new global::Avalonia.Controls.GridLength (1d, global::Avalonia.Controls.GridUnitType.Star)));
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.RowDefinition>)(rowDefinitions)).Add(new global::Avalonia.Controls.RowDefinition (new global::Avalonia.Controls.GridLength (1d, global::Avalonia.Controls.GridUnitType.Star)));
                            ((global::Avalonia.Controls.Grid)(rowGrid)).RowDefinitions = rowDefinitions;
                            global::Avalonia.Controls.Controls gridChildren = ((global::Avalonia.Controls.Panel)(grid_i_o)).Children;
                            global::Avalonia.Controls.RepeatButton repeatButton = new global::Avalonia.Controls.RepeatButton ();
                            global::Avalonia.Controls.RepeatButton repeatButton_i = repeatButton;
                            ((global::System.ComponentModel.ISupportInitialize)(repeatButton)).BeginInit();
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.Control>)(gridChildren)).Add((Avalonia.Controls.Control)(repeatButton));
                            global::Avalonia.Controls.RepeatButton increaseButton = repeatButton_i;
                            global::Avalonia.Controls.RepeatButton repeatButton_i_i = increaseButton;
                            local.PushParent(repeatButton_i_i);
                            global::Avalonia.Controls.RepeatButton repeatButton_i_o = repeatButton_i_i;
                            ((global::Avalonia.StyledElement)(repeatButton_i_i)).Name = "PART_IncreaseButton";
                            object increaseButtonObject;
                            {
                                increaseButtonObject = repeatButton_i_i;
                                
                                local.AvaloniaNameScope.Register("PART_IncreaseButton", increaseButtonObject);
                            }
                            global::Avalonia.Controls.RepeatButton repeatButton_i_o_o = repeatButton_i_o;
                            global::Avalonia.Data.BindingPriority increasePriority = global::Avalonia.Data.BindingPriority.Template;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension increaseThemeResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension ((object)"CustomControls.RepeatButton");
                            XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> increaseThemeContext = local;
                            local.ProvideTargetProperty = global::Avalonia.StyledElement.ThemeProperty;
                            object increaseTheme = increaseThemeResource.ProvideValue((global::System.IServiceProvider)increaseThemeContext);
                            local.ProvideTargetProperty = null;
                            XamlLoader.XamlClosure_374.XamlClosure_375.DynamicSetters_376.DynamicSetter_1(repeatButton_i_o_o, increasePriority, increaseTheme);
                            ((global::Avalonia.AvaloniaObject)(repeatButton_i_i)).SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.ColumnProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.Controls.RepeatButton increaseButtonContent = repeatButton_i_i;
                            global::Avalonia.Controls.Shapes.Path path = new global::Avalonia.Controls.Shapes.Path ();
                            global::Avalonia.Controls.Shapes.Path path_i = path;
                            ((global::System.ComponentModel.ISupportInitialize)(path)).BeginInit();
                            ((global::Avalonia.Controls.ContentControl)(increaseButtonContent)).Content = (object)(path);
                            global::Avalonia.Controls.Shapes.Path increasePath = path_i;
                            global::Avalonia.Controls.Shapes.Path path_i_i = increasePath;
                            local.PushParent(path_i_i);
                            global::Avalonia.Controls.Shapes.Path path_i_o = path_i_i;
                            global::Avalonia.Controls.Shapes.Path path_i_i_o = path_i_i;
                            global::Avalonia.StyledProperty<global::Avalonia.Media.IBrush> increaseStrokeProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension increaseStrokeExtension = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension (new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder ().Ancestor (typeof (global::Avalonia.Controls.RepeatButton), 0).Property ((global::Avalonia.Data.Core.IPropertyInfo)global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, new global::System.Func<global::System.WeakReference<object>,Avalonia.Data.Core.IPropertyInfo,Avalonia.Data.Core.Plugins.IPropertyAccessor> (global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)).Build());
                            XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> increaseStrokeContext = local;
                            local.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension increaseStrokeBinding = increaseStrokeExtension.ProvideValue((global::System.IServiceProvider)increaseStrokeContext);
                            local.ProvideTargetProperty = null;
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)path_i_i_o, (global::Avalonia.AvaloniaProperty)increaseStrokeProperty, (global::Avalonia.Data.IBinding)increaseStrokeBinding, (object)(null));
                            ((global::Avalonia.AvaloniaObject)(path_i_o)).SetValue<double>(global::Avalonia.Controls.Shapes.Shape.StrokeThicknessProperty, 1d, global::Avalonia.Data.BindingPriority.Template);
                            ((global::Avalonia.AvaloniaObject)(path_i_o)).SetValue<global::Avalonia.Thickness>(global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Thickness (0d, 1d, 0d, 0d), global::Avalonia.Data.BindingPriority.Template);
                            ((global::Avalonia.AvaloniaObject)(path_i_o)).SetValue<global::Avalonia.Media.Geometry>(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse ("M 0,3 L 3,0 L 6,3"), global::Avalonia.Data.BindingPriority.Template);
                            {
                                local.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(path_i_i)).EndInit();
                            }
                            {
                                local.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(repeatButton_i_i)).EndInit();
                            }
                            global::Avalonia.Controls.Controls gridChildren_i = ((global::Avalonia.Controls.Panel)(grid_i_o)).Children;
                            global::Avalonia.Controls.RepeatButton decreaseButton = new global::Avalonia.Controls.RepeatButton ();
                            global::Avalonia.Controls.RepeatButton decreaseButton_i = decreaseButton;
                            ((global::System.ComponentModel.ISupportInitialize)(decreaseButton)).BeginInit();
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.Control>)(gridChildren_i)).Add((Avalonia.Controls.Control)(decreaseButton));
                            global::Avalonia.Controls.RepeatButton decreaseButton_o = decreaseButton_i;
                            global::Avalonia.Controls.RepeatButton decreaseButton_i_i = decreaseButton_o;
                            local.PushParent(decreaseButton_i_i);
                            global::Avalonia.Controls.RepeatButton decreaseButton_i_o = decreaseButton_i_i;
                            ((global::Avalonia.StyledElement)(decreaseButton_i_i)).Name = "PART_DecreaseButton";
                            object decreaseButtonObject;
                            {
                                decreaseButtonObject = decreaseButton_i_i;
                                
                                local.AvaloniaNameScope.Register("PART_DecreaseButton", decreaseButtonObject);
                            }
                            global::Avalonia.Controls.RepeatButton decreaseButton_i_o_o = decreaseButton_i_o;
                            global::Avalonia.Data.BindingPriority decreasePriority = global::Avalonia.Data.BindingPriority.Template;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension decreaseThemeResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension ((object)"CustomControls.RepeatButton");
                            XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> decreaseThemeContext = local;
                            local.ProvideTargetProperty = global::Avalonia.StyledElement.ThemeProperty;
                            object decreaseTheme = decreaseThemeResource.ProvideValue((global::System.IServiceProvider)decreaseThemeContext);
                            local.ProvideTargetProperty = null;
                            XamlLoader.XamlClosure_374.XamlClosure_375.DynamicSetters_376.DynamicSetter_1(decreaseButton_i_o_o, decreasePriority, decreaseTheme);
                            ((global::Avalonia.AvaloniaObject)(decreaseButton_i_i)).SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.ColumnProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                            ((global::Avalonia.AvaloniaObject)(decreaseButton_i_i)).SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.RowProperty, 1, global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.Controls.RepeatButton decreaseButtonContent = decreaseButton_i_i;
                            global::Avalonia.Controls.Shapes.Path path_o = new global::Avalonia.Controls.Shapes.Path ();
                            global::Avalonia.Controls.Shapes.Path path_o_i = path_o;
                            ((global::System.ComponentModel.ISupportInitialize)(path_o)).BeginInit();
                            ((global::Avalonia.Controls.ContentControl)(decreaseButtonContent)).Content = (object)(path_o);
                            global::Avalonia.Controls.Shapes.Path decreasePath = path_o_i;
                            global::Avalonia.Controls.Shapes.Path path_o_i_i = decreasePath;
                            local.PushParent(path_o_i_i);
                            global::Avalonia.Controls.Shapes.Path path_o_i_o = path_o_i_i;
                            global::Avalonia.Controls.Shapes.Path path_o_i_i_o = path_o_i_i;
                            global::Avalonia.StyledProperty<global::Avalonia.Media.IBrush> decreaseStrokeProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension decreaseStrokeExtension = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension (new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.CompiledBindingPathBuilder ().Ancestor (typeof (global::Avalonia.Controls.RepeatButton), 0).Property ((global::Avalonia.Data.Core.IPropertyInfo)global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, new global::System.Func<global::System.WeakReference<object>,Avalonia.Data.Core.IPropertyInfo,Avalonia.Data.Core.Plugins.IPropertyAccessor> (global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)).Build());
                            XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> decreaseStrokeContext = local;
                            local.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension decreaseStrokeBinding = decreaseStrokeExtension.ProvideValue((global::System.IServiceProvider)decreaseStrokeContext);
                            local.ProvideTargetProperty = null;
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)path_o_i_i_o, (global::Avalonia.AvaloniaProperty)decreaseStrokeProperty, (global::Avalonia.Data.IBinding)decreaseStrokeBinding, (object)(null));
                            ((global::Avalonia.AvaloniaObject)(path_o_i_o)).SetValue<double>(global::Avalonia.Controls.Shapes.Shape.StrokeThicknessProperty, 1d, global::Avalonia.Data.BindingPriority.Template);
                            ((global::Avalonia.AvaloniaObject)(path_o_i_o)).SetValue<global::Avalonia.Thickness>(global::Avalonia.Layout.Layoutable.MarginProperty, new global::Avalonia.Thickness (0d, 0d, 0d, 1d), global::Avalonia.Data.BindingPriority.Template);
                            ((global::Avalonia.AvaloniaObject)(path_o_i_o)).SetValue<global::Avalonia.Media.Geometry>(global::Avalonia.Controls.Shapes.Path.DataProperty, global::Avalonia.Media.Geometry.Parse ("M 0,0 L 3,3 L 6,0"), global::Avalonia.Data.BindingPriority.Template);
                            {
                                local.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(path_o_i_i)).EndInit();
                            }
                            {
                                local.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(decreaseButton_i_i)).EndInit();
                            }
                            global::Avalonia.Controls.Controls gridChildren_i_i = ((global::Avalonia.Controls.Panel)(grid_i_o)).Children;
                            global::Avalonia.Controls.Presenters.ContentPresenter contentPresenter = new global::Avalonia.Controls.Presenters.ContentPresenter ();
                            global::Avalonia.Controls.Presenters.ContentPresenter contentPresenter_i = contentPresenter;
                            ((global::System.ComponentModel.ISupportInitialize)(contentPresenter)).BeginInit();
                            ((global::Avalonia.Collections.AvaloniaList<Avalonia.Controls.Control>)(gridChildren_i_i)).Add((Avalonia.Controls.Control)(contentPresenter_i));
                            global::Avalonia.Controls.Presenters.ContentPresenter contentPresenter_v = contentPresenter_i;
                            global::Avalonia.Controls.Presenters.ContentPresenter contentTarget = contentPresenter_v;
                            ((global::Avalonia.StyledElement)(contentPresenter_i)).Name = "PART_ContentPresenter";
                            object contentPresenterObject;
                            {
                                contentPresenterObject = contentPresenter_i;
                                
                                local.AvaloniaNameScope.Register("PART_ContentPresenter", contentPresenterObject);
                            }
                            ((global::Avalonia.AvaloniaObject)(contentPresenter_v)).SetValue<int>((global::Avalonia.StyledProperty<int>)global::Avalonia.Controls.Grid.RowSpanProperty, 2, global::Avalonia.Data.BindingPriority.Template);
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)contentPresenter_i, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.ContentControl.ContentTemplateProperty).ProvideValue(), (object)(null));
                            XamlLoader.XamlClosure_374.XamlClosure_375.DynamicSetters_376.DynamicSetter_2(contentTarget, global::Avalonia.Data.BindingPriority.Template, new global::Avalonia.Data.TemplateBinding ((global::Avalonia.StyledProperty<object>)(global::Avalonia.Controls.ContentControl.ContentProperty)).ProvideValue());
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)contentPresenter_i, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty).ProvideValue(), (object)(null));
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)contentPresenter_i, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty).ProvideValue(), (object)(null));
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)contentPresenter_i, (global::Avalonia.AvaloniaProperty)global::Avalonia.Controls.Presenters.ContentPresenter.PaddingProperty, new global::Avalonia.Data.TemplateBinding (global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(), (object)(null));
                            ((global::System.ComponentModel.ISupportInitialize)(contentPresenter_i)).EndInit();
                            {
                                local.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(grid_i_i)).EndInit();
                            }
                            {
                                local.PopParent();
                                ((global::System.ComponentModel.ISupportInitialize)(border_i)).EndInit();
                            }
                            return obj_i;
                        }
                    }
                }
                    
                class DynamicSetters_376
                {
                    public static void DynamicSetter_1(global::Avalonia.StyledElement target, global::Avalonia.Data.BindingPriority p, object v)
                    {
                        global::Avalonia.StyledElement a_target = target;
                        global::Avalonia.Data.BindingPriority a_p = p;
                        object a_v = v;
                        if (v is global::Avalonia.Data.IBinding)
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)target, (global::Avalonia.AvaloniaProperty)global::Avalonia.StyledElement.ThemeProperty, (global::Avalonia.Data.IBinding)a_v, (object)(null));
                        else if (a_v is global::Avalonia.Styling.ControlTheme)
                            ((global::Avalonia.AvaloniaObject)target).SetValue<global::Avalonia.Styling.ControlTheme>(global::Avalonia.StyledElement.ThemeProperty, (global::Avalonia.Styling.ControlTheme)a_v, (global::Avalonia.Data.BindingPriority)a_p);
                        else if (v == null)
                            ((global::Avalonia.AvaloniaObject)target).SetValue<global::Avalonia.Styling.ControlTheme>(global::Avalonia.StyledElement.ThemeProperty, (global::Avalonia.Styling.ControlTheme)a_v, (global::Avalonia.Data.BindingPriority)a_p);
                        else throw new global::System.InvalidCastException ();
                        return;
                    }
                    
                    public static void DynamicSetter_2(global::Avalonia.Controls.Presenters.ContentPresenter target, global::Avalonia.Data.BindingPriority p, global::Avalonia.Data.IBinding v)
                    {
                        global::Avalonia.Controls.Presenters.ContentPresenter a_target = target;
                        global::Avalonia.Data.BindingPriority a_p = p;
                        global::Avalonia.Data.IBinding a_v = v;
                        if ((object)v != null)
                            global::Avalonia.AvaloniaObjectExtensions.Bind((Avalonia.AvaloniaObject)target, (global::Avalonia.AvaloniaProperty)(global::Avalonia.StyledProperty<object>)global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, (global::Avalonia.Data.IBinding)a_v, (object)(null));
                        else ((global::Avalonia.AvaloniaObject)target).SetValue<object>(global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, (object)a_v, (global::Avalonia.Data.BindingPriority)a_p);
                        return;
                    }
                }
            }
        }
    }
}
