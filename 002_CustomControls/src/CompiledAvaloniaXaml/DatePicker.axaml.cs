/*
 * Builds the control theme for CustomControls.DatePicker at runtime and returns it as a
 * ControlTheme. It adds base setters, a control template and two state styles: one for disabled
 * and one for error. The shared context keeps a stack of parent objects, and each PushParent is
 * matched by a PopParent in the same nested order, so markup extensions always see the right
 * enclosing object. Brushes come from DynamicResourceExtension keys, resolved as bindings, while
 * thickness, corner radius, alignment and padding are fixed values. The template's visual tree is
 * not built here; it is handed to XamlClosure_52.Build for creation later.
 */
#pragma warning disable 1591
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        private partial class XamlClosure_51 {
            public static object Build(global::System.IServiceProvider param) {
                // The context gets the caller's service provider, the namespace info for this
                // theme and the theme's resource URI, which serves as the base for resolving
                // resource lookups.
                XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(param, new object[] { XamlLoader.NamespaceInfoDatePicker.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/DatePicker.axaml");
                object rootProvider;
                // When param is null, or no IRootObjectProvider is registered, RootObject stays
                // unset and building continues. When a root is supplied, it must be a
                // ResourceDictionary, because the cast below requires it.
                if (param != null) {
                    rootProvider = param.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if (rootProvider != null) {
                        rootProvider = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootProvider).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootProvider;
                    }
                }

                // The theme is pushed first and popped only just before the return, so every
                // nested setter and style is built with the theme below it on the parent stack.
                var theme = new global::Avalonia.Styling.ControlTheme();
                context.PushParent(theme);
                theme.TargetType = typeof(global::CustomControls.DatePicker);

                var backgroundSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(backgroundSetter);
                backgroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                // The brush is looked up by the key "Control.Background" at runtime, so replacing
                // that resource later changes the background without rebuilding the theme.
                var backgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Background");
                // Setting ProvideTargetProperty to Setter.Value tells the extension it feeds a
                // setter, so ProvideValue returns an IBinding rather than a resolved brush. It is
                // cleared straight afterwards so the next extension does not see a stale target.
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding backgroundBinding = backgroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                backgroundSetter.Value = backgroundBinding;
                // This pop balances the push of backgroundSetter. If the stack were left
                // unbalanced, later setters would resolve resources against the wrong parent.
                context.PopParent();
                theme.Add(backgroundSetter);

                var foregroundSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(foregroundSetter);
                foregroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                var foregroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Foreground");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding foregroundBinding = foregroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                foregroundSetter.Value = foregroundBinding;
                context.PopParent();
                theme.Add(foregroundSetter);

                // The foreground and border brush setters follow the same pattern, with the keys
                // "Control.Foreground" and "Control.Border".
                var borderBrushSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(borderBrushSetter);
                borderBrushSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                var borderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Border");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding borderBrushBinding = borderBrushResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                borderBrushSetter.Value = borderBrushBinding;
                context.PopParent();
                theme.Add(borderBrushSetter);

                // These five setters use literal values with no resource lookup, so they need no
                // push or pop. For example, Thickness(1,1,1,1) gives a one-unit border on every
                // side, and padding (3,3,3,3) adds three units inside it.
                theme.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Value = new global::Avalonia.Thickness(1, 1, 1, 1) });
                theme.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty, Value = new global::Avalonia.CornerRadius(2, 2, 2, 2) });
                theme.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.CalendarDatePicker.HorizontalContentAlignmentProperty, Value = global::Avalonia.Layout.HorizontalAlignment.Left });
                theme.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.CalendarDatePicker.VerticalContentAlignmentProperty, Value = global::Avalonia.Layout.VerticalAlignment.Center });
                theme.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, Value = new global::Avalonia.Thickness(3, 3, 3, 3) });

                var templateSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(templateSetter);
                templateSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                // The template is pushed as a parent, inside the template setter, while its
                // content factory is created.
                var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                context.PushParent(template);
                // Content holds a factory that calls XamlClosure_52.Build with this context each
                // time the template is applied, so every DatePicker gets its own visual tree.
                template.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(new global::System.Func<global::System.IServiceProvider, object>(XamlClosure_52.Build), context);
                context.PopParent();
                templateSetter.Value = template;
                context.PopParent();
                theme.Add(templateSetter);

                var disabledStyle = new global::Avalonia.Styling.Style();
                context.PushParent(disabledStyle);
                // Nesting(null) stands for the control this theme targets, and Class(":disabled")
                // narrows the match to when that control carries the disabled pseudo-class. Only
                // the child styles added below take effect in that state.
                disabledStyle.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting((global::Avalonia.Styling.Selector)null), ":disabled");

                var disabledBorderStyle = new global::Avalonia.Styling.Style();
                context.PushParent(disabledBorderStyle);
                // The selector reads as the nested control, then into its template, then a Border
                // named "Background". Because this style sits inside the disabled style, it only
                // affects that Border while the DatePicker is disabled.
                disabledBorderStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting((global::Avalonia.Styling.Selector)null)), typeof(global::Avalonia.Controls.Border)), "Background");

                var disabledBackgroundSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(disabledBackgroundSetter);
                disabledBackgroundSetter.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var disabledBackgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Disabled.Background");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding disabledBackgroundBinding = disabledBackgroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                disabledBackgroundSetter.Value = disabledBackgroundBinding;
                context.PopParent();
                disabledBorderStyle.Add(disabledBackgroundSetter);

                var disabledBorderBrushSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(disabledBorderBrushSetter);
                disabledBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var disabledBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Disabled.Border");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding disabledBorderBrushBinding = disabledBorderBrushResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                disabledBorderBrushSetter.Value = disabledBorderBrushBinding;
                context.PopParent();
                disabledBorderStyle.Add(disabledBorderBrushSetter);
                // The pop for disabledBorderStyle comes before it is added to disabledStyle,
                // keeping the stack order the mirror image of the pushes.
                context.PopParent();
                disabledStyle.Add(disabledBorderStyle);

                var disabledButtonStyle = new global::Avalonia.Styling.Style();
                context.PushParent(disabledButtonStyle);
                // This targets the Button named "PART_Button" inside the template, again only
                // while the control is disabled.
                disabledButtonStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting((global::Avalonia.Styling.Selector)null)), typeof(global::Avalonia.Controls.Button)), "PART_Button");

                var disabledForegroundSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(disabledForegroundSetter);
                // TextElement.ForegroundProperty is set on the button, so text inside it picks up
                // the disabled foreground brush.
                disabledForegroundSetter.Property = global::Avalonia.Controls.Documents.TextElement.ForegroundProperty;
                var disabledForegroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Control.Disabled.Foreground");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding disabledForegroundBinding = disabledForegroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                disabledForegroundSetter.Value = disabledForegroundBinding;
                context.PopParent();
                disabledButtonStyle.Add(disabledForegroundSetter);
                context.PopParent();
                disabledStyle.Add(disabledButtonStyle);
                // This closes disabledStyle, so only the theme is left on the stack before the
                // error style starts.
                context.PopParent();
                theme.Add(disabledStyle);

                var errorStyle = new global::Avalonia.Styling.Style();
                context.PushParent(errorStyle);
                // Unlike the disabled case, ":error" is placed on the nested control inside a
                // single selector, before entering the template. The style matches the Border
                // named "Background" only while the DatePicker has the error pseudo-class, and no
                // separate parent style is needed.
                errorStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting((global::Avalonia.Styling.Selector)null), ":error")), typeof(global::Avalonia.Controls.Border)), "Background");

                var errorBorderBrushSetter = new global::Avalonia.Styling.Setter();
                context.PushParent(errorBorderBrushSetter);
                errorBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                // The error border brush uses the "SystemControlErrorTextForegroundBrush" key,
                // looked up dynamically like the other brushes.
                var errorBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("SystemControlErrorTextForegroundBrush");
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                global::Avalonia.Data.IBinding errorBorderBrushBinding = errorBorderBrushResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                errorBorderBrushSetter.Value = errorBorderBrushBinding;
                context.PopParent();
                errorStyle.Add(errorBorderBrushSetter);
                context.PopParent();
                theme.Add(errorStyle);
                // This final pop removes the theme and returns the parent stack to the state it
                // had on entry before the finished theme is returned.
                context.PopParent();
                return theme;
            }
        }
    }
}
#pragma warning restore 1591
