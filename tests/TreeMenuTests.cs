/*
 * Checks the tree view and the context menu's quick-access toolbar against rendered output and
 * simulated input. Tree tests bind a TreeView to SWF.TreeNode data, find the generated parts by
 * the node they are bound to, and drive checking, selection, keyboard navigation and in-place
 * editing. Menu tests build a SWF.ContextMenuStrip, reach its CC.ContextMenuStrip, show it on a
 * form, and compare what the menu and its toolbar display.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Xunit;
using CC = CustomControls;
using SWF = System.Windows.Forms;

namespace Tests
{
    // Tree nodes and the context menu's quick-access toolbar, themed by the app and driven by real input.
    public class TreeMenuTests
    {
        /// <summary>
        /// Converts a point local to the visual into top-level coordinates and clicks there, then
        /// runs pending dispatcher jobs so work posted by the click is done before asserting.
        /// </summary>
        static void Click(TopLevel top, Visual v, Point at)
        {
            TestHelpers.Click(top, v.TranslatePoint(at, top).Value);
            Dispatcher.UIThread.RunJobs();
        }

        static void Key(Window w, Key key, PhysicalKey physical) => w.KeyPress(key, RawInputModifiers.None, physical, null);

        static (CC.TreeView, Window) ShowTree(SWF.TreeNode root, bool flags)
        {
            // One flag turns on both check boxes and images, so each test sees both parts shown or
            // both hidden.
            var tree = new CC.TreeView { CheckBoxes = flags, Images = flags, ItemsSource = new[] { root } };
            return (tree, Render(Show(tree, 200, 100, false)));
        }

        /// <summary>
        /// Returns the first visual descendant of type T bound to the node and, when a name is
        /// given, carrying that name; First throws if there is none.
        /// </summary>
        static T Part<T>(CC.TreeView tree, SWF.TreeNode node, string name = null) where T : Control =>
            tree.GetVisualDescendants().OfType<T>().First(c => c.DataContext == node && (name == null || c.Name == name));

        static IImage Red => new DrawingImage(new GeometryDrawing { Brush = Brushes.Red, Geometry = new RectangleGeometry(new Rect(0, 0, 16, 16)) });

        [AvaloniaFact]
        public void Tree_node_shows_check_box_and_image_selects_and_edits_in_place()
        {
            var root = new SWF.TreeNode("Root") { Image = Red };
            var child = new SWF.TreeNode("Child");
            root.Nodes.Add(child);
            var (tree, window) = ShowTree(root, true);

            // The value read at (8, 8) inside the root's image, masked to its low 24 bits, must be
            // the red of the 16x16 image.
            Assert.Equal(0xFF0000u, new Shot(window)[Part<CC.ImageEx>(tree, root), 8, 8] & 0xFFFFFF);
            Click(window, Part<CC.CheckBox>(tree, root), new Point(7, 7));
            Assert.True(root.IsChecked);
            var text = Part<TextBlock>(tree, root);
            Click(window, text, new Point(5, 5));
            Assert.True(root.IsSelected && text.Classes.Contains("selected"));

            // Right expands the selected root and Down moves the selection to its child. Since a
            // method here is named Key, the enum must be spelled Avalonia.Input.Key.
            Key(window, Avalonia.Input.Key.Right, PhysicalKey.ArrowRight);
            Key(window, Avalonia.Input.Key.Down, PhysicalKey.ArrowDown);
            Assert.True(root.IsExpanded && child.IsSelected);
            child.IsEditing = true;
            // Typed text replaces the child's text. Enter then ends editing, shows the text block
            // again and returns focus to the child's item.
            window.KeyTextInput("Leaf");
            Key(window, Avalonia.Input.Key.Enter, PhysicalKey.Enter);
            Assert.Equal(("Leaf", false), (child.Text, child.IsEditing));
            Assert.True(Part<TextBlock>(tree, child).IsEffectivelyVisible);
            Assert.True(Part<TreeViewItem>(tree, child).IsFocused);

            // the last-node flag goes down the last branch
            CC.TreeNodeBase last = new(), parent = new() { Items = { new CC.TreeNodeBase(), last } };
            // The template is only an items presenter named PART_ItemsPresenter, so the child
            // nodes get hosted without the full tree theme.
            parent.Template = new Avalonia.Controls.Templates.FuncControlTemplate<CC.TreeNodeBase>((_, _) => new Avalonia.Controls.Presenters.ItemsPresenter { Name = "PART_ItemsPresenter" });
            Render(Show(parent));
            // Setting the flag on the parent after it is shown must carry it to its last child.
            parent.IsLastNode = true;
            Assert.True(last.IsLastNode);
        }

        [AvaloniaFact]
        public void Tree_without_flags_hides_check_box_and_image_and_Escape_puts_the_text_back()
        {
            var root = new SWF.TreeNode("Root") { Image = Red };
            var (tree, window) = ShowTree(root, false);
            Assert.False(Part<CC.CheckBox>(tree, root).IsVisible || Part<CC.ImageEx>(tree, root).IsVisible);

            // The text changes while typing, and Escape must restore the text from before editing
            // and end the edit.
            root.IsEditing = true;
            window.KeyTextInput("Typed");
            Assert.Equal("Typed", root.Text);
            Key(window, Avalonia.Input.Key.Escape, PhysicalKey.Escape);
            Assert.Equal(("Root", false), (root.Text, root.IsEditing));
        }

        static (SWF.ContextMenuStrip, CC.ContextMenuStrip, SWF.Form) Menu(params SWF.ToolStripItem[] items)
        {
            var form = new SWF.Form();
            form.Show();
            var cms = new SWF.ContextMenuStrip();
            cms.Items.AddRange(items);
            // The Avalonia strip is reached through the wrapper's control field, and the toolbar
            // is enabled before the first Show.
            var strip = (CC.ContextMenuStrip)cms.control;
            strip.EnableQuickAccessToolbar = true;
            return (cms, strip, form);
        }

        /// <summary>
        /// Maps each control to a header for a MenuItem, otherwise to its tooltip, and to "|" for a
        /// control with neither, such as a separator.
        /// </summary>
        static object[] Shown(System.Collections.IEnumerable items) =>
            items.Cast<Control>().Select(c => c is MenuItem m ? m.Header : ToolTip.GetTip(c) ?? "|").ToArray();

        static SWF.ToolStripSeparator Sep() => new SWF.ToolStripSeparator();

        [AvaloniaFact]
        public void Quick_access_toolbar_takes_qat_items_tidies_separators_and_runs_clicks()
        {
            var bitmap = new System.Drawing.Bitmap(16, 16);
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
                g.Clear(System.Drawing.Color.Red);
            var copy = new SWF.ToolStripMenuItem("Copy") { QatItem = true, Image = bitmap };
            var paste = new SWF.ToolStripMenuItem("Paste") { QatItem = true };
            int pastes = 0;
            paste.Click += (s, e) => pastes++;
            // Removing Copy and Paste leaves Sep, Cut, Sep, Sep, Sep, Sep, Delete, Sep. The menu
            // must show Cut | Delete, so leading and trailing separators go and a run collapses to
            // one, while the toolbar gets Copy | Paste.
            var (cms, strip, form) = Menu(Sep(), new SWF.ToolStripMenuItem("Cut"), Sep(), copy, Sep(), Sep(), paste, Sep(), new SWF.ToolStripMenuItem("Delete"), Sep());

            // Opening twice checks that reopening yields the same split, and the paste counter
            // reaching 1, then 2, shows the click handler runs each time.
            for (int i = 0; i < 2; i++)
            {
                cms.Show(form, new System.Drawing.Point(10, 40));
                Dispatcher.UIThread.RunJobs();
                var toolBar = strip.GetVisualDescendants().OfType<CC.ToolBar>().Single();
                Assert.Equal(new object[] { "Cut", "|", "Delete" }, Shown(strip.Items));
                Assert.Equal(new object[] { "Copy", "|", "Paste" }, Shown(toolBar.Items));
                // With the toolbar showing, the strip is offset by -30; without it, the offset
                // stays 0.
                Assert.Equal(-30, strip.VerticalOffset);
                Assert.True(((CC.Separator)toolBar.Items[1]).IsVertical);
                var buttons = toolBar.GetVisualDescendants().OfType<CC.ToolStripButton>().ToArray();
                Assert.Equal(0xFF0000u, new Shot(TopLevel.GetTopLevel(strip))[buttons[0], 11, 11] & 0xFFFFFF);
                // Clicking the Paste button runs the menu item's Click and closes the strip.
                Click(TopLevel.GetTopLevel(strip), buttons[1], new Point(11, 11));
                Assert.Equal(i + 1, pastes);
                Assert.False(strip.IsOpen);
            }
        }

        [AvaloniaFact]
        public void Without_quick_access_toolbar_qat_items_stay_in_the_menu()
        {
            var (cms, strip, form) = Menu(new SWF.ToolStripMenuItem("Copy") { QatItem = true }, Sep(), Sep());
            cms.Show(form, new System.Drawing.Point(10, 40));
            // After one show with the toolbar, disabling it and showing again must return Copy to
            // the menu, leave both separators untouched and keep the toolbar hidden.
            strip.EnableQuickAccessToolbar = false;
            cms.Show(form, new System.Drawing.Point(10, 40));
            Assert.Equal(new object[] { "Copy", "|", "|" }, Shown(strip.Items));
            Assert.False(strip.GetVisualDescendants().OfType<CC.ToolBar>().Single().IsVisible);
            Assert.Equal(0, strip.VerticalOffset);
        }
    }
}
