/*
 * Builds one window in code that shows the custom controls. Forms-style menu, tool strip,
 * context-menu and control objects supply the displayed control through their control property,
 * alongside buttons, inputs, lists, list views, a grid and a tree. The groups sit in four equal
 * grid columns, and a DockPanel puts the menu and tool bar on top and the status label at the
 * bottom. Most handlers report through Say, which writes the status label. Small helpers build the
 * repeated pieces, and Icon and DrawSwatch paint through the drawing library.
 */
using System;
using System.Collections.ObjectModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using CC = CustomControls;
using Forms = System.Windows.Forms;
using SD = System.Drawing;

namespace CustomControlsExample
{
    /// <summary>
    /// Row type shared by the list view and the grid. It raises no change notifications, so
    /// list-view cell text, made once per cell by Column, doesn't follow later changes to a Person.
    /// </summary>
    public class Person
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>One window with each control of the library, built in code.</summary>
    public class ExampleWindow : Window
    {
        /// <summary>
        /// Runs parallel to ColorNames: the owner-drawn combo and list show ColorNames, and
        /// DrawSwatch paints the item at index i with Colors[i], so Gold at index 3 gets Goldenrod.
        /// A name without a matching colour is skipped by DrawSwatch's range check.
        /// </summary>
        private static readonly SD.Color[] Colors = { SD.Color.IndianRed, SD.Color.SeaGreen, SD.Color.SteelBlue, SD.Color.Goldenrod };
        private static readonly string[] ColorNames = { "Red", "Green", "Blue", "Gold" };
        /// <summary>
        /// Shared status line: Say writes its text, and the View menu's Status bar item shows or
        /// hides it.
        /// </summary>
        private readonly CC.Label status = new CC.Label { Text = "Ready", Margin = new Thickness(6, 2) };
        /// <summary>
        /// The same collection feeds both the list view and the grid, so both show these three
        /// Person objects.
        /// </summary>
        private readonly ObservableCollection<Person> people = new ObservableCollection<Person>
        {
            new Person { Name = "Anna", Age = 34, Active = true },
            new Person { Name = "Boris", Age = 27 },
            new Person { Name = "Clara", Age = 45, Active = true },
        };

