/*
 * Checks that the app's theme templates and draws the grid, the grouped specialized list and the
 * tree, that clicking the list's rows selects as expected, and that expanding a tree node shows
 * its child. The two builders hand back the forms-side group item or root node through out
 * parameters, so tests can check selection and expansion on those objects rather than on the
 * Avalonia containers. Each test shows its controls in a white window through Show, reads the
 * visual tree or a Shot of the frame, and closes the window.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using CustomControls;
using Xunit;
using Forms = System.Windows.Forms;

namespace Tests
{
    // The grid, the specialized list and the tree as the app's joined theme draws them.
    public class ThemeGridsTests
    {
        /// <summary>
        /// One group, "Fruit", holds both items, so the list shows a group row followed by Apple
        /// and Pear; the first item comes back for selection checks.
        /// </summary>
        private static ListViewSpecialized GroupedList(out Forms.ListViewItem first)
        {
            var list = new ListViewSpecialized { Height = 120 };
            var group = new Forms.ListViewGroup("Fruit");
            list.Groups.Add(group);
            list.Items.Add(first = new Forms.ListViewItem("Apple", group));
            list.Items.Add(new Forms.ListViewItem("Pear", group));
            return list;
        }

        /// <summary>
        /// The root has one child and is not expanded here, which is why
        /// ExpandedNode_ShowsItsChildren first finds the child hidden.
        /// </summary>
        private static CustomControls.TreeView Tree(out Forms.TreeNode root)
        {
            root = new Forms.TreeNode("Root");
            root.Nodes.Add(new Forms.TreeNode("Child"));
            return new CustomControls.TreeView { ItemsSource = new[] { root }, Height = 60 };
        }

        [AvaloniaFact]
        public void GridListAndTree_GetTemplates_AndDraw()
        {
            var grid = new GridView { AutoGenerateColumns = true, Height = 60 };
            grid.DataSource = new ObservableCollection<Row> { new() { Name = "a", Done = true }, new() { Name = "b" } };
            var list = GroupedList(out _);
            var tree = Tree(out _);
            // All three controls share one 300x240 white window, so one frame covers every HasInk
            // check.
            var window = Show(new StackPanel { Children = { grid, list, tree } }, 300, 240);

            Assert.NotNull(grid.CellCheckBoxTheme);
            var header = grid.GetVisualDescendants().OfType<ColumnHeaderContainer>().First();
            Assert.True(header.GetVisualChildren().Any());
            Assert.True(grid.GetVisualDescendants().OfType<CustomControls.CheckBox>().First().GetVisualChildren().Any());
            // Only effectively visible text blocks count, so template parts that are collapsed do
            // not break the exact Fruit, Apple, Pear sequence.
            var texts = list.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text);
            Assert.Equal(new[] { "Fruit", "Apple", "Pear" }, texts);
            Assert.Contains(tree.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Root");
            foreach (var control in new Control[] { grid, list, tree })
                Assert.True(new Shot(window).HasInk(control), control.GetType().Name + " draws nothing");
            window.Close();
        }

        [AvaloniaFact]
        public void GroupRows_CannotBeSelected()
        {
            var list = GroupedList(out var apple);
            // Rendering once first makes the list's row containers exist before they are
            // collected.
            var window = Render(Show(list, 300, 240));
            var rows = list.GetVisualDescendants().OfType<CustomControls.ListViewItem>().ToArray();

            foreach (var row in rows)
            {
                // Twenty pixels in from the row's left edge at its vertical middle, moved into
                // window coordinates because Click takes a point on the top level.
                var center = row.TranslatePoint(new Point(20, row.Bounds.Height / 2), window).Value;
                Click(window, center);
                // Clicking the first row must leave nothing selected and clicking the second
                // selects Apple; the loop then goes on to click Pear, which moves the selection
                // off Apple, as checked after the loop.
                if (row == rows[0])
                    Assert.Null(list.SelectedItem);
                else if (row == rows[1])
                    Assert.True(apple.IsSelected);
            }
            Assert.False(apple.IsSelected);
            window.Close();
        }

        [AvaloniaFact]
        public void ExpandedNode_ShowsItsChildren()
        {
            var tree = Tree(out var root);
            var window = Render(Show(tree, 300, 240));
            // Counts only visible "Child" text, so a child that is created but hidden still reads
            // as not shown.
            bool ChildShown() => tree.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == "Child" && t.IsEffectivelyVisible);
            Assert.False(ChildShown());

            // Expansion is set on the forms node; the extra render lets the tree build and lay out
            // the child before it is looked for.
            root.IsExpanded = true;
            Render(window);
            Assert.True(ChildShown());
            window.Close();
        }
    }
}
