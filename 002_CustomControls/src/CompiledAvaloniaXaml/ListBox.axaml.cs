/*
 * Builds the control theme for ListBoxItem that is returned from Build: its brushes come from
 * dynamic resources, it has a one-unit border and a template, and nested styles recolour the item
 * when it is pointed at, selected or disabled. Every object under construction is pushed onto the
 * context's parent stack and popped once it is finished. BeginStyle pushes and leaves the pop to
 * its caller, so styles built while a parent style is still open become children of that parent.
 * AddStateStyles derives each state's resource keys from a single prefix.
 */
#pragma warning disable 1591
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using XamlContext = CompiledAvaloniaXaml.XamlLoader.XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>;

namespace CompiledAvaloniaXaml
{
    public partial class XamlLoader
    {
        private partial class XamlClosure_341
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // The namespace info and the resource URI travel with the context so that markup
                // extensions below can resolve against them.
                var context = new XamlContext(serviceProvider, new object[] { XamlLoader.NamespaceInfoListBox.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListBox.axaml");
                if (serviceProvider != null)
                {
                    // RootObject is set only when a provider supplies a root; a null
                    // serviceProvider leaves it unset.
                    var rootProvider = serviceProvider.GetService(typeof(IRootObjectProvider));
                    if (rootProvider != null)
                        context.RootObject = (ResourceDictionary)((IRootObjectProvider)rootProvider).RootObject;
                }

                var theme = new ControlTheme();
                context.PushParent(theme);
                theme.TargetType = typeof(ListBoxItem);
                theme.Add(ResourceSetter(context, TemplatedControl.ForegroundProperty, "ListItem.Foreground"));
                theme.Add(ResourceSetter(context, TemplatedControl.BackgroundProperty, "ListItem.Background"));
                theme.Add(ResourceSetter(context, TemplatedControl.BorderBrushProperty, "ListItem.Border"));
                theme.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = new Thickness(1.0, 1.0, 1.0, 1.0) });
                theme.Add(TemplateSetter(context));

                // Pointer-over is popped before being added, so it sits directly under the theme
                // rather than nested in another style.
                var pointerOver = BeginStyle(context, Nested().Class(":pointerover"));
                AddStateStyles(context, pointerOver, "ListItem.PointerOver");
                context.PopParent();
                theme.Add(pointerOver);

                var selected = BeginStyle(context, Nested().Class(":selected"));
                AddStateStyles(context, selected, "ListItem.Selected");

                // Pushed while the selected style is still open, so this matches items that are
                // both selected and pointed at.
                var selectedPointerOver = BeginStyle(context, Nested().Class(":pointerover"));
                AddStateStyles(context, selectedPointerOver, "ListItem.Selected.PointerOver");
                context.PopParent();
                selected.Add(selectedPointerOver);

                // Selected but not focused uses the Inactive keys.
                var selectedInactive = BeginStyle(context, Nested().Not(x => x.Class(":focus")));
                AddStateStyles(context, selectedInactive, "ListItem.Selected.Inactive");
                context.PopParent();
                selected.Add(selectedInactive);

                // Closes selected only after both nested styles are added, balancing its push at
                // the BeginStyle call above.
                context.PopParent();
                theme.Add(selected);

                var disabled = BeginStyle(context, Nested().Class(":disabled"));
                AddStateStyles(context, disabled, "ListItem.Disabled");
                context.PopParent();
                theme.Add(disabled);

                // Balances the theme push, leaving the parent stack as it was on entry.
                context.PopParent();
                return theme;
            }

            private static Selector Nested()
            {
                // A nesting selector with no previous part refers to the element the enclosing
                // theme or style targets.
                return Selectors.Nesting(null);
            }

            private static Style BeginStyle(XamlContext context, Selector selector)
            {
                var style = new Style();
                context.PushParent(style);
                style.Selector = selector;
                return style;
            }

            private static Setter ResourceSetter(XamlContext context, AvaloniaProperty property, string resourceKey)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = property;
                // Dynamic resources keep the setter following later changes to the keyed brush.
                // The setter is the current parent while the value is provided.
                setter.Value = new DynamicResourceExtension(resourceKey).ProvideValue(context);
                context.PopParent();
                return setter;
            }

            private static Setter TemplateSetter(XamlContext context)
            {
                var setter = new Setter();
                context.PushParent(setter);
                setter.Property = TemplatedControl.TemplateProperty;
                var template = new ControlTemplate();
                context.PushParent(template);
                // Content is built by XamlClosure_342.Build through a deferred factory each time
                // the template is applied, not once here.
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(XamlClosure_342.Build, context);
                context.PopParent();
                setter.Value = template;
                context.PopParent();
                return setter;
            }

            /// <summary>
            /// For a prefix of "ListItem.Selected", this reads the keys
            /// "ListItem.Selected.Background", "ListItem.Selected.Border" and
            /// "ListItem.Selected.Foreground".
            /// </summary>
            private static void AddStateStyles(XamlContext context, Style parent, string keyPrefix)
            {
                // Matches only a Border named "border" inside the item's template.
                var border = BeginStyle(context, Nested().Template().OfType<Border>().Name("border"));
                border.Add(ResourceSetter(context, Border.BackgroundProperty, keyPrefix + ".Background"));
                border.Add(ResourceSetter(context, Border.BorderBrushProperty, keyPrefix + ".Border"));
                context.PopParent();
                parent.Add(border);

                var presenter = BeginStyle(context, Nested().Template().OfType<ContentPresenter>());
                // Foreground is set through TextBlock's property on the presenter, from where it
                // is inherited by the text inside.
                presenter.Add(ResourceSetter(context, TextBlock.ForegroundProperty, keyPrefix + ".Foreground"));
                context.PopParent();
                parent.Add(presenter);
            }
        }
    }
}
#pragma warning restore 1591
