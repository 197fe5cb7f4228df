/*
 * Builds the tree view resource dictionary. BuildTreeView passes BuildDeferred keyed builders for
 * the tree, the item, the item template, the indent converter, the expander chevron, the node
 * editor and the item container theme. The container theme built here puts the header in a border
 * above an ItemsPresenter indented by 16 pixels. The node editor reuses the shared text-box theme.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Styling;
using CustomControls;

namespace CompiledAvaloniaXaml
{
    // The tree view set: one dictionary for the theme file that no Populate registers.
    public partial class XamlLoader
    {
        /// <summary>
        /// The marker's Singleton is what BuildTreeView passes along with TreeView.axaml.
        /// </summary>
        public class NamespaceInfoTreeView : NamespaceInfo<NamespaceInfoTreeView> { }  // TreeView.axaml

        /// <summary>
        /// String keys name resources that are looked up by key. Type keys follow Avalonia's
        /// convention for default control themes. CustomControls.TreeViewItem appears once under a
        /// string key and once under a type key, each with its own builder.
        /// </summary>
        public static ResourceDictionary BuildTreeView(IServiceProvider isp) =>
            BuildDeferred(isp, NamespaceInfoTreeView.Singleton, "TreeView.axaml",
                (typeof(CustomControls.TreeView), TreeViewTheme.Build),
                ("CustomControls.TreeViewItem", XamlClosure_409.Build),
                ("CustomControls.TreeViewItemTemplate", XamlClosure_412.Build),
                ("TreeViewItemLeftMarginConverter", TreeViewIndentConverter.Build),
                ("TreeView.ExpandCollapseChevron", TreeViewExpanderTheme.Build),
                (typeof(TreeNodeEdit), TreeNodeEditTheme.Build),
                (typeof(CustomControls.TreeViewItem), TreeViewItemTheme.Build));

        partial class XamlClosure_412
        {
            // The node's check box, image, text and edit box.
            class XamlClosure_413
            {
                /// <summary>
                /// The name scope is read from the provider, as in the other template builders, and
                /// handed to TreeNodeContent.Build.
                /// </summary>
                public static object Build(IServiceProvider sp) => TreeNodeContent.Build((INameScope)sp.GetService(typeof(INameScope)));
            }
        }

        // TreeNodeEdit: the in-place text box of a node.
        private static class TreeNodeEditTheme
        {
            /// <summary>
            /// The node editor gets only the base text-box theme: unlike the library TextBox, it
            /// has no hover, focus or borderless styles.
            /// </summary>
            public static object Build(IServiceProvider sp) => TextBoxTheme(typeof(TreeNodeEdit), sp);
        }

        // CustomControls.TreeViewItem: its header over its indented children.
        private static class TreeViewItemTheme
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(CustomControls.TreeViewItem));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "TreeView.Foreground"));
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, Avalonia.Media.Brushes.Transparent));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 1)));
                // FuncControlTemplate passes the name scope directly, so this template needs no
                // provider lookup.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<CustomControls.TreeViewItem>((item, scope) =>
                {
                    var border = TemplateBorder(scope);
                    var header = Part(scope, "PART_HeaderPresenter", new ContentPresenter());
                    Tb(header, ContentPresenter.ContentProperty, HeaderedItemsControl.HeaderProperty);
                    Tb(header, ContentPresenter.ContentTemplateProperty, HeaderedItemsControl.HeaderTemplateProperty);
                    Tb(header, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
                    border.Child = header;
                    // Children are indented 16 pixels through this margin. Each level's presenter
                    // sits inside its parent's, so a grandchild ends up 32 pixels in.
                    var items = ItemsPart(scope);
                    items.Margin = new Thickness(16, 0, 0, 0);
                    // The header border comes first and the children below it, in a vertical
                    // StackPanel.
                    return new StackPanel { Children = { border, items } };
                })));
                // Hover colours only the header's Border#border, not the child rows under it.
                theme.Add(PartStyle(State(":pointerover"), typeof(Border), "border", Resource(Border.BackgroundProperty, "ListItem.PointerOver.Background")));
                return theme;
            }
        }
    }
}
