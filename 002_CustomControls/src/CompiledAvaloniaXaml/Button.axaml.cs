/*
 * Builds the visual theme for CustomControls.ButtonBase as an Avalonia ControlTheme and returns it
 * to the resource dictionary that is loading it. Build first adds base setters: brushes looked up
 * as dynamic resources, plus a fixed border, corner radius, alignment, padding and a deferred
 * control template. It then adds nested styles for pointer-over, pressed, empty text, flat,
 * default and disabled states. These styles target the Border named "border" and the TextBlock
 * named "text" inside that template. A parent stack in the context is pushed before each
 * dynamic-resource lookup and popped after it, and every push is matched so the stack is empty
 * again on return.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Metadata;
using Avalonia.Platform;
using Avalonia.Styling;
using System.Linq;
using SkiaSharp;
#pragma warning disable 414, 169, 219, 612, 618
#nullable disable
namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        partial class XamlClosure_33
        {
            /// <summary>
            /// Takes the loader's service provider, which may be null, and returns the finished
            /// ControlTheme typed as object so the loader can store it as a dictionary value.
            /// </summary>
            public static object Build(global::System.IServiceProvider _)
            {
                // The context carries the service provider, the namespace info used to resolve
                // types, and the resource URI used as the base for relative lookups. Its root is
                // typed as a ResourceDictionary.
                var __context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(_, new object[]{NamespaceInfoButton.Singleton}, "avares://FastReport.Forms.Avalonia/Themes/Button.axaml");
                {
                    // With a null provider the root lookup is skipped and RootObject stays unset,
                    // but the rest of Build still runs.
                    if (_ != null)
                    {
                        // The root object provider gives access to the dictionary that contains
                        // this theme, so dynamic resources can later be searched from it.
                        var service1 = _.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (service1 != null)
                        {
                            // The provider object is reused to hold the root itself, replacing the
                            // service reference.
                            service1 = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)service1).RootObject;
                            // This is an explicit class cast, so a root that is not a
                            // ResourceDictionary throws InvalidCastException here.
                            __context.RootObject = (global::Avalonia.Controls.ResourceDictionary)service1;
                        }
                    }
                }
                var theme = new global::Avalonia.Styling.ControlTheme();
                // The theme is the outermost parent on the stack and is popped only at the very
                // end, after all nested styles have been added.
                __context.PushParent(theme);
                // Setting TargetType ties these setters and styles to ButtonBase, the type whose
                // template supplies the named Border and TextBlock.
                theme.TargetType = typeof(global::CustomControls.ButtonBase);
                var backgroundSetter = new global::Avalonia.Styling.Setter();
                // The setter is pushed so that the markup extension below can find it as its
                // immediate parent while providing a value.
                __context.PushParent(backgroundSetter);
                backgroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                // A dynamic resource is looked up by key at run time instead of once here, so the
                // brush follows later changes to the resource, such as a theme variant switch.
                var backgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Background");
                // Pointing ProvideTargetProperty at Setter.Value tells the extension it is filling
                // a setter value, so it returns a deferred resource binding rather than a resolved
                // brush.
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var backgroundBinding = backgroundResource.ProvideValue(__context);
                // The target property is cleared right away so that the next extension does not
                // see a stale target.
                __context.ProvideTargetProperty = null;
                backgroundSetter.Value = backgroundBinding;
                // The setter leaves the parent stack before it is added, which keeps the stack in
                // step with the nesting of the objects.
                __context.PopParent();
                theme.Add(backgroundSetter);
                // Border brush and foreground below follow the same push, provide, clear and pop
                // sequence as the background.
                var borderBrushSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(borderBrushSetter);
                borderBrushSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                var borderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var borderBrushBinding = borderBrushResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                borderBrushSetter.Value = borderBrushBinding;
                __context.PopParent();
                theme.Add(borderBrushSetter);
                var foregroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(foregroundSetter);
                foregroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                var foregroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Foreground");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var foregroundBinding = foregroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                foregroundSetter.Value = foregroundBinding;
                __context.PopParent();
                theme.Add(foregroundSetter);
                // Fixed values need no markup extension, so these setters skip the parent stack
                // and the provide-target steps entirely.
                var borderThicknessSetter = new global::Avalonia.Styling.Setter();
                borderThicknessSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty;
                // The control has a one-pixel border on each of its four sides by default.
                borderThicknessSetter.Value = new global::Avalonia.Thickness(1, 1, 1, 1);
                theme.Add(borderThicknessSetter);
                var cornerRadiusSetter = new global::Avalonia.Styling.Setter();
                cornerRadiusSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty;
                // Each corner is rounded with a radius of 3; the flat style later sets this back
                // to 0 on the inner Border.
                cornerRadiusSetter.Value = new global::Avalonia.CornerRadius(3, 3, 3, 3);
                theme.Add(cornerRadiusSetter);
                var horizontalContentAlignmentSetter = new global::Avalonia.Styling.Setter();
                horizontalContentAlignmentSetter.Property = global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty;
                // Content is centred on both axes unless a control sets these alignment properties
                // locally.
                horizontalContentAlignmentSetter.Value = global::Avalonia.Layout.HorizontalAlignment.Center;
                theme.Add(horizontalContentAlignmentSetter);
                var verticalContentAlignmentSetter = new global::Avalonia.Styling.Setter();
                verticalContentAlignmentSetter.Property = global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty;
                verticalContentAlignmentSetter.Value = global::Avalonia.Layout.VerticalAlignment.Center;
                theme.Add(verticalContentAlignmentSetter);
                var paddingSetter = new global::Avalonia.Styling.Setter();
                paddingSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty;
                // The inner padding is one pixel on each side.
                paddingSetter.Value = new global::Avalonia.Thickness(1, 1, 1, 1);
                theme.Add(paddingSetter);
                var templateSetter = new global::Avalonia.Styling.Setter();
                templateSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                // The template body is not built here. DeferredTransformationFactoryV2 wraps
                // XamlClosure_34.Build together with the current context, so a fresh visual tree
                // is created each time the template is applied to a control.
                templateSetter.Value = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate { Content = ((global::System.Func<global::System.IServiceProvider, object>)XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(XamlClosure_34.Build, __context)) };
                theme.Add(templateSetter);
                // The pointer-over style is pushed because its setters resolve dynamic resources
                // and need it as an ancestor on the stack.
                var pointerOverStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(pointerOverStyle);
                // Read inside out, the selector means ^:pointerover /template/ Border#border. It
                // matches the Border named "border" in the template of a themed control that has
                // the pointer over it. If the template has no Border with that name, this style
                // does nothing.
                pointerOverStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover")), typeof(global::Avalonia.Controls.Border)), "border");
                var pointerOverBackgroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(pointerOverBackgroundSetter);
                // The setter writes Border.BackgroundProperty on the inner Border itself, not the
                // control's own Background set at the top of the theme.
                pointerOverBackgroundSetter.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var pointerOverBackgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.PointerOver.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var pointerOverBackgroundBinding = pointerOverBackgroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                pointerOverBackgroundSetter.Value = pointerOverBackgroundBinding;
                __context.PopParent();
                pointerOverStyle.Add(pointerOverBackgroundSetter);
                var pointerOverBorderBrushSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(pointerOverBorderBrushSetter);
                pointerOverBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var pointerOverBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.PointerOver.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var pointerOverBorderBrushBinding = pointerOverBorderBrushResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                pointerOverBorderBrushSetter.Value = pointerOverBorderBrushBinding;
                __context.PopParent();
                pointerOverStyle.Add(pointerOverBorderBrushSetter);
                // Both setters have been added, so the style leaves the stack before it joins the
                // theme.
                __context.PopParent();
                theme.Add(pointerOverStyle);
                // The pressed style is added after pointer-over. When a control is both hovered
                // and pressed, the later style's setters take precedence, so the pressed colours
                // show.
                var pressedStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(pressedStyle);
                // Same chain as pointer-over but with :pressed: ^:pressed /template/
                // Border#border.
                pressedStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pressed")), typeof(global::Avalonia.Controls.Border)), "border");
                var pressedBackgroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(pressedBackgroundSetter);
                pressedBackgroundSetter.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var pressedBackgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Pressed.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var pressedBackgroundBinding = pressedBackgroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                pressedBackgroundSetter.Value = pressedBackgroundBinding;
                __context.PopParent();
                pressedStyle.Add(pressedBackgroundSetter);
                var pressedBorderBrushSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(pressedBorderBrushSetter);
                pressedBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var pressedBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Pressed.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var pressedBorderBrushBinding = pressedBorderBrushResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                pressedBorderBrushSetter.Value = pressedBorderBrushBinding;
                __context.PopParent();
                pressedStyle.Add(pressedBorderBrushSetter);
                __context.PopParent();
                theme.Add(pressedStyle);
                // Has no push, because its only setter is a plain boolean.
                var textEmptyStyle = new global::Avalonia.Styling.Style();
                // The selector is ^:text-empty /template/ TextBlock#text. While the control
                // carries the :text-empty pseudo-class, the caption TextBlock is hidden.
                textEmptyStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":text-empty")), typeof(global::Avalonia.Controls.TextBlock)), "text");
                var textHiddenSetter = new global::Avalonia.Styling.Setter();
                textHiddenSetter.Property = global::Avalonia.Visual.IsVisibleProperty;
                // With IsVisible set to false the TextBlock takes no layout space, so the content
                // area is left to whatever else the template shows.
                textHiddenSetter.Value = false;
                textEmptyStyle.Add(textHiddenSetter);
                theme.Add(textEmptyStyle);
                var flatStyle = new global::Avalonia.Styling.Style();
                // The selector is ^:isflat /template/ Border#border, so a flat button changes only
                // its inner Border.
                flatStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":isflat")), typeof(global::Avalonia.Controls.Border)), "border");
                var flatMarginSetter = new global::Avalonia.Styling.Setter();
                flatMarginSetter.Property = global::Avalonia.Layout.Layoutable.MarginProperty;
                // A zero margin and zero corner radius make the flat Border fill its space with
                // square corners, overriding the radius of 3 carried by the control.
                flatMarginSetter.Value = new global::Avalonia.Thickness(0, 0, 0, 0);
                flatStyle.Add(flatMarginSetter);
                var flatCornerRadiusSetter = new global::Avalonia.Styling.Setter();
                flatCornerRadiusSetter.Property = global::Avalonia.Controls.Border.CornerRadiusProperty;
                flatCornerRadiusSetter.Value = new global::Avalonia.CornerRadius(0, 0, 0, 0);
                flatStyle.Add(flatCornerRadiusSetter);
                theme.Add(flatStyle);
                // The default style is a container: it applies nothing by itself and gives the
                // :isdefault condition to the styles nested inside it.
                var defaultStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(defaultStyle);
                // Nesting(null) here stands for the enclosing theme target, so this selector is
                // ^:isdefault on the ButtonBase itself.
                defaultStyle.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),
               ":isdefault");
                var defaultBorderStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(defaultBorderStyle);
                // Inside the :isdefault style, Nesting refers to that parent selector. The result
                // is ^:isdefault /template/ Border#border, with no further pseudo-class required.
                defaultBorderStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)), typeof(global::Avalonia.Controls.Border)), "border");
                var defaultBackgroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(defaultBackgroundSetter);
                defaultBackgroundSetter.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                // A default button gets its own background and border brushes whenever it has
                // :isdefault, not only on hover.
                var defaultBackgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var defaultBackgroundBinding = defaultBackgroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                defaultBackgroundSetter.Value = defaultBackgroundBinding;
                __context.PopParent();
                defaultBorderStyle.Add(defaultBackgroundSetter);
                var defaultBorderBrushSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(defaultBorderBrushSetter);
                defaultBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var defaultBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var defaultBorderBrushBinding = defaultBorderBrushResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                defaultBorderBrushSetter.Value = defaultBorderBrushBinding;
                __context.PopParent();
                defaultBorderStyle.Add(defaultBorderBrushSetter);
                __context.PopParent();
                defaultStyle.Add(defaultBorderStyle);
                var defaultTextStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(defaultTextStyle);
                // The caption TextBlock of a default button gets a separate foreground. It is set
                // on the TextBlock itself, so it overrides the foreground the TextBlock would
                // otherwise inherit from the control.
                defaultTextStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)), typeof(global::Avalonia.Controls.TextBlock)), "text");
                var defaultForegroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(defaultForegroundSetter);
                defaultForegroundSetter.Property = global::Avalonia.Controls.TextBlock.ForegroundProperty;
                var defaultForegroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.Foreground");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var defaultForegroundBinding = defaultForegroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                defaultForegroundSetter.Value = defaultForegroundBinding;
                __context.PopParent();
                defaultTextStyle.Add(defaultForegroundSetter);
                __context.PopParent();
                defaultStyle.Add(defaultTextStyle);
                var defaultPointerOverStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(defaultPointerOverStyle);
                // Because this nests under :isdefault, both pseudo-classes must be present: a
                // default button with the pointer over it.
                defaultPointerOverStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover")), typeof(global::Avalonia.Controls.Border)), "border");
                // It is added after the plain default border style, so on hover these brushes take
                // precedence over the non-hover default brushes.
                var defaultPointerOverBackgroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(defaultPointerOverBackgroundSetter);
                defaultPointerOverBackgroundSetter.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                // A default button keeps a separate hover palette, since defaultStyle comes after
                // the outer pointer-over style in the theme.
                var defaultPointerOverBackgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.PointerOver.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var defaultPointerOverBackgroundBinding = defaultPointerOverBackgroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                defaultPointerOverBackgroundSetter.Value = defaultPointerOverBackgroundBinding;
                __context.PopParent();
                defaultPointerOverStyle.Add(defaultPointerOverBackgroundSetter);
                var defaultPointerOverBorderBrushSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(defaultPointerOverBorderBrushSetter);
                defaultPointerOverBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var defaultPointerOverBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.PointerOver.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var defaultPointerOverBorderBrushBinding = defaultPointerOverBorderBrushResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                defaultPointerOverBorderBrushSetter.Value = defaultPointerOverBorderBrushBinding;
                __context.PopParent();
                defaultPointerOverStyle.Add(defaultPointerOverBorderBrushSetter);
                __context.PopParent();
                defaultStyle.Add(defaultPointerOverStyle);
                // This pops the :isdefault container, whose three nested styles are now complete.
                __context.PopParent();
                theme.Add(defaultStyle);
                // The disabled container is added last in the theme, so its setters take
                // precedence over the earlier state styles when they apply to the same element.
                var disabledStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(disabledStyle);
                // Matches the themed control while it has the :disabled pseudo-class.
                disabledStyle.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":disabled");
                var disabledBorderStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(disabledBorderStyle);
                // The selector is ^:not(:isflat) /template/ Border#border, so a disabled flat
                // button keeps its current Border brushes instead of the disabled ones.
                disabledBorderStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Nesting(
               null), global::Avalonia.Styling.Selectors.Class(null, ":isflat"))), typeof(global::Avalonia.Controls.Border)), "border");
                var disabledBackgroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(disabledBackgroundSetter);
                disabledBackgroundSetter.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                // Disabled background and border brushes come from the shared Control.Disabled
                // keys rather than Button-specific ones.
                var disabledBackgroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Disabled.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var disabledBackgroundBinding = disabledBackgroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                disabledBackgroundSetter.Value = disabledBackgroundBinding;
                __context.PopParent();
                disabledBorderStyle.Add(disabledBackgroundSetter);
                var disabledBorderBrushSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(disabledBorderBrushSetter);
                disabledBorderBrushSetter.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var disabledBorderBrushResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Disabled.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var disabledBorderBrushBinding = disabledBorderBrushResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                disabledBorderBrushSetter.Value = disabledBorderBrushBinding;
                __context.PopParent();
                disabledBorderStyle.Add(disabledBorderBrushSetter);
                __context.PopParent();
                disabledStyle.Add(disabledBorderStyle);
                var disabledTextStyle = new global::Avalonia.Styling.Style();
                __context.PushParent(disabledTextStyle);
                // Unlike the disabled border style, this one has no :isflat exclusion, so the
                // caption of every disabled button, flat or not, switches to the disabled
                // foreground.
                disabledTextStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)), typeof(global::Avalonia.Controls.TextBlock)), "text");
                var disabledForegroundSetter = new global::Avalonia.Styling.Setter();
                __context.PushParent(disabledForegroundSetter);
                disabledForegroundSetter.Property = global::Avalonia.Controls.TextBlock.ForegroundProperty;
                // This foreground is set on the TextBlock, so it also overrides the default-button
                // foreground for a disabled default button.
                var disabledForegroundResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Disabled.Foreground");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var disabledForegroundBinding = disabledForegroundResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                disabledForegroundSetter.Value = disabledForegroundBinding;
                __context.PopParent();
                disabledTextStyle.Add(disabledForegroundSetter);
                __context.PopParent();
                disabledStyle.Add(disabledTextStyle);
                __context.PopParent();
                theme.Add(disabledStyle);
                // This final pop removes the theme, leaving the context's parent stack as it was
                // before Build pushed anything.
                __context.PopParent();
                // The caller receives the theme as the dictionary value and is responsible for
                // placing it in the resource dictionary.
                return theme;
            }
        }
    }
}
