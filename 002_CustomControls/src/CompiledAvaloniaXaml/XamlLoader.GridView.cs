/*
 * Registers the grid view's themes in a resource dictionary. There is a control theme keyed by the
 * CustomControls.GridView type and four string-keyed themes: one for column header containers and
 * one each for text block, check box and text box cells. Each entry is a deferred factory over one
 * shared load context, so its closure's Build runs only when the key is first resolved.
 * BuildGridView creates an empty dictionary and fills it through PopulateGridView.
 */
using System;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        public static void PopulateGridView(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            // All five factories capture this single context, so every deferred Build sees the
            // same service provider and namespace info.
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoGridView.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/GridView.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            rootFragment.AddDeferred(
                # line 43 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GridView.axaml"
                typeof(
                # line 43 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GridView.axaml"
                CustomControls.GridView), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_322.Build, __avaloniaXamlIlTargetContext));
            // Entries keyed by strings are found only through the exact same string, such as
            // CellTextBoxTheme, and not through a control type.
            rootFragment.AddDeferred(
                # line 80 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GridView.axaml"
                "ColumnHeaderContainerTheme", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_324.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 110 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GridView.axaml"
                "CellTextBlockTheme", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_327.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 119 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GridView.axaml"
                "CellCheckBoxTheme", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_328.Build, __avaloniaXamlIlTargetContext));
            rootFragment.AddDeferred(
                # line 127 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GridView.axaml"
                "CellTextBoxTheme", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_329.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            // The name scope is set only when the root is a StyledElement; in every case the scope
            // is then completed.
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            // Completion comes last, after every entry is registered and the parent has been
            // popped.
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        public static Avalonia.Controls.ResourceDictionary BuildGridView(System.IServiceProvider isp) {
            // Each call makes a new dictionary, so two calls give separate instances, each with
            // its own deferred entries.
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateGridView(isp, rootFragment);
            return rootFragment;
        }
    }
}
