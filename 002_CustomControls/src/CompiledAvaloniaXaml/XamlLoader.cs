/*
 * Fills Avalonia resource dictionaries with the themes of a set of custom controls, with one
 * Populate and Build pair for each theme file. Each Populate creates a context from the service
 * provider, that theme's namespace info singleton and the theme's resource URI. It makes the
 * target dictionary the context's root, pushes it as parent, adds the entries, pops it, attaches
 * the name scope when the root is a StyledElement, and then completes that scope. Most entries are
 * deferred, so a closure's Build creates the value only when the entry is resolved, using the
 * context captured when the entry was added. Each Build creates an empty dictionary and hands it
 * to the matching Populate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        /// <summary>
        /// XamlLoader holds one Populate and Build pair per theme file. Populate fills a dictionary the
        /// caller already owns. rootFragment must be a non-null ResourceDictionary: a null is not
        /// checked and fails no later than the first AddDeferred. Entries are added, not set,
        /// so a dictionary that already has one of these keys throws instead of being overwritten.
        /// Calling Populate twice on the same dictionary fails the same way.
        /// </summary>
        public static void PopulateButton(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            // The context is typed on ResourceDictionary because the dictionary is the root
            // object. The array holds one namespace info object for this theme, and the URI string
            // is the base the context carries, so a copy of this method for another theme must
            // change both together.
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoButton.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/Button.axaml");
            // Root and intermediate root both point at the caller's dictionary because there is no
            // wrapping object above it. The deferred factories receive this same context, so both
            // must be set before any AddDeferred call.
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            // The dictionary is pushed before any entry is added, so the parent stack holds it
            // while the deferred factories are created. The PopParent call below must stay paired
            // with this push.
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The key is the control type itself, not a string, so the entry is found by a lookup
            // on CustomControls.Button. The factory wraps XamlClosure_33.Build with the shared
            // context and runs it on first resolution, so a failure inside that closure surfaces
            // then and not during Populate.
            rootFragment.AddDeferred(
                # line 18 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/Button.axaml"
                typeof(
                # line 18 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/Button.axaml"
                CustomControls.Button), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_33.Build, __avaloniaXamlIlTargetContext));
            // Balances the PushParent above and returns the parent stack to its state before this
            // method pushed the dictionary.
            __avaloniaXamlIlTargetContext.PopParent();
            // The cast to object lets the pattern test compile for any root type. The name scope
            // is attached to the root only when the root is a StyledElement; otherwise the scope
            // is held only by the context.
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            // Runs whether or not the scope was attached above, and comes last so that it follows
            // every entry added for this theme.
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Creates a new empty dictionary on each call, so the duplicate-key failure that Populate
        /// can raise on a reused dictionary cannot happen here; the caller owns the result.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildButton(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            // Populate is the only step, so the returned dictionary holds just the one type-keyed
            // Button entry.
            PopulateButton(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds three entries in order: an immediate font-size value, then a deferred string-keyed
        /// button entry, then the DatePicker theme keyed by its type. Setup and teardown of the
        /// context are the same as in PopulateButton.
        /// </summary>
        public static void PopulateDatePicker(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoDatePicker.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/DatePicker.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // This entry uses Add rather than AddDeferred, so the value exists as soon as Populate
            // returns. A lookup of CalendarDatePickerCurrentDayFontSize yields 10 stored as a
            // double, because it is written 10d and not as an int, and no closure runs.
            rootFragment.Add(
                # line 16 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/DatePicker.axaml"
                "CalendarDatePickerCurrentDayFontSize",
# line 16 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/DatePicker.axaml"
                10d);
            // The key is the plain string FluentCalendarDatePickerButton, so a reference must use
            // this exact string. XamlClosure_49.Build creates the value when the key is first
            // requested.
            rootFragment.AddDeferred(
                # line 24 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/DatePicker.axaml"
                "FluentCalendarDatePickerButton", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_49.Build, __avaloniaXamlIlTargetContext));
            // The type-keyed entry comes after the string-keyed one. Its value comes from
            // XamlClosure_51.Build and is what a lookup on CustomControls.DatePicker finds.
            rootFragment.AddDeferred(
                # line 26 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/DatePicker.axaml"
                typeof(
                # line 26 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/DatePicker.axaml"
                CustomControls.DatePicker), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_51.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Same shape as BuildButton; the returned dictionary holds the three DatePicker entries.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildDatePicker(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateDatePicker(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds two deferred entries that share one context: a string-keyed entry followed by the
        /// GroupBox theme keyed by type.
        /// </summary>
        public static void PopulateGroupBox(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoGroupBox.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/GroupBox.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The key GroupBoxClipMaskConverter is a plain string. XamlClosure_331.Build produces
            // its value only when that key is resolved.
            rootFragment.AddDeferred(
                # line 20 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GroupBox.axaml"
                "GroupBoxClipMaskConverter", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_331.Build, __avaloniaXamlIlTargetContext));
            // Keyed by the CustomControls.GroupBox type and built by XamlClosure_332.Build on
            // first use.
            rootFragment.AddDeferred(
                # line 26 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GroupBox.axaml"
                typeof(
                # line 26 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/GroupBox.axaml"
                CustomControls.GroupBox), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_332.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a fresh dictionary holding the two GroupBox entries.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildGroupBox(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateGroupBox(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds only one entry, the InplaceEdit theme keyed by type. The surrounding context setup,
        /// push, pop and scope completion match PopulateButton.
        /// </summary>
        public static void PopulateInplaceEdit(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoInplaceEdit.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/InplaceEdit.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // XamlClosure_335.Build runs on the first resolution of the CustomControls.InplaceEdit
            // key, not during this call.
            rootFragment.AddDeferred(
                # line 17 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/InplaceEdit.axaml"
                typeof(
                # line 17 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/InplaceEdit.axaml"
                CustomControls.InplaceEdit), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_335.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary with the single InplaceEdit entry.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildInplaceEdit(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateInplaceEdit(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds one type-keyed entry for Label, using the same sequence of context steps as the
        /// other single-entry themes.
        /// </summary>
        public static void PopulateLabel(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoLabel.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/Label.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The value is built later by XamlClosure_337.Build, when CustomControls.Label is
            // looked up.
            rootFragment.AddDeferred(
                # line 17 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/Label.axaml"
                typeof(
                # line 17 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/Label.axaml"
                CustomControls.Label), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_337.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Each call returns a new dictionary, so repeated calls never collide on the Label key.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildLabel(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateLabel(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds two deferred entries: the ListView theme keyed by type, and a second entry keyed by
        /// a string.
        /// </summary>
        public static void PopulateListView(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListView.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListView.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The type key CustomControls.ListView maps to XamlClosure_346.Build, which runs on
            // first lookup.
            rootFragment.AddDeferred(
                # line 13 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListView.axaml"
                typeof(
                # line 13 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListView.axaml"
                CustomControls.ListView), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_346.Build, __avaloniaXamlIlTargetContext));
            // This key is a string that reads like a type name, not a typeof expression. A lookup
            // by type will never find it; only a lookup by this exact string does.
            // XamlClosure_348.Build creates the value on first use.
            rootFragment.AddDeferred(
                # line 107 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListView.axaml"
                "CustomControls.ListViewItemContainerTheme", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_348.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary holding both ListView entries.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildListView(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListView(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// All keys across these themes differ, so the Populate methods can fill one shared
        /// dictionary in turn; only a repeated call for the same theme collides. This one adds a
        /// single type-keyed ListViewHeader entry.
        /// </summary>
        public static void PopulateListViewHeader(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListViewHeader.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListViewHeader.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // XamlClosure_351.Build creates the ListViewHeader value when that type key is first
            // resolved.
            rootFragment.AddDeferred(
                # line 8 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewHeader.axaml"
                typeof(
                # line 8 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewHeader.axaml"
                CustomControls.ListViewHeader), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_351.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Wraps PopulateListViewHeader around a new dictionary.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildListViewHeader(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListViewHeader(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds one entry keyed by the CustomControls.ListViewHeaderItem type, with the usual
        /// context setup and teardown.
        /// </summary>
        public static void PopulateListViewHeaderItem(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListViewHeaderItem.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListViewHeaderItem.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // Deferred to XamlClosure_353.Build, so nothing of the theme is created until lookup.
            rootFragment.AddDeferred(
                # line 8 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewHeaderItem.axaml"
                typeof(
                # line 8 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewHeaderItem.axaml"
                CustomControls.ListViewHeaderItem), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_353.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary holding the ListViewHeaderItem entry.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildListViewHeaderItem(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListViewHeaderItem(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds a single type-keyed entry for ListViewRow, following the same order of steps as
        /// PopulateButton.
        /// </summary>
        public static void PopulateListViewRow(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListViewRow.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListViewRow.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The ListViewRow value is produced by XamlClosure_356.Build on first resolution.
            rootFragment.AddDeferred(
                # line 9 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewRow.axaml"
                typeof(
                # line 9 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewRow.axaml"
                CustomControls.ListViewRow), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_356.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary with the ListViewRow entry only.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildListViewRow(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListViewRow(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds one type-keyed entry for ListViewRowItem; the context carries this theme's own
        /// namespace info and URI.
        /// </summary>
        public static void PopulateListViewRowItem(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoListViewRowItem.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/ListViewRowItem.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // XamlClosure_358.Build creates the ListViewRowItem value when the key is first
            // requested.
            rootFragment.AddDeferred(
                # line 9 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewRowItem.axaml"
                typeof(
                # line 9 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/ListViewRowItem.axaml"
                CustomControls.ListViewRowItem), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_358.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Each call builds an independent dictionary with its own context.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildListViewRowItem(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateListViewRowItem(isp, rootFragment);
            return rootFragment;
        }
        /// <summary>
        /// Adds a string-keyed TopLevelMenuItem entry before the MenuStrip theme keyed by type.
        /// Both are deferred and share this context.
        /// </summary>
        public static void PopulateMenuStrip(System.IServiceProvider isp, Avalonia.Controls.ResourceDictionary rootFragment) {
            var __avaloniaXamlIlTargetContext = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(isp, new object [] { NamespaceInfoMenuStrip.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/MenuStrip.axaml");
            __avaloniaXamlIlTargetContext.RootObject = rootFragment;
            __avaloniaXamlIlTargetContext.IntermediateRoot = rootFragment;
            __avaloniaXamlIlTargetContext.PushParent(rootFragment);
            // The plain string key TopLevelMenuItem maps to XamlClosure_366.Build, which runs only
            // when that key is resolved.
            rootFragment.AddDeferred(
                # line 8 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/MenuStrip.axaml"
                "TopLevelMenuItem", Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_366.Build, __avaloniaXamlIlTargetContext));
            // A lookup on CustomControls.MenuStrip finds this entry, which is built by
            // XamlClosure_369.Build on first use.
            rootFragment.AddDeferred(
                # line 19 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/MenuStrip.axaml"
                typeof(
                # line 19 "/Users/runner/work/FastReport.Forms/FastReport.Forms/FastReport.Forms.Avalonia/Themes/MenuStrip.axaml"
                CustomControls.MenuStrip), Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<object>(XamlLoader.XamlClosure_369.Build, __avaloniaXamlIlTargetContext));
            __avaloniaXamlIlTargetContext.PopParent();
            if ((object)rootFragment is Avalonia.StyledElement __avaloniaXamlIlStyledElement) {
                Avalonia.Controls.NameScope.SetNameScope(__avaloniaXamlIlStyledElement, __avaloniaXamlIlTargetContext.AvaloniaNameScope);
            }
            // Completes the name scope only after both MenuStrip entries are in the dictionary.
            __avaloniaXamlIlTargetContext.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new dictionary holding the two MenuStrip entries.
        /// </summary>
        public static Avalonia.Controls.ResourceDictionary BuildMenuStrip(System.IServiceProvider isp) {
            var rootFragment = new Avalonia.Controls.ResourceDictionary();
            PopulateMenuStrip(isp, rootFragment);
            return rootFragment;
        }
    }
}
