/*
 * Builds, in code, the Avalonia ControlTheme that styles CustomControls.ToolStripDropDownButton
 * and returns it to whatever loads the resource dictionary. Build creates a context from the
 * caller's service provider and takes the root ResourceDictionary from it when one is supplied. It
 * then adds base setters, a template setter whose visual tree comes from XamlClosure_395.Build,
 * and nested styles for the hover or open, disabled, vertical and empty-text states. Every object
 * that resolves dynamic resources or a template is pushed onto the context's parent stack before
 * its values are set and popped afterwards, so each Push needs a matching Pop.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Styling;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Controls.Templates;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Interactivity;
using CompiledAvaloniaXaml;

namespace CompiledAvaloniaXaml
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public partial class XamlLoader
    {
        private partial class XamlClosure_394
        {
            /// <summary>
            /// Returns the finished theme as object. param may be null; the theme is still built,
            /// but the context then has no root object to resolve resources against.
            /// </summary>
            public static object Build(global::System.IServiceProvider param)
            {
                // The context carries the service provider, the namespace info singleton and a
                // base URI; the markup extensions and the deferred template below read all of
                // these from it.
                var __context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(param, new object[] { NamespaceInfoToolStripDropDownButton.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ToolStripDropDownButton.axaml");
                // Setting the root object is optional: the code skips it when there is no provider
                // or the provider has no IRootObjectProvider service.
                if (param != null)
                {
                    object __rootTmp = param.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    // The explicit cast means a root object that is not a ResourceDictionary
                    // throws InvalidCastException here instead of being ignored.
                    if (__rootTmp != null)
                        __context.RootObject = (global::Avalonia.Controls.ResourceDictionary)((global::Avalonia.Markup.Xaml.IRootObjectProvider)__rootTmp).RootObject;
                }
                var theme = new global::Avalonia.Styling.ControlTheme();
                {
                    // The theme stays on the parent stack until the matching PopParent at the end
                    // of the method, so every nested setter and style sees it as an ancestor while
                    // resolving values.
                    __context.PushParent(theme);
                    // Restricts the theme to ToolStripDropDownButton; every Nesting(null) selector
                    // below refers to the control this theme is applied to.
                    theme.TargetType = typeof(global::CustomControls.ToolStripDropDownButton);
                    {
                        var item = new global::Avalonia.Styling.Setter();
                        {
                            // The setter is pushed so the dynamic resource below knows which
                            // object it is being provided for.
                            __context.PushParent(item);
                            item.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                            // ProvideTargetProperty tells the extension that its value is going
                            // into Setter.Value; it is cleared right after so the next literal or
                            // extension does not see a stale target.
                            __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                            // A DynamicResourceExtension looks up "ToolButton.Background" by key
                            // at runtime, so swapping the brush in the resources restyles existing
                            // buttons; a missing key leaves the value unresolved rather than
                            // failing here.
                            item.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ToolButton.Background").ProvideValue(__context);
                            __context.ProvideTargetProperty = null;
                            __context.PopParent();
                        }
                        theme.Add(item);
                    }
                    {
                        var item = new global::Avalonia.Styling.Setter();
                        {
                            __context.PushParent(item);
                            // Same push, target, resolve, clear and pop sequence as the background
                            // setter, this time for the border brush.
                            item.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                            __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                            item.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ToolButton.Border").ProvideValue(__context);
                            __context.ProvideTargetProperty = null;
                            __context.PopParent();
                        }
                        theme.Add(item);
                    }
                    {
                        var item = new global::Avalonia.Styling.Setter();
                        {
                            __context.PushParent(item);
                            // Foreground follows the same dynamic resource pattern, keyed
                            // "ToolButton.Foreground".
                            item.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                            __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                            item.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ToolButton.Foreground").ProvideValue(__context);
                            __context.ProvideTargetProperty = null;
                            __context.PopParent();
                        }
                        theme.Add(item);
                    }
                    // Literal values need no markup extension, so these setters skip the context
                    // push and pop.
                    theme.Add(new global::Avalonia.Styling.Setter
                    {
                        Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty,
                        Value = new global::Avalonia.Thickness(1d, 1d, 1d, 1d)
                    });
                    // A 2-pixel radius on every corner, drawn with the 1-pixel border set just
                    // above.
                    theme.Add(new global::Avalonia.Styling.Setter
                    {
                        Property = global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty,
                        Value = new global::Avalonia.CornerRadius(2d, 2d, 2d, 2d)
                    });
                    // Content is centered on both axes by default; the vertical-mode styles
                    // further down change layout only inside the template, not these values.
                    theme.Add(new global::Avalonia.Styling.Setter
                    {
                        Property = global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty,
                        Value = global::Avalonia.Layout.HorizontalAlignment.Center
                    });
                    theme.Add(new global::Avalonia.Styling.Setter
                    {
                        Property = global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty,
                        Value = global::Avalonia.Layout.VerticalAlignment.Center
                    });
                    // One pixel of padding on each side, separate from the 1-pixel border.
                    theme.Add(new global::Avalonia.Styling.Setter
                    {
                        Property = global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty,
                        Value = new global::Avalonia.Thickness(1d, 1d, 1d, 1d)
                    });
                    {
                        var item = new global::Avalonia.Styling.Setter();
                        {
                            // Both the setter and the template are pushed, so the deferred factory
                            // captures a parent chain that includes them.
                            __context.PushParent(item);
                            item.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                            var template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                            __context.PushParent(template);
                            // The template's Control tree is not built here;
                            // DeferredTransformationFactoryV2 wraps XamlClosure_395.Build together
                            // with this context, and that function runs when the template is
                            // applied to a button.
                            template.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(new global::System.Func<global::System.IServiceProvider, object>(XamlClosure_395.Build), __context);
                            __context.PopParent();
                            // The template is assigned only after its content factory is set and
                            // its parent popped, keeping the push/pop pairs balanced.
                            item.Value = template;
                            __context.PopParent();
                        }
                        theme.Add(item);
                    }
                    {
                        var item = new global::Avalonia.Styling.Style();
                        {
                            __context.PushParent(item);
                            // The Or selector matches when the button has either the :pointerover
                            // or the :isdropdownopen pseudo-class, so a button whose drop-down is
                            // open keeps its hover look after the pointer leaves it.
                            item.Selector = global::Avalonia.Styling.Selectors.Or(new global::System.Collections.Generic.List<global::Avalonia.Styling.Selector>()
                            {
                                global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),":pointerover"),
                                global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),":isdropdownopen")
                            });
                            {
                                var subItem = new global::Avalonia.Styling.Style();
                                {
                                    __context.PushParent(subItem);
                                    // Targets only the Border named "border" inside the button's
                                    // template; if the template renamed or replaced that Border,
                                    // the hover brushes would simply never match.
                                    subItem.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::Avalonia.Controls.Border)),"border");
                                    {
                                        var subSubItem = new global::Avalonia.Styling.Setter();
                                        {
                                            __context.PushParent(subSubItem);
                                            subSubItem.Property = global::Avalonia.Controls.Border.BackgroundProperty;
                                            __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                                            // The template Border's own background is replaced
                                            // with the hover brush, not the control's Background
                                            // property, so the base Background setter is left as
                                            // it is.
                                            subSubItem.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ToolButton.PointerOver.Background").ProvideValue(__context);
                                            __context.ProvideTargetProperty = null;
                                            __context.PopParent();
                                        }
                                        subItem.Add(subSubItem);
                                    }
                                    {
                                        var subSubItem = new global::Avalonia.Styling.Setter();
                                        {
                                            __context.PushParent(subSubItem);
                                            subSubItem.Property = global::Avalonia.Controls.Border.BorderBrushProperty;
                                            __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                                            // The border brush for hover or open state also comes
                                            // from the resources, keyed
                                            // "ToolButton.PointerOver.Border".
                                            subSubItem.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ToolButton.PointerOver.Border").ProvideValue(__context);
                                            __context.ProvideTargetProperty = null;
                                            __context.PopParent();
                                        }
                                        subItem.Add(subSubItem);
                                    }
                                    __context.PopParent();
                                }
                                item.Add(subItem);
                            }
                            __context.PopParent();
                        }
                        theme.Add(item);
                    }
                    {
                        var item = new global::Avalonia.Styling.Style();
                        {
                            __context.PushParent(item);
                            // Applies while the button has the :disabled pseudo-class.
                            item.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),":disabled");
                            {
                                var subItem = new global::Avalonia.Styling.Style
                                {
                                    // Every TextBlock in the template is drawn at half opacity
                                    // while disabled, whatever its own foreground is.
                                    Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::Avalonia.Controls.TextBlock))
                                };
                                subItem.Add(new global::Avalonia.Styling.Setter
                                {
                                    Property = global::Avalonia.Visual.OpacityProperty,
                                    Value = 0.5d,
                                });
                                item.Add(subItem);
                            }
                            {
                                var subItem = new global::Avalonia.Styling.Style();
                                {
                                    __context.PushParent(subItem);
                                    // Only the Path named "arrow" in the template gets the
                                    // disabled stroke; other paths keep theirs.
                                    subItem.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::Avalonia.Controls.Shapes.Path)),"arrow");
                                    {
                                        var subSubItem = new global::Avalonia.Styling.Setter();
                                        {
                                            __context.PushParent(subSubItem);
                                            subSubItem.Property = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                                            __context.ProvideTargetProperty = XamlIlHelpers.SetterValuePropertyInfo();
                                            // The disabled arrow color is a dynamic resource, so
                                            // it follows theme changes like the other brushes.
                                            subSubItem.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ToolButton.Arrow.Disabled").ProvideValue(__context);
                                            __context.ProvideTargetProperty = null;
                                            __context.PopParent();
                                        }
                                        subItem.Add(subSubItem);
                                    }
                                    __context.PopParent();
                                }
                                item.Add(subItem);
                            }
                            __context.PopParent();
                        }
                        theme.Add(item);
                    }
                    {
                        var item = new global::Avalonia.Styling.Style
                        {
                            // Applies only while the :isvertical pseudo-class is set on the button
                            // and switches the template to a stacked layout; none of these setters
                            // use resources, so no context pushes are needed.
                            Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),":isvertical")
                        };
                        {
                            var subItem = new global::Avalonia.Styling.Style
                            {
                                // The template's DockPanel stretches vertically, giving the docked
                                // parts the full height to share.
                                Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::Avalonia.Controls.DockPanel))
                            };
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty,
                                Value = global::Avalonia.Layout.VerticalAlignment.Stretch,
                            });
                            item.Add(subItem);
                        }
                        {
                            var subItem = new global::Avalonia.Styling.Style
                            {
                                Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::Avalonia.Controls.TextBlock))
                            };
                            // The label is docked to the top, so it stacks vertically with the
                            // image instead of sitting beside it.
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Controls.DockPanel.DockProperty,
                                Value = global::Avalonia.Controls.Dock.Top,
                            });
                            // Centering the text keeps a label narrower than the button aligned
                            // with the centered image and arrow.
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Controls.TextBlock.TextAlignmentProperty,
                                Value = global::Avalonia.Media.TextAlignment.Center,
                            });
                            item.Add(subItem);
                        }
                        {
                            var subItem = new global::Avalonia.Styling.Style
                            {
                                // The ImageEx in the template is also docked to the top; its place
                                // in the stack relative to the label depends on child order in the
                                // template.
                                Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::CustomControls.ImageEx))
                            };
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Controls.DockPanel.DockProperty,
                                Value = global::Avalonia.Controls.Dock.Top,
                            });
                            item.Add(subItem);
                        }
                        {
                            var subItem = new global::Avalonia.Styling.Style
                            {
                                // The arrow gets its own geometry and placement in vertical mode.
                                Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Nesting(null)),typeof(global::Avalonia.Controls.Shapes.Path)),"arrow")
                            };
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Controls.Shapes.Path.DataProperty,
                                Value = global::Avalonia.Media.Geometry.Parse("M0,0 L4,4 L8,0"),
                            });
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                // A 4-pixel bottom margin keeps the chevron off the lower edge
                                // when it is aligned to the bottom below.
                                Property = global::Avalonia.Layout.Layoutable.MarginProperty,
                                Value = new global::Avalonia.Thickness(0d, 0d, 0d, 4d),
                            });
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty,
                                Value = global::Avalonia.Layout.HorizontalAlignment.Center,
                            });
                            // Bottom alignment puts the arrow under the stacked label and image
                            // rather than beside them.
                            subItem.Add(new global::Avalonia.Styling.Setter
                            {
                                Property = global::Avalonia.Layout.Layoutable.VerticalAlignmentProperty,
                                Value = global::Avalonia.Layout.VerticalAlignment.Bottom,
                            });
                            item.Add(subItem);
                        }
                        theme.Add(item);
                    }
                    {
                        var item = new global::Avalonia.Styling.Style
                        {
                            // The :text-empty pseudo-class is tested on the button itself, not on
                            // the TextBlock, and the /template/ step then selects all TextBlocks
                            // inside its template.
                            Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null),":text-empty")),typeof(global::Avalonia.Controls.TextBlock))
                        };
                        item.Add(new global::Avalonia.Styling.Setter
                        {
                            // With IsVisible false the TextBlock is hidden and takes no layout
                            // space, so an empty label adds no blank gap next to the image.
                            Property = global::Avalonia.Visual.IsVisibleProperty,
                            Value = false,
                        });
                        theme.Add(item);
                    }
                    // Pops the theme pushed at the start, leaving the parent stack as the caller
                    // had it.
                    __context.PopParent();
                }
                // The theme is returned as object to match the Func<IServiceProvider, object>
                // shape used for builder functions like XamlClosure_395.Build.
                return theme;
            }
        }
    }
}