        public ExampleWindow()
        {
            Title = "CustomControls example";
            Width = 1200;
            Height = 720;
            // Each icon is used in two forms: the drawing-library image for tool-strip items, and
            // the Forms.Helper.GetImage result for Button.Image, ImageEx.Source and
            // TreeNode.Image.
            SD.Image greenIcon = Icon(SD.Color.MediumSeaGreen), blueIcon = Icon(SD.Color.SteelBlue);
            var green = Forms.Helper.GetImage(greenIcon);
            var blue = Forms.Helper.GetImage(blueIcon);

            // menu bar, tool strip and context menu: the forms tool-strip classes
            var open = Item("Open", () => Say("Open"), greenIcon);
            open.ShortcutKeys = Forms.Keys.Control | Forms.Keys.O;
            // Starts checked to match the visible status label; the Click handler copies Checked
            // into the label's IsVisible, so the menu check and the label stay in step.
            var statusBar = new Forms.ToolStripMenuItem("Status bar") { CheckOnClick = true, Checked = true };
            statusBar.Click += (s, e) => status.IsVisible = statusBar.Checked;
            var file = new Forms.ToolStripMenuItem("_File");
            file.DropDownItems.AddRange(new Forms.ToolStripItem[] { open, new Forms.ToolStripSeparator(), Item("Exit", Close) });
            var view = new Forms.ToolStripMenuItem("_View");
            view.DropDownItems.Add(statusBar);
            // MenuStrip takes the Avalonia controls behind the forms menu items, through their
            // control property, not the items themselves.
            var menu = new CC.MenuStrip { Items = { file.control, view.control } };

            var splitButton = new Forms.ToolStripSplitButton { Text = "Split", Image = blueIcon };
            // ButtonClick answers only the main part of the split button; the Preview item in its
            // drop-down reports separately through its own Click.
            splitButton.ButtonClick += (s, e) => Say("Split: main part");
            splitButton.DropDownItems.Add(Item("Preview", () => Say("Split: Preview")));
            var find = new Forms.ToolStripTextBox { Size = new SD.Size(120, 22) };
            // Reports on every text change, so the status shows the text as it is typed.
            find.TextChanged += (s, e) => Say("Find: " + find.Text);
            var toolStrip = new Forms.ToolStrip();
            toolStrip.Items.AddRange(new Forms.ToolStripItem[] { splitButton, new Forms.ToolStripSeparator(), new Forms.ToolStripLabel { Text = "Find:", Image = greenIcon }, find });
            var toolBar = toolStrip.control;
            // Stretched so the tool bar spans the window width instead of only its items' width.
            toolBar.HorizontalAlignment = HorizontalAlignment.Stretch;

            // right-click: a context menu whose Cut and Copy sit on its quick-access toolbar
            var contextMenu = new Forms.ContextMenuStrip();
            contextMenu.Items.AddRange(new Forms.ToolStripItem[] { new Forms.ToolStripMenuItem("Cut", greenIcon) { QatItem = true },
                new Forms.ToolStripMenuItem("Copy", blueIcon) { QatItem = true }, new Forms.ToolStripSeparator(), new Forms.ToolStripMenuItem("Paste") });
            contextMenu.ItemClicked += (s, e) => Say("Context menu: " + e.ClickedItem.Text);
            ((CC.ContextMenuStrip)contextMenu.control).EnableQuickAccessToolbar = true;
            // A plain forms control used as a coloured target: its ContextMenuStrip property ties
            // the context menu above to it, and its control goes into the Containers and text
            // group.
            var menuArea = new Forms.Control { BackColor = SD.Color.Lavender, Size = new SD.Size(200, 40), ContextMenuStrip = contextMenu };

            // buttons
            var checkLikeButton = new CC.CheckBox { Content = "Toggle (button look)" };
            ((IPseudoClasses)checkLikeButton.Classes).Add(":isbutton");
            var messageButton = new CC.Button { Text = "Message box..." };
            // The value returned by MessageBox.Show is appended to the status text, so the status
            // shows the answer chosen in the box.
            messageButton.Click += (s, e) => Say("MessageBox: " + Forms.MessageBox.Show("Save the changes?", "Example",
                Forms.MessageBoxButtons.YesNoCancel, Forms.MessageBoxIcon.Question));
            // Only the two buttons passed through Tool report their clicks. The two radio buttons
            // share GroupName r, so they form one group apart from any other radio buttons.
            var buttons = Group("Buttons",
                Tool(new CC.Button { Text = "Default", IsDefault = true }),
                Tool(new CC.Button { Text = "Flat with image", IsFlat = true, Image = green }),
                new CC.DropDownButtonBase { Text = "Drop-down", Flyout = new MenuFlyout { Items = { Item("First", () => Say("First")).control } } },
                new CC.CheckBox { Content = "Check box", IsChecked = true },
                checkLikeButton,
                new CC.RadioButton { Content = "Radio one", GroupName = "r", IsChecked = true },
                new CC.RadioButton { Content = "Radio two", GroupName = "r" },
                messageButton);

            // containers and text
            var texts = Group("Containers and text",
                new CC.Label { Text = "A label that wraps its long text onto more lines", TextWrapping = Avalonia.Media.TextWrapping.Wrap },
                new CC.ImageEx { Source = blue, Width = 32, Height = 24, HorizontalAlignment = HorizontalAlignment.Left },
                new CC.Separator(),
                new CC.Label { Text = "Right-click the box for a menu:" },
                menuArea.control,
                new CC.TabControl
                {
                    Height = 80,
                    Items =
                    {
                        new TabItem { Header = "First", Content = new TextBlock { Text = "First page" } },
                        new TabItem { Header = "Second", Content = new TextBlock { Text = "Second page" } },
                    }
                });

            // inputs
            var editable = new CC.ComboBox { IsEditable = true, ItemsSource = new[] { "Arial", "Courier", "Times" }, SelectedIndex = 0, Width = 180 };
            // Reports each change of the editable combo's text.
            editable.TextChanged += (s, e) => Say("Combo text changed");
            // OwnerDraw hands painting to DrawItem, here DrawSwatch; SelectedIndex 1 selects
            // Green, which is painted SeaGreen.
            var ownerDrawCombo = new CC.ComboBox { OwnerDraw = true, ItemsSource = ColorNames, SelectedIndex = 1, Width = 180 };
            ownerDrawCombo.DrawItem += DrawSwatch;
            var inputs = Group("Inputs",
                editable,
                ownerDrawCombo,
                new CC.NumericUpDown { Value = 5, FormatString = "0", Minimum = 0, Maximum = 10, Width = 180, HorizontalAlignment = HorizontalAlignment.Left },
                new CC.DatePicker { SelectedDate = new DateTime(2024, 5, 17) },
                new Edit { Text = "Edit me, Enter/Escape", Done = Say });

            // lists
            var ownerDrawList = new CC.ListBox { OwnerDraw = true, ItemsSource = ColorNames, Height = 120, Width = 110 };
            ownerDrawList.DrawItem += DrawSwatch;
            // Even indexes keep the given height and odd ones get half as much again, in integer
            // arithmetic. With a default of 16, Green and Gold at indexes 1 and 3 get 16 * 3 / 2 =
            // 24, and a default of 15 would give 22.
            ownerDrawList.MeasureItem += (s, e) => e.ItemHeight = e.Index % 2 == 0 ? e.ItemHeight : e.ItemHeight * 3 / 2;
            var lists = Group("ListBox",
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 6,
                    Children = { new CC.ListBox { ItemsSource = new[] { "One", "Two", "Three" }, SelectedIndex = 0, Height = 120, Width = 110 }, ownerDrawList }
                });

