/*
 * Fills a resource dictionary with one deferred entry keyed by the CustomControls.CheckBox type,
 * whose value XamlClosure_35.Build creates only when the entry is first requested. BuildCheckBox
 * makes a new dictionary and passes it to PopulateCheckBox; a caller can also pass its own
 * dictionary to PopulateCheckBox directly.
 */
using System;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        public static void PopulateCheckBox(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoCheckBox.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/CheckBox.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            // The dictionary is the parent while the deferred entry is registered and is popped
            // right after, so the push and the pop must stay paired.
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            rootFragment.AddDeferred(
                # line 31 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/CheckBox.axaml"
                typeof(
                # line 31 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/CheckBox.axaml"
                CustomControls.CheckBox), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_35.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            // Marks the name scope as complete once the dictionary has been filled.
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        public static Avalonia.Controls.ResourceDictionary BuildCheckBox(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateCheckBox(isp, rootFragment);
            return rootFragment;
        }
    }
}
