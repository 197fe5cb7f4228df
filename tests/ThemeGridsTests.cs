using System.Collections.ObjectModel;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.VisualTree;
using CustomControls;
using Xunit;
using Forms = System.Windows.Forms;

namespace Tests
{
    // The grid, the specialized list and the tree as the app's joined theme draws them.
    public class ThemeGridsTests
    {
        public class Row
        {
            public string Name { get; set; }
            public bool Done { get; set; }
        }

        private static Window Show(Control content)
        {
            var window = new Window { Width = 300, Height = 240, Content = content, Background = Brushes.White };
            window.Show();
            return window;
        }

        private static bool HasInk(Window window, Control control)
        {
            using var frame = window.CaptureRenderedFrame();
            using var fb = frame.Lock();
            var b = new Rect(control.TranslatePoint(default, window).Value, control.Bounds.Size);
            for (int y = (int)b.Top; y < (int)b.Bottom; y++)
                for (int x = (int)b.Left; x < (int)b.Right; x++)
                    if (System.Runtime.InteropServices.Marshal.ReadInt32(fb.Address, y * fb.RowBytes + x * 4) != -1)
                        return true;
            return false;
        }

        private static ListViewSpecialized GroupedList(out Forms.ListViewItem first)
        {
            var list = new ListViewSpecialized { Height = 120 };
            var group = new Forms.ListViewGroup("Fruit");
            list.Groups.Add(group);
            list.Items.Add(first = new Forms.ListViewItem("Apple", group));
            list.Items.Add(new Forms.ListViewItem("Pear", group));
            return list;
        }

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
            var window = Show(new StackPanel { Children = { grid, list, tree } });

            Assert.NotNull(grid.CellCheckBoxTheme);
            var header = grid.GetVisualDescendants().OfType<ColumnHeaderContainer>().First();
            Assert.True(header.GetVisualChildren().Any());
            Assert.True(grid.GetVisualDescendants().OfType<CustomControls.CheckBox>().First().GetVisualChildren().Any());
            var texts = list.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text);
            Assert.Equal(new[] { "Fruit", "Apple", "Pear" }, texts);
            Assert.Contains(tree.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Root");
            foreach (var control in new Control[] { grid, list, tree })
                Assert.True(HasInk(window, control), control.GetType().Name + " draws nothing");
            window.Close();
        }

        [AvaloniaFact]
        public void GroupRows_CannotBeSelected()
        {
            var list = GroupedList(out var apple);
            var window = Show(list);
            window.CaptureRenderedFrame()?.Dispose();
            var rows = list.GetVisualDescendants().OfType<CustomControls.ListViewItem>().ToArray();

            foreach (var row in rows)
            {
                var center = row.TranslatePoint(new Point(20, row.Bounds.Height / 2), window).Value;
                window.MouseDown(center, MouseButton.Left);
                window.MouseUp(center, MouseButton.Left);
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
            var window = Show(tree);
            window.CaptureRenderedFrame()?.Dispose();
            bool ChildShown() => tree.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == "Child" && t.IsEffectivelyVisible);
            Assert.False(ChildShown());

            root.IsExpanded = true;
            window.CaptureRenderedFrame()?.Dispose();
            Assert.True(ChildShown());
            window.Close();
        }
    }
}