            var listView = new CC.ListView { ItemsSource = people, Height = 110 };
            listView.Columns.Add(Column("Name", 80, p => p.Name));
            listView.Columns.Add(Column("Age", 50, p => p.Age.ToString()));
            listView.ColumnClick += (s, e) => Say("Column clicked");
            var special = new CC.ListViewSpecialized { Height = 130 };
            var staff = new Forms.ListViewGroup("Staff");
            var guests = new Forms.ListViewGroup("Guests");
            special.Groups.Add(staff);
            special.Groups.Add(guests);
            // Each item is given its group in its constructor; the groups were added to
            // special.Groups just above, and Anna starts selected.
            special.Items.Add(new Forms.ListViewItem("Anna", staff) { IsSelected = true });
            special.Items.Add(new Forms.ListViewItem("Boris", guests));
            special.Items.Add(new Forms.ListViewItem("Clara", staff));
            var listViews = Group("ListView", listView, special);

            // AutoGenerateColumns builds the columns from the data, here the same people
            // collection the list view shows.
            var grid = new CC.GridView { AutoGenerateColumns = true, DataSource = people, Height = 130 };
            grid.CellEdited += (s, e) => Say("Cell edited");
            // The root node starts expanded and checked; with CheckBoxes and Images set on the
            // tree, each node shows its check box and its Image.
            var root = new Forms.TreeNode("Reports") { IsExpanded = true, Image = blue, IsChecked = true };
            root.Nodes.Add(new Forms.TreeNode("Invoice") { Image = green, IsChecked = true });
            root.Nodes.Add(new Forms.TreeNode("Price list") { Image = green });
            var data = new Forms.TreeNode("Data") { Image = blue, Nodes = { new Forms.TreeNode("Customers") { Image = green } } };
            var tree = new CC.TreeView { CheckBoxes = true, Images = true, ItemsSource = new[] { root, data }, Height = 140 };
            // F2 edits the selected node in place: Enter keeps the text, Escape puts it back
            tree.KeyDown += (s, e) => { if (e.Key == Avalonia.Input.Key.F2 && tree.SelectedItem is Forms.TreeNode node) node.IsEditing = true; };
            var gridAndTree = new StackPanel { Children = { Group("GridView", grid), Group("TreeView", tree) } };

            // Four equal star columns; AddColumn stacks each column's groups in a vertical
            // StackPanel.
            var columns = new Grid { ColumnDefinitions = new ColumnDefinitions("*,*,*,*") };
            AddColumn(columns, 0, buttons, texts);
            AddColumn(columns, 1, inputs, lists);
            AddColumn(columns, 2, listViews);
            AddColumn(columns, 3, gridAndTree);

