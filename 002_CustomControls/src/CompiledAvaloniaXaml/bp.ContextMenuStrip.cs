using System;
namespace CompiledAvaloniaXaml {
    public partial class bp {
        /// <summary>
        /// The context menu file has a single type-keyed entry, built on first lookup.
        /// </summary>
        public static void PopulateContextMenuStrip(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { bx.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ContextMenuStrip.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            Avalonia.Controls.ResourceDictionary __resourceDictionary04;
            var __dict = (__resourceDictionary04 = (Avalonia.Controls.ResourceDictionary)rootFragment);
            __avaloniaXamlIlTargetContext.PushParent(__dict);
            __dict.AddDeferred(
                # line 7 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ContextMenuStrip.axaml"
                typeof(
                # line 7 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ContextMenuStrip.axaml"
                CustomControls.ContextMenuStrip), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>((Func<IServiceProvider, object>)bp.XamlClosure_47.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)__resourceDictionary04 is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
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
