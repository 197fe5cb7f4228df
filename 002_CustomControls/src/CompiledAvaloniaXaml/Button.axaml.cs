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
            public static object Build(global::System.IServiceProvider _)
            {
                var __context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(_, new object[]{NamespaceInfoButton.Singleton}, "avares://FastReport.Forms.Avalonia/Themes/Button.axaml");
                {
                    if (_ != null)
                    {
                        // The root object is taken from the service provider when one is supplied,
                        // so resources resolve against the owning ResourceDictionary. With a null
                        // provider, or without a root provider service, RootObject is left unset.
                        var service1 = _.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if (service1 != null)
                        {
                            service1 = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)service1).RootObject;
                            __context.RootObject = (global::Avalonia.Controls.ResourceDictionary)service1;
                        }
                    }
                }
                var __child_1 = new global::Avalonia.Styling.ControlTheme();
                var __parent_144 = __child_1;
                // Every PushParent must be matched by a PopParent before returning. The closing
                // pop just before the return balances this push of the theme itself.
                __context.PushParent(__parent_144);
                // This theme targets CustomControls.ButtonBase, and derived buttons receive it
                // only where it is chosen as their theme or registered under their type key.
                __parent_144.TargetType = typeof(global::CustomControls.ButtonBase);
                var __parent_145 = __parent_144;
                var __parent_146 = __parent_144;
                var __child_2 = new global::Avalonia.Styling.Setter();
                var __parent_147 = __child_2;
                __context.PushParent(__parent_147);
                __parent_147.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                var __parent_148 = __parent_147;
                var __child_3 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Background");
                // Each dynamic resource is given the target property while ProvideValue runs, and
                // the property is cleared straight after. Leaving it set would let the next
                // setter's resource lookup see a stale target.
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                // Because this is a dynamic resource, the returned value follows later changes to
                // the Control.Background resource, for example a theme switch, rather than
                // freezing the color at load time.
                var __value_17 = __child_3.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_148.Value = __value_17;
                __context.PopParent();
                __parent_146.Add(__child_2);
                global::Avalonia.Styling.ControlTheme __parent_149 = __parent_145;
                var __child_4 = new global::Avalonia.Styling.Setter();
                var __parent_150 = __child_4;
                __context.PushParent(__parent_150);
                __parent_150.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                var __parent_151 = __parent_150;
                var __child_5 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_18 = __child_5.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_151.Value = __value_18;
                __context.PopParent();
                __parent_149.Add(__child_4);
                global::Avalonia.Styling.ControlTheme __parent_152 = __parent_145;
                var __child_6 = new global::Avalonia.Styling.Setter();
                var __parent_153 = __child_6;
                __context.PushParent(__parent_153);
                __parent_153.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                var __parent_154 = __parent_153;
                var __child_7 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Foreground");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_19 = __child_7.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_154.Value = __value_19;
                __context.PopParent();
                __parent_152.Add(__child_6);
                var __child_8 = new global::Avalonia.Styling.Setter();
                __child_8.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty;
                // Border thickness 1 on all sides, together with padding 1, gives a 2 pixel inset
                // per side between the outer edge and the content, 4 pixels in total per axis.
                __child_8.Value = new global::Avalonia.Thickness(1, 1, 1, 1);
                __parent_145.Add(__child_8);
                var __child_9 = new global::Avalonia.Styling.Setter();
                __child_9.Property = global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty;
                // A corner radius of 3 rounds the button by default. The :isflat style resets the
                // inner border's radius to 0.
                __child_9.Value = new global::Avalonia.CornerRadius(3, 3, 3, 3);
                __parent_145.Add(__child_9);
                var __child_10 = new global::Avalonia.Styling.Setter();
                __child_10.Property = global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty;
                __child_10.Value = global::Avalonia.Layout.HorizontalAlignment.Center;
                __parent_145.Add(__child_10);
                var __child_11 = new global::Avalonia.Styling.Setter();
                __child_11.Property = global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty;
                __child_11.Value = global::Avalonia.Layout.VerticalAlignment.Center;
                __parent_145.Add(__child_11);
                var __child_12 = new global::Avalonia.Styling.Setter();
                __child_12.Property = global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty;
                __child_12.Value = new global::Avalonia.Thickness(1, 1, 1, 1);
                __parent_145.Add(__child_12);
                var __child_13 = new global::Avalonia.Styling.Setter();
                __child_13.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                // The template content is built lazily through XamlClosure_34 each time a button
                // is templated. The styles here reach the parts named "border" and "text", so that
                // template must keep those names and types.
                __child_13.Value = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate { Content = ((global::System.Func<global::System.IServiceProvider, object>)XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(XamlClosure_34.Build, __context)) };
                __parent_145.Add(__child_13);
                global::Avalonia.Styling.ControlTheme __parent_155 = __parent_145;
                var __child_14 = new global::Avalonia.Styling.Style();
                var __parent_156 = __child_14;
                __context.PushParent(__parent_156);
                // The selector matches the Border named "border" inside the button's template, and
                // only while the button is in the :pointerover state. A template that renames or
                // drops that Border loses the hover colors without any error.
                __parent_156.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover")), typeof(global::Avalonia.Controls.Border)), "border");
                var __parent_157 = __parent_156;
                global::Avalonia.Styling.Style __parent_158 = __parent_156;
                var __child_15 = new global::Avalonia.Styling.Setter();
                var __parent_159 = __child_15;
                __context.PushParent(__parent_159);
                __parent_159.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var __parent_160 = __parent_159;
                var __child_16 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.PointerOver.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_20 = __child_16.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_160.Value = __value_20;
                __context.PopParent();
                __parent_158.Add(__child_15);
                var __child_17 = new global::Avalonia.Styling.Setter();
                var __parent_161 = __child_17;
                __context.PushParent(__parent_161);
                __parent_161.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var __parent_162 = __parent_161;
                var __child_18 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.PointerOver.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_21 = __child_18.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_162.Value = __value_21;
                __context.PopParent();
                __parent_158.Add(__child_17);
                __context.PopParent();
                __parent_155.Add(__child_14);
                global::Avalonia.Styling.ControlTheme __parent_163 = __parent_145;
                var __child_19 = new global::Avalonia.Styling.Style();
                var __parent_164 = __child_19;
                __context.PushParent(__parent_164);
                // Pressed is declared after pointer-over, so when both states hold, which is the
                // usual case while clicking, the pressed colors win because both styles have equal
                // specificity.
                __parent_164.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pressed")), typeof(global::Avalonia.Controls.Border)), "border");
                var __parent_165 = __parent_164;
                global::Avalonia.Styling.Style __parent_166 = __parent_164;
                var __child_20 = new global::Avalonia.Styling.Setter();
                var __parent_167 = __child_20;
                __context.PushParent(__parent_167);
                __parent_167.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var __parent_168 = __parent_167;
                var __child_21 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Pressed.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_22 = __child_21.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_168.Value = __value_22;
                __context.PopParent();
                __parent_166.Add(__child_20);
                var __child_22 = new global::Avalonia.Styling.Setter();
                var __parent_169 = __child_22;
                __context.PushParent(__parent_169);
                __parent_169.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var __parent_170 = __parent_169;
                var __child_23 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Pressed.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_23 = __child_23.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_170.Value = __value_23;
                __context.PopParent();
                __parent_166.Add(__child_22);
                __context.PopParent();
                __parent_163.Add(__child_19);
                global::Avalonia.Styling.ControlTheme __parent_171 = __parent_145;
                var __child_24 = new global::Avalonia.Styling.Style();
                // When the button has no text, the template's TextBlock named "text" is collapsed.
                // IsVisible false removes it from layout, so an icon-only button is not padded out
                // by an empty caption.
                __child_24.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":text-empty")), typeof(global::Avalonia.Controls.TextBlock)), "text");
                var __child_25 = new global::Avalonia.Styling.Setter();
                __child_25.Property = global::Avalonia.Visual.IsVisibleProperty;
                __child_25.Value = false;
                __child_24.Add(__child_25);
                __parent_171.Add(__child_24);
                global::Avalonia.Styling.ControlTheme __parent_172 = __parent_145;
                var __child_26 = new global::Avalonia.Styling.Style();
                // Flat buttons drop the margin and corner rounding on the inner border so they sit
                // flush with neighbors. The theme-level CornerRadius of 3 is overridden only on
                // this Border, not on the control property.
                __child_26.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":isflat")), typeof(global::Avalonia.Controls.Border)), "border");
                var __child_27 = new global::Avalonia.Styling.Setter();
                __child_27.Property = global::Avalonia.Layout.Layoutable.MarginProperty;
                __child_27.Value = new global::Avalonia.Thickness(0, 0, 0, 0);
                __child_26.Add(__child_27);
                var __child_28 = new global::Avalonia.Styling.Setter();
                __child_28.Property = global::Avalonia.Controls.Border.CornerRadiusProperty;
                __child_28.Value = new global::Avalonia.CornerRadius(0, 0, 0, 0);
                __child_26.Add(__child_28);
                __parent_172.Add(__child_26);
                global::Avalonia.Styling.ControlTheme __parent_173 = __parent_145;
                var __child_29 = new global::Avalonia.Styling.Style();
                var __parent_174 = __child_29;
                __context.PushParent(__parent_174);
                // Nested styles under :isdefault are evaluated only while the button carries that
                // class. Their selectors use Nesting, so they resolve against the same button and
                // reach into its template.
                __parent_174.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),
               ":isdefault");
                var __parent_175 = __parent_174;
                global::Avalonia.Styling.Style __parent_176 = __parent_174;
                var __child_30 = new global::Avalonia.Styling.Style();
                var __parent_177 = __child_30;
                __context.PushParent(__parent_177);
                // Default buttons recolor the template border with the Default background and
                // border resources, overriding the base Control.Background and Control.Border
                // while no hover or pressed state applies.
                __parent_177.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)), typeof(global::Avalonia.Controls.Border)), "border");
                var __parent_178 = __parent_177;
                global::Avalonia.Styling.Style __parent_179 = __parent_177;
                var __child_31 = new global::Avalonia.Styling.Setter();
                var __parent_180 = __child_31;
                __context.PushParent(__parent_180);
                __parent_180.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var __parent_181 = __parent_180;
                var __child_32 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_24 = __child_32.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_181.Value = __value_24;
                __context.PopParent();
                __parent_179.Add(__child_31);
                var __child_33 = new global::Avalonia.Styling.Setter();
                var __parent_182 = __child_33;
                __context.PushParent(__parent_182);
                __parent_182.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var __parent_183 = __parent_182;
                var __child_34 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_25 = __child_34.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_183.Value = __value_25;
                __context.PopParent();
                __parent_179.Add(__child_33);
                __context.PopParent();
                __parent_176.Add(__child_30);
                global::Avalonia.Styling.Style __parent_184 = __parent_175;
                var __child_35 = new global::Avalonia.Styling.Style();
                var __parent_185 = __child_35;
                __context.PushParent(__parent_185);
                // The default caption color is set on the TextBlock named "text" directly, so it
                // takes precedence over the Foreground inherited from the button.
                __parent_185.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)), typeof(global::Avalonia.Controls.TextBlock)), "text");
                var __parent_186 = __parent_185;
                global::Avalonia.Styling.Style __parent_187 = __parent_185;
                var __child_36 = new global::Avalonia.Styling.Setter();
                var __parent_188 = __child_36;
                __context.PushParent(__parent_188);
                __parent_188.Property = global::Avalonia.Controls.TextBlock.ForegroundProperty;
                var __parent_189 = __parent_188;
                var __child_37 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.Foreground");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_26 = __child_37.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_189.Value = __value_26;
                __context.PopParent();
                __parent_187.Add(__child_36);
                __context.PopParent();
                __parent_184.Add(__child_35);
                var __child_38 = new global::Avalonia.Styling.Style();
                var __parent_190 = __child_38;
                __context.PushParent(__parent_190);
                // Pointer-over for a default button is nested inside :isdefault, so it is more
                // specific than the plain :pointerover style and uses the Default.PointerOver
                // resources instead of the generic hover colors.
                __parent_190.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":pointerover")), typeof(global::Avalonia.Controls.Border)), "border");
                var __parent_191 = __parent_190;
                global::Avalonia.Styling.Style __parent_192 = __parent_190;
                var __child_39 = new global::Avalonia.Styling.Setter();
                var __parent_193 = __child_39;
                __context.PushParent(__parent_193);
                __parent_193.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var __parent_194 = __parent_193;
                var __child_40 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.PointerOver.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_27 = __child_40.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_194.Value = __value_27;
                __context.PopParent();
                __parent_192.Add(__child_39);
                var __child_41 = new global::Avalonia.Styling.Setter();
                var __parent_195 = __child_41;
                __context.PushParent(__parent_195);
                __parent_195.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var __parent_196 = __parent_195;
                var __child_42 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Button.Default.PointerOver.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_28 = __child_42.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_196.Value = __value_28;
                __context.PopParent();
                __parent_192.Add(__child_41);
                __context.PopParent();
                __parent_184.Add(__child_38);
                __context.PopParent();
                __parent_173.Add(__child_29);
                global::Avalonia.Styling.ControlTheme __parent_197 = __parent_145;
                var __child_43 = new global::Avalonia.Styling.Style();
                var __parent_198 = __child_43;
                __context.PushParent(__parent_198);
                // Disabled styling is grouped under :disabled and declared after the other states.
                // It therefore overrides default-button colors at equal specificity.
                __parent_198.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":disabled");
                var __parent_199 = __parent_198;
                global::Avalonia.Styling.Style __parent_200 = __parent_198;
                var __child_44 = new global::Avalonia.Styling.Style();
                var __parent_201 = __child_44;
                __context.PushParent(__parent_201);
                // The disabled look for the border applies only when the button lacks the :isflat
                // class. A flat disabled button keeps whatever background and border it would
                // otherwise have, while its caption still turns to the disabled foreground below.
                __parent_201.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Not(global::Avalonia.Styling.Selectors.Nesting(
               null), global::Avalonia.Styling.Selectors.Class(null, ":isflat"))), typeof(global::Avalonia.Controls.Border)), "border");
                var __parent_202 = __parent_201;
                global::Avalonia.Styling.Style __parent_203 = __parent_201;
                var __child_45 = new global::Avalonia.Styling.Setter();
                var __parent_204 = __child_45;
                __context.PushParent(__parent_204);
                __parent_204.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                var __parent_205 = __parent_204;
                var __child_46 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Disabled.Background");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_29 = __child_46.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_205.Value = __value_29;
                __context.PopParent();
                __parent_203.Add(__child_45);
                var __child_47 = new global::Avalonia.Styling.Setter();
                var __parent_206 = __child_47;
                __context.PushParent(__parent_206);
                __parent_206.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                var __parent_207 = __parent_206;
                var __child_48 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Disabled.Border");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_30 = __child_48.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_207.Value = __value_30;
                __context.PopParent();
                __parent_203.Add(__child_47);
                __context.PopParent();
                __parent_200.Add(__child_44);
                global::Avalonia.Styling.Style __parent_208 = __parent_199;
                var __child_49 = new global::Avalonia.Styling.Style();
                var __parent_209 = __child_49;
                __context.PushParent(__parent_209);
                // The disabled foreground applies to the caption of every disabled button,
                // including flat ones.
                __parent_209.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)), typeof(global::Avalonia.Controls.TextBlock)), "text");
                var __parent_210 = __parent_209;
                global::Avalonia.Styling.Style __parent_211 = __parent_209;
                var __child_50 = new global::Avalonia.Styling.Setter();
                var __parent_212 = __child_50;
                __context.PushParent(__parent_212);
                __parent_212.Property = global::Avalonia.Controls.TextBlock.ForegroundProperty;
                var __parent_213 = __parent_212;
                var __child_51 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension ("Control.Disabled.Foreground");
                __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var __value_31 = __child_51.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                __parent_213.Value = __value_31;
                __context.PopParent();
                __parent_211.Add(__child_50);
                __context.PopParent();
                __parent_208.Add(__child_49);
                __context.PopParent();
                __parent_171.Add(__child_43);
                __context.PopParent();
                // The completed ControlTheme is returned with all setters and nested styles
                // attached. Callers receive a fresh instance on every Build call.
                return __child_1;
            }
        }
    }
}
