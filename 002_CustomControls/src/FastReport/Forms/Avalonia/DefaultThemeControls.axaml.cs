/*
 * Builds the default control themes for the Avalonia forms by merging, in the constructor, the
 * resource dictionary returned by each XamlLoader build function into this style set's Resources.
 * The nested Build method constructs one control template tree in code: a Border holding a
 * ScrollViewer that holds an ItemsPresenter. Each element forwards properties from the templated
 * control through template bindings. Named parts are registered in the context's name scope, and
 * BeginInit/EndInit calls are nested so that the inner elements finish before the outer ones.
 */
#pragma warning disable 1584,1711,1572,1581,1580
using global::System;
using global::Avalonia;
using global::Avalonia.Controls;
using global::Avalonia.Data;
using global::Avalonia.Markup.Xaml;
using global::Avalonia.Markup.Xaml.Styling;
using global::Avalonia.Media;
using global::Avalonia.Media.Imaging;
using global::Avalonia.Styling;
using CompiledAvaloniaXaml;
namespace FastReport.Forms.Avalonia {
    public partial class DefaultThemeControls : global::Avalonia.Styling.Styles
    {
        /// <summary>The control themes: one dictionary per theme file, each with its own root provider.</summary>
        public DefaultThemeControls()
        {
            // The array order is the order in which dictionaries are merged; if two of them define
            // the same resource key, lookup order among merged dictionaries decides which entry
            // wins, so reordering entries can change the themes that apply.
            var builds = new Func<IServiceProvider, ResourceDictionary>[]
            {
                XamlLoader.BuildButton, XamlLoader.BuildDatePicker, XamlLoader.BuildGroupBox, XamlLoader.BuildInplaceEdit, XamlLoader.BuildLabel,
                XamlLoader.BuildListView, XamlLoader.BuildListViewHeader, XamlLoader.BuildListViewHeaderItem, XamlLoader.BuildListViewRow,
                XamlLoader.BuildListViewRowItem, XamlLoader.BuildMenuStrip, XamlLoader.BuildRadioButton, XamlLoader.BuildNumericUpDown,
                XamlLoader.BuildGridView, XamlLoader.BuildListViewSpecialized, XamlLoader.BuildTreeView,
                XamlLoader.BuildSeparator, XamlLoader.BuildTextBox, XamlLoader.BuildToolBar, XamlLoader.BuildToolStripButton, XamlLoader.BuildToolStripLabel,
                XamlLoader.BuildToolStripDropDownButton, XamlLoader.BuildToolStripMenuItem, XamlLoader.BuildToolStripSplitButton,
                XamlLoader.BuildCheckBox, XamlLoader.BuildComboBox, XamlLoader.BuildListBox, XamlLoader.BuildContextMenuStrip,
            };
            // Each build receives a newly created root service provider with a null parent
            // argument, so no provider state is shared between the dictionaries.
            foreach (var build in builds)
                Resources.MergedDictionaries.Add(build(global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null)));
        }