            var dock = new DockPanel();
            // Docked children are laid out in the order they are added, so the menu sits above the
            // tool bar and the status line is at the bottom. columns is added last without a dock
            // and takes the remaining space, because a DockPanel fills with its last child by
            // default.
            foreach (var (control, side) in new (Control, Dock)[] { (menu, Dock.Top), (toolBar, Dock.Top), (status, Dock.Bottom) })
            {
                DockPanel.SetDock(control, side);
                dock.Children.Add(control);
            }
            dock.Children.Add(columns);
            Content = dock;
        }

        private void Say(string text) => status.Text = text;

        private CC.ButtonBase Tool(CC.ButtonBase button)
        {
            // The lambda captures button and reads Text on each click, so a button without text is
            // reported as image button.
            button.Click += (s, e) => Say("Clicked " + (button.Text ?? "image button"));
            return button;
        }

        // Owner-drawn colour swatches, painted through the drawing library.
        private static void DrawSwatch(object sender, Forms.DrawItemEventArgs e)
        {
            // Indexes outside Colors, such as -1, paint nothing.
            if (e.Index < 0 || e.Index >= Colors.Length)
                return;
            var r = e.Bounds;
            bool selected = (e.State & Forms.DrawItemState.Selected) != 0;
            // Fills the whole bounds with the selection or white background first, then the swatch
            // inset 4 pixels at the sides and 3 at top and bottom: bounds (0, 0, 110, 20) give a
            // swatch at (4, 3) of 102 by 14.
            e.Graphics.FillRectangle(new SD.Brush(selected ? SD.Color.LightSteelBlue : SD.Color.White), r);
            e.Graphics.FillRectangle(new SD.Brush(Colors[e.Index]), new SD.Rectangle(r.X + 4, r.Y + 3, r.Width - 8, r.Height - 6));
        }

        private static Forms.ToolStripMenuItem Item(string text, Action click, SD.Image image = null)
        {
            var item = new Forms.ToolStripMenuItem(text, image);
            // Adapts an Action to the Click event, so callers can pass method groups such as
            // Close.
            item.Click += (s, e) => click();
            return item;
        }

        /// <summary>
        /// The cell template calls cell once when each cell is built, so the text shown is fixed at
        /// that moment.
        /// </summary>
        private static CC.ListViewColumn Column(string text, double width, Func<Person, string> cell) => new CC.ListViewColumn
        {
            Text = text,
            Width = width,
            CellTemplate = new FuncDataTemplate<Person>((p, _) => new TextBlock { Text = cell(p) }),
        };

        private static CC.GroupBox Group(string header, params Control[] children)
        {
            var panel = new StackPanel { Spacing = 6, Margin = new Thickness(6) };
            panel.Children.AddRange(children);
            return new CC.GroupBox { Header = header, Content = panel, Margin = new Thickness(4) };
        }

        private static void AddColumn(Grid grid, int column, params Control[] groups)
        {
            var panel = new StackPanel();
            panel.Children.AddRange(groups);
            Grid.SetColumn(panel, column);
            grid.Children.Add(panel);
        }

        // A 16x16 framed square of one colour, drawn through the drawing library.
        private static SD.Bitmap Icon(SD.Color color)
        {
            // The 14 by 14 fill at (1, 1) leaves a one-pixel DimGray frame, and the graphics
            // object is disposed before the bitmap is returned.
            var bitmap = new SD.Bitmap(16, 16);
            using (var g = SD.Graphics.FromImage(bitmap))
            {
                g.Clear(SD.Color.DimGray);
                g.FillRectangle(new SD.Brush(color), new SD.Rectangle(1, 1, 14, 14));
            }
            return bitmap;
        }

        /// <summary>An in-place editor whose Enter and Escape report to the status line.</summary>
        private class Edit : CC.InplaceEdit
        {
            /// <summary>
            /// Must be set before Enter or Escape is used; if it is null, AcceptEdit and CancelEdit
            /// throw a NullReferenceException.
            /// </summary>
            public Action<string> Done;
            protected override void AcceptEdit() => Done("Edit accepted: " + Text);
            protected override void CancelEdit() => Done("Edit cancelled");
        }
    }
}
