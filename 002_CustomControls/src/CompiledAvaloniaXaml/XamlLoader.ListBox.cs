/*
 * Builds the resource dictionary for the custom list box theme. PopulateListBox fills a given
 * dictionary with three entries that are built only when first looked up, and BuildListBox does
 * the same for a new dictionary. All three entries share one context. That context has the
 * dictionary as its root and its top parent while the entries are registered, and its name scope
 * is closed once registration ends.
 */
using System;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        public static void PopulateListBox(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            // The base URI is the theme file's avares address. The namespace table supplies the
            // xmlns prefixes the entries resolve their types with.
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListBox.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListBox.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            // The push comes before registration so that, while the entries are added, the
            // dictionary tops the parent stack and is the IProvideValueTarget target object. The
            // matching PopParent follows the last entry.
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // One entry is keyed by the CustomControls.ListBox type and two by string names. Each
            // wraps its closure's Build together with the shared context, so nothing is built
            // until the key is first requested.
            rootFragment.AddDeferred(
                # line 30 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListBox.axaml"
                typeof(
                # line 30 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListBox.axaml"
                CustomControls.ListBox), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_339.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 116 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListBox.axaml"
                "CustomControls.ListBoxItem.Regular", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_341.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 144 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListBox.axaml"
                "CustomControls.ListBoxItem.OwnerDraw", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_344.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            // Completing the scope ends name registration for this fragment.
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        public static Avalonia.Controls.ResourceDictionary BuildListBox(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListBox(isp, rootFragment);
            return rootFragment;
        }
    }
}
