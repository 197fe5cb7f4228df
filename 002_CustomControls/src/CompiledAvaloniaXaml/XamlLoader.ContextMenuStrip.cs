/*
 * Defines the context menu strip's control theme and registers it in a resource dictionary.
 * XamlClosure_47.Build creates the theme with colour setters taken from Menu.* resource keys and
 * fixed border, corner and padding values. It also builds a template that stacks a ToolBar above a
 * scrolling items panel. PopulateContextMenuStrip stores Build as a deferred factory keyed by the
 * control type, so the theme is built only on first lookup. BuildContextMenuStrip returns a new
 * dictionary filled that way.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Layout;
using Avalonia.Styling;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        // ContextMenuStrip: the menu's frame with the quick-access ToolBar#PART_ToolBar above the items.
        private class XamlClosure_47 {
            public static object Build(IServiceProvider sp) {
                var theme = new ControlTheme(typeof(CustomControls.ContextMenuStrip));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Menu.Background"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Menu.Border"));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Menu.Foreground"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                theme.Add(new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(2)));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2)));
                // With the window manager hint off, the only shadow shown is the BoxShadow that
                // the template's border draws.
                theme.Add(new Setter(ContextMenu.WindowManagerAddShadowHintProperty, false));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(provider => {
                    // Named parts such as PART_ToolBar are registered in this scope, which is
                    // taken from the template's service provider.
                    var scope = (INameScope)provider.GetService(typeof(INameScope));
                    var border = TemplateBorder(scope);
                    Tb(border, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                    Set(border, Border.BoxShadowProperty, BoxShadows.Parse("4 4 10 #20000000"));
                    // Right and bottom margins of 4 match the shadow's 4,4 offset, which keeps
                    // room inside the popup for the offset part of the shadow.
                    Set(border, Layoutable.MarginProperty, new Thickness(0, 0, 4, 4));
                    var toolBar = Part(scope, "PART_ToolBar", new CustomControls.ToolBar());
                    DockPanel.SetDock(toolBar, Dock.Top);
                    // A shared size scope lets Grid columns that share a SharedSizeGroup line up
                    // across all item rows.
                    var items = Set(ItemsPart(scope), Grid.IsSharedSizeScopeProperty, true);
                    // Continue lets Tab move on out of the items panel instead of cycling inside
                    // it.
                    KeyboardNavigation.SetTabNavigation(items, KeyboardNavigationMode.Continue);
                    // With horizontal scrolling disabled, items are held to the viewport width and
                    // only vertical scrolling occurs.
                    var scrollViewer = new ScrollViewer { Content = items, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled };
                    // The toolbar must stay first: DockPanel docks it to the top, and the last
                    // child, the scroll viewer, fills the remaining space.
                    border.Child = new DockPanel { Children = { toolBar, scrollViewer } };
                    return border;
                }, sp)));
                return theme;
            }
        }
        public static void PopulateContextMenuStrip(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoContextMenuStrip.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ContextMenuStrip.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            rootFragment.AddDeferred(
                # line 7 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ContextMenuStrip.axaml"
                typeof(
                # line 7 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ContextMenuStrip.axaml"
                CustomControls.ContextMenuStrip), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_47.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        public static Avalonia.Controls.ResourceDictionary BuildContextMenuStrip(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateContextMenuStrip(isp, rootFragment);
            return rootFragment;
        }
    }
}
