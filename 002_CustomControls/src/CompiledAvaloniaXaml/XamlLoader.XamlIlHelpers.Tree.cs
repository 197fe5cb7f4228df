/*
 * Describes three TreeNode properties as property info objects for tree item bindings. Each getter
 * and setter casts its object to TreeNode.
 */
using Avalonia.Data.Core;
using System.Windows.Forms;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        // The tree item's data object (TreeNode) as bound by closures 409 and 412.
        public static partial class XamlIlHelpers {
            public static IPropertyInfo IsSelectedPropertyInfo() =>
                new ClrPropertyInfo("IsSelected", o => ((TreeNode)o).IsSelected, (o, v) => ((TreeNode)o).IsSelected = (bool)v, typeof(bool));
            public static IPropertyInfo IsExpandedPropertyInfo() =>
                new ClrPropertyInfo("IsExpanded", o => ((TreeNode)o).IsExpanded, (o, v) => ((TreeNode)o).IsExpanded = (bool)v, typeof(bool));
            public static IPropertyInfo TreeNodeItemsSourcePropertyInfo() =>
                new ClrPropertyInfo("Nodes", o => ((TreeNode)o).Nodes, null, typeof(System.Collections.IEnumerable));
        }
    }
}
