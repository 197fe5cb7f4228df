/*
 * Builds theme dictionaries whose entries are registered through one shared helper. The helper
 * takes a namespace table, a file name under the Themes folder and key and builder pairs.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        // Theme files whose entries no Populate registered: one dictionary per file, entries built on first lookup.
        private static ResourceDictionary BuildDeferred(IServiceProvider isp, object namespaceInfo, string file, params (object Key, Func<IServiceProvider, object> Build)[] entries) {
            var dict = new ResourceDictionary();
            var context = new XamlIlContext.Context<ResourceDictionary>(isp, new[] { namespaceInfo }, "avares://FastReport.Forms.Avalonia/Themes/" + file);
            context.RootObject = dict;
            context.IntermediateRoot = dict;
            context.PushParent(dict);
            // Entries are registered in argument order, and with no pairs the dictionary comes
            // back empty. Unlike the Populate methods, no name scope is attached to the
            // dictionary.
            foreach (var entry in entries)
                dict.AddDeferred(entry.Key, XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(entry.Build, context));
            context.PopParent();
            context.AvaloniaNameScope.Complete();
            return dict;
        }
        public static ResourceDictionary BuildRadioButton(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoRadioButton.Singleton, "RadioButton.axaml", (typeof(CustomControls.RadioButton), XamlClosure_383.Build));
        /// <summary>
        /// This dictionary gets two entries: one keyed by the NumericUpDown control type, and one
        /// named "CustomControls.RepeatButton".
        /// </summary>
        public static ResourceDictionary BuildNumericUpDown(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoNumericUpDown.Singleton, "NumericUpDown.axaml", (typeof(CustomControls.NumericUpDown), XamlClosure_374.Build), ("CustomControls.RepeatButton", RepeatButtonTheme.Build));
    }
}