        partial class XamlClosure_277
        {
            class XamlClosure_278
            {
                /// <summary>
                /// Returns the Border that roots the template tree; serviceProvider may be null, in
                /// which case the context gets no root object.
                /// </summary>
                public static object Build(global::System.IServiceProvider serviceProvider)
                {
                    // The context carries the namespace info and the avares URI of the theme file,
                    // which serves as the base for anything this tree resolves relative to that
                    // file.
                    var __ctx = new XamlLoader.XamlIlContext.Context<DefaultThemeControls>(
                        serviceProvider,
                        new[] { (global::System.Object)CompiledAvaloniaXaml.XamlLoader.NamespaceInfoDefaultThemeControls.Singleton },
                        "avares://FastReport.Forms.Avalonia/Themes/DefaultThemeControls.axaml");
                    // Without this guard a null provider would throw on GetService.
                    if (serviceProvider != null)
                    {
                        var __xamlIlProvideTarget = (global::Avalonia.Markup.Xaml.IRootObjectProvider)serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        // If no IRootObjectProvider is registered, RootObject stays unset rather
                        // than failing.
                        if (__xamlIlProvideTarget != null)
                            __ctx.RootObject = (DefaultThemeControls) __xamlIlProvideTarget.RootObject;
                    }
                    // The Border is the outermost element and the value handed back to the caller.
                    var border = new global::Avalonia.Controls.Border();
                    // IntermediateRoot points at the tree under construction while the context's
                    // real root object may be a different object.
                    __ctx.IntermediateRoot = border;
                    // BeginInit here is paired with EndInit at the very end, after every child has
                    // been attached and closed.
                    border.BeginInit();
                    border.Name = "border";
                    // Registering the name makes the element findable by name in the template's
                    // name scope, not just through its Name property.
                    __ctx.AvaloniaNameScope.Register("border", border);
                    // A TemplateBinding takes its value from the control the template is applied
                    // to; a Background set on that control therefore appears on this Border.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(
                        border,
                        global::Avalonia.Controls.Border.BackgroundProperty,
                        new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(),
                        null);
                    // Brush, thickness and corner radius are forwarded the same way, so the outer
                    // frame follows the templated control's own border settings.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(
                        border,
                        global::Avalonia.Controls.Border.BorderBrushProperty,
                        new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue(),
                        null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(
                        border,
                        global::Avalonia.Controls.Border.BorderThicknessProperty,
                        new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue(),
                        null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(
                        border,
                        global::Avalonia.Controls.Border.CornerRadiusProperty,
                        new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.CornerRadiusProperty).ProvideValue(),
                        null);
                    // The ScrollViewer is attached as the Border's child before its own EndInit,
                    // so it finishes initializing inside the tree.
                    var scrollViewer = new global::Avalonia.Controls.ScrollViewer();
                    scrollViewer.BeginInit();
                    border.Child = scrollViewer;
                        // The PART_ prefix marks a named template part; code that looks parts up
                        // by this name stops finding it if the name changes.
                        scrollViewer.Name = "PART_ScrollViewer";
                        __ctx.AvaloniaNameScope.Register("PART_ScrollViewer", scrollViewer);
                        // Source and target are the same ScrollViewer property, so a value set for
                        // that ScrollViewer property on the templated control is passed through to
                        // the inner ScrollViewer.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.VerticalSnapPointsTypeProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.VerticalSnapPointsTypeProperty).ProvideValue(),
                            null);
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.HorizontalSnapPointsTypeProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.HorizontalSnapPointsTypeProperty).ProvideValue(),
                            null);
                        // Scroll bar visibility, scroll chaining, inertia, auto-hide and
                        // bring-into-view behaviour are passed through the same way as the snap
                        // point types.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.HorizontalScrollBarVisibilityProperty).ProvideValue(),
                            null);
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.VerticalScrollBarVisibilityProperty).ProvideValue(),
                            null);
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.IsScrollChainingEnabledProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.IsScrollChainingEnabledProperty).ProvideValue(),
                            null);
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.IsScrollInertiaEnabledProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.IsScrollInertiaEnabledProperty).ProvideValue(),
                            null);
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.AllowAutoHideProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.AllowAutoHideProperty).ProvideValue(),
                            null);
                        global::Avalonia.AvaloniaObjectExtensions.Bind(
                            scrollViewer,
                            global::Avalonia.Controls.ScrollViewer.BringIntoViewOnFocusChangeProperty,
                            new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ScrollViewer.BringIntoViewOnFocusChangeProperty).ProvideValue(),
                            null);
                        // The ItemsPresenter is where the templated control's items are laid out,
                        // and it becomes the ScrollViewer's content so that those items scroll.
                        var presenter = new global::Avalonia.Controls.Presenters.ItemsPresenter();
                        presenter.BeginInit();
                        scrollViewer.Content = presenter;
                            presenter.Name = "PART_ItemsPresenter";
                            __ctx.AvaloniaNameScope.Register("PART_ItemsPresenter", presenter);
                            // The source is ItemsControl.ItemsPanelProperty, so the panel chosen
                            // on the owning items control determines the presenter's layout panel.
                            global::Avalonia.AvaloniaObjectExtensions.Bind(
                                presenter,
                                global::Avalonia.Controls.Presenters.ItemsPresenter.ItemsPanelProperty,
                                new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ItemsControl.ItemsPanelProperty).ProvideValue(),
                                null);
                        // EndInit runs innermost first (presenter, then ScrollViewer, then
                        // Border), mirroring the order of the BeginInit calls.
                        presenter.EndInit();
                    scrollViewer.EndInit();
                    border.EndInit();
                    // The caller receives the fully initialized Border with its two nested named
                    // parts registered in the context's name scope.
                    return border;
                }
            }
        }
    }
}
