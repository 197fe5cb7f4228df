/*
 * Registers the theme entries for the specialized list view in a resource dictionary. Each entry
 * is built lazily from a closure's Build. PopulateListViewSpecialized fills a caller's dictionary,
 * and BuildListViewSpecialized creates one and fills it. The steps follow a fixed order: set the
 * root, push the parent, add the entries, pop the parent, attach the name scope if the root can
 * take it, and complete the scope.
 */
using System;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        public static void PopulateListViewSpecialized(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            // A new context is made for each call, so each populated dictionary gets its own
            // parent stack and a name scope. The name scope is reused from isp when isp provides
            // one.
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListViewSpecialized.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListViewSpecialized.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The control type is the key here, while the next two entries, the group item and
            // item templates, use string keys.
            rootFragment.AddDeferred(
                # line 13 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewSpecialized.axaml"
                typeof(
                # line 13 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewSpecialized.axaml"
                CustomControls.ListViewSpecialized), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_361.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 72 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewSpecialized.axaml"
                "CustomControls.ListViewSpecializedGroupItemTemplate", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_362.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 114 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewSpecialized.axaml"
                "CustomControls.ListViewSpecializedItemTemplate", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_364.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            // The cast to object lets the pattern test compile whatever the root's static type is.
            // The name scope is attached only when the root is a styled element.
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary filled by PopulateListViewSpecialized. To fill an existing
        /// dictionary, call that method directly.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildListViewSpecialized(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListViewSpecialized(isp, rootFragment);
            return rootFragment;
        }
    }
}
