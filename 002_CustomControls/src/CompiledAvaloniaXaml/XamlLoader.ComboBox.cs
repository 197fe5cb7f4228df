/*
 * Fills a resource dictionary with the combo box themes: one entry keyed by the
 * CustomControls.ComboBox type and two keyed by strings, one for regular items and one for
 * owner-drawn items. PopulateComboBox registers each entry as a deferred factory over one shared
 * load context, so a closure's Build runs only when that resource is first looked up.
 * BuildComboBox wraps this for callers that need a new dictionary.
 */
using System;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        public static void PopulateComboBox(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            // The context carries the service provider and namespace info that each deferred Build
            // later receives, because every factory below captures this same instance.
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoComboBox.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ComboBox.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            rootFragment.AddDeferred(
                # line 26 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ComboBox.axaml"
                typeof(
                # line 26 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ComboBox.axaml"
                CustomControls.ComboBox), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_39.Build, __avaloniaXamlIlTargetContext));
            // Item themes use string keys, so consumers must ask for these exact names rather than
            // for a type.
            rootFragment.AddDeferred(
                # line 115 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ComboBox.axaml"
                "CustomControls.ComboBoxItem.Regular", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_42.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 150 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ComboBox.axaml"
                "CustomControls.ComboBoxItem.OwnerDraw", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_45.Build, __avaloniaXamlIlTargetContext));
            // Popping here balances the push above, which leaves the context's parent stack as it
            // was before the entries were registered.
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        public static Avalonia.Controls.ResourceDictionary BuildComboBox(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateComboBox(isp, rootFragment);
            return rootFragment;
        }
    }
}
