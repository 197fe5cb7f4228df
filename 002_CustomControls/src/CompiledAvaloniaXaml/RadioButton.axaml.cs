/*
 * Builds an Avalonia ControlTheme for RadioButton in code. It sets a default foreground, padding
 * and alignments, and attaches a control template whose visual tree is built later by
 * XamlClosure_384.Build. Nested styles recolor the template's ellipse named OuterEllipse and show
 * or resize the one named CheckGlyph under the pointer-over, disabled, pressed and checked
 * pseudo-classes. Each object is pushed onto the shared context's parent stack while its
 * properties are set, and popped before it is added to its owner, so DynamicResourceExtension sees
 * the right parent chain; BeginStyle and EndStyle must therefore be called in matched, nested
 * pairs.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_383
        {
            /// <summary>
            /// Returns the finished theme typed as object; a null serviceProvider is accepted and
            /// simply leaves the context without a root object.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var context = new XamlIlContext.Context<ResourceDictionary>(serviceProvider,
                    new object[] { XamlLoader.NamespaceInfoRadioButton.Singleton },
                    "avares://FastReport.Forms.Avalonia/Themes/RadioButton.axaml");
                if (serviceProvider != null)
                {
                    var rootProvider = serviceProvider.GetService(typeof(IRootObjectProvider));
                    if (rootProvider != null)
                    {
                        // The root object is taken from IRootObjectProvider and stored on the
                        // context, so dynamic resource lookups can resolve against the enclosing
                        // ResourceDictionary.
                        var rootObject = ((IRootObjectProvider)rootProvider).RootObject;
                        context.RootObject = (ResourceDictionary)rootObject;
                    }
                }

                var theme = new ControlTheme();
                // The theme stays at the bottom of the parent stack until the pop just before the
                // return; every push in between is matched by a pop.
                context.PushParent(theme);
                theme.TargetType = typeof(global::Avalonia.Controls.RadioButton);

                // Foreground is the only top-level setter bound to a resource key; the setters
                // that follow assign literal values.
                AddResourceSetter(context, theme, TemplatedControl.ForegroundProperty, "Control.Foreground");
                // A Thickness of (4, 0, 0, 0) puts 4 units of space on the left side only, between
                // the glyph and the content.
                theme.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = new Thickness(4.0, 0.0, 0.0, 0.0) });
                theme.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Left });
                theme.Add(new Setter { Property = Layoutable.VerticalAlignmentProperty, Value = VerticalAlignment.Center });
                theme.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Left });
                theme.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });

                var templateSetter = new Setter();
                context.PushParent(templateSetter);
                templateSetter.Property = TemplatedControl.TemplateProperty;
                var template = new ControlTemplate();
                context.PushParent(template);
                // The template content is deferred, so XamlClosure_384.Build runs with the
                // captured context each time the template is applied, not while the theme is
                // built.
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(
                    new Func<IServiceProvider, object>(XamlClosure_384.Build), context);
                // The template is popped before it becomes the setter's value, and the setter is
                // popped before it is added to the theme, keeping the stack aligned.
                context.PopParent();
                templateSetter.Value = template;
                context.PopParent();
                theme.Add(templateSetter);

                // unchecked, pointer over
                var pointerOverStyle = BeginStyle(context, PseudoClass(":pointerover"));
                AddOuterEllipseStyle(context, pointerOverStyle,
                    "RadioButton.Unchecked.PointerOver.Border", "RadioButton.Unchecked.PointerOver.Background");
                EndStyle(context, theme, pointerOverStyle);

                // unchecked, disabled
                var disabledStyle = BeginStyle(context, PseudoClass(":disabled"));
                // Nested inside the disabled style, this selects the ContentPresenter in the
                // RadioButton's template, so disabled text takes the disabled foreground resource.
                var presenterStyle = BeginStyle(context,
                    Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(ContentPresenter)));
                AddResourceSetter(context, presenterStyle, ContentPresenter.ForegroundProperty, "Control.Disabled.Foreground");
                EndStyle(context, disabledStyle, presenterStyle);
                AddOuterEllipseStyle(context, disabledStyle,
                    "RadioButton.Unchecked.Disabled.Border", "RadioButton.Unchecked.Disabled.Background");
                EndStyle(context, theme, disabledStyle);

                // unchecked, pressed
                var pressedStyle = BeginStyle(context, PseudoClass(":pressed"));
                AddOuterEllipseStyle(context, pressedStyle,
                    "RadioButton.Unchecked.Pressed.Border", "RadioButton.Unchecked.Pressed.Background");
                // This style is never pushed onto the context because its setters hold literal
                // values and need no resource lookup.
                var pressedGlyphStyle = new Style { Selector = NamedEllipse("CheckGlyph") };
                // While pressed, CheckGlyph shrinks to 4 by 4 and becomes fully opaque, so a small
                // dot shows even before the button is checked.
                pressedGlyphStyle.Add(new Setter { Property = Layoutable.WidthProperty, Value = 4.0 });
                pressedGlyphStyle.Add(new Setter { Property = Layoutable.HeightProperty, Value = 4.0 });
                pressedGlyphStyle.Add(new Setter { Property = Visual.OpacityProperty, Value = 1.0 });
                pressedStyle.Add(pressedGlyphStyle);
                EndStyle(context, theme, pressedStyle);

                // checked
                var checkedStyle = BeginStyle(context, PseudoClass(":checked"));
                AddOuterEllipseStyle(context, checkedStyle,
                    "RadioButton.Checked.Border", "RadioButton.Checked.Background");
                var checkedGlyphStyle = new Style { Selector = NamedEllipse("CheckGlyph") };
                // When checked, only the opacity changes, so CheckGlyph keeps the size its
                // template gives it.
                checkedGlyphStyle.Add(new Setter { Property = Visual.OpacityProperty, Value = 1.0 });
                checkedStyle.Add(checkedGlyphStyle);

                // Because it is nested under checkedStyle, this selector applies only when
                // :checked and :pointerover hold together.
                var checkedPointerOverStyle = BeginStyle(context, PseudoClass(":pointerover"));
                AddOuterEllipseStyle(context, checkedPointerOverStyle,
                    "RadioButton.Checked.PointerOver.Border", "RadioButton.Checked.PointerOver.Background");
                EndStyle(context, checkedStyle, checkedPointerOverStyle);

                var checkedDisabledStyle = BeginStyle(context, PseudoClass(":disabled"));
                AddOuterEllipseStyle(context, checkedDisabledStyle,
                    "RadioButton.Checked.Disabled.Border", "RadioButton.Checked.Disabled.Background");
                EndStyle(context, checkedStyle, checkedDisabledStyle);

                var checkedPressedStyle = BeginStyle(context, PseudoClass(":pressed"));
                AddOuterEllipseStyle(context, checkedPressedStyle,
                    "RadioButton.Checked.Pressed.Border", "RadioButton.Checked.Pressed.Background");
                EndStyle(context, checkedStyle, checkedPressedStyle);

                // The checked style is closed only after all three of its nested states have been
                // added to it.
                EndStyle(context, theme, checkedStyle);

                context.PopParent();
                return theme;
            }

            private static Selector PseudoClass(string name)
            {
                // The name passed in keeps its leading colon, for example ":pressed", and applies
                // to the control the style nests under.
                return Selectors.Class(Selectors.Nesting(null), name);
            }

            private static Selector NamedEllipse(string name)
            {
                // For the name "OuterEllipse" this matches the Ellipse named OuterEllipse inside
                // the nesting control's template.
                return Selectors.Name(
                    Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(Ellipse)), name);
            }

            /// <summary>
            /// Leaves the new style on the parent stack, so the caller must close it with EndStyle
            /// after adding its setters and children.
            /// </summary>
            private static Style BeginStyle(XamlIlContext.Context<ResourceDictionary> context, Selector selector)
            {
                var style = new Style();
                context.PushParent(style);
                style.Selector = selector;
                return style;
            }

            private static void EndStyle(XamlIlContext.Context<ResourceDictionary> context, StyleBase parent, Style style)
            {
                // Pops first and then adds the style to its parent, which must be the object that
                // lay directly beneath it on the stack.
                context.PopParent();
                parent.Add(style);
            }

            private static void AddOuterEllipseStyle(XamlIlContext.Context<ResourceDictionary> context, StyleBase parent,
                string strokeKey, string fillKey)
            {
                // Each call builds a fresh style with two setters, stroke first and then fill,
                // each bound to the given resource key.
                var ellipseStyle = BeginStyle(context, NamedEllipse("OuterEllipse"));
                AddResourceSetter(context, ellipseStyle, Shape.StrokeProperty, strokeKey);
                AddResourceSetter(context, ellipseStyle, Shape.FillProperty, fillKey);
                EndStyle(context, parent, ellipseStyle);
            }

            private static void AddResourceSetter(XamlIlContext.Context<ResourceDictionary> context, StyleBase style,
                AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                var extension = new DynamicResourceExtension(resourceKey);
                // The target property is set to Setter.Value only while ProvideValue runs, and
                // cleared afterwards so later extensions do not see a stale target.
                context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                var value = extension.ProvideValue(context);
                context.ProvideTargetProperty = null;
                setter.Value = value;
                context.PopParent();
                style.Add(setter);
            }
        }
    }
}
