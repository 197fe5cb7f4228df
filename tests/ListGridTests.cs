/*
 * These tests drive ListView, ListViewSpecialized and GridView with simulated pointer and keyboard
 * input in shown, rendered windows. At turns control-local points into window points, and Press
 * sends a key with modifiers. Type sends text, then runs the dispatcher so the grid's editor is
 * open before the next step. Grid tests start from ShowGrid, which binds twelve change-notifying
 * Items, supplies new rows through AddingNew and clicks cell (0,0) so the grid has focus and a
 * selection. CellAt finds a realized cell by column and row index.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CustomControls;
using Xunit;
using Forms = System.Windows.Forms;

namespace Tests
{
    // ListView and GridView through real input in a window themed by the app's two Init calls.
    public class ListGridTests
    {
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is equal, so bound cells follow
        /// changes the grid makes.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            string _name; bool _done;
            public event PropertyChangedEventHandler PropertyChanged;
            public string Name { get => _name; set { _name = value; PropertyChanged?.Invoke(this, new(nameof(Name))); } }
            public bool Done { get => _done; set { _done = value; PropertyChanged?.Invoke(this, new(nameof(Done))); } }
        }

        static Point At(Window w, Visual v, double x, double y) => v.TranslatePoint(new Point(x, y), w).Value;

        static void Press(Window w, Key key, RawInputModifiers m = RawInputModifiers.None) => w.KeyPress(key, m, PhysicalKey.None, null);

        // The grid opens its editor on a later dispatcher pass.
        static void Type(Window w, string text)
        {
            w.KeyTextInput(text);
            Dispatcher.UIThread.RunJobs();
        }

        /// <summary>
        /// A cell template that shows the named property of the row's Item as text.
        /// </summary>
        static FuncDataTemplate<Item> Cell(string path) => new((_, _) => new TextBlock { [!TextBlock.TextProperty] = new Binding(path) });

        [AvaloniaFact]
        public void ListView_ColumnsResizeClickAndFetchMore()
        {
            var list = new ListView { Height = 140 };
            list.Columns.Add(new ListViewColumn { Text = "Name", Width = 80, CellTemplate = Cell("Name") });
            list.Columns.Add(new ListViewColumn { Text = "Done", Width = 60, CellTemplate = Cell("Done") });
            var rows = new ObservableCollection<Item>(Enumerable.Range(0, 20).Select(i => new Item { Name = "row" + i }));
            list.ItemsSource = rows;
            int clicks = 0;
            list.ColumnClick += (_, _) => clicks++;
            list.FetchMoreItems += (_, _) => rows.Add(new Item { Name = "more" });
            var window = Render(Show(list));

            // Returns the first visible text block with the given text, which finds the header
            // label or the first matching cell.
            TextBlock Text(string t) => list.GetVisualDescendants().OfType<TextBlock>().First(x => x.Text == t && x.IsEffectivelyVisible);
            // A cell counts as aligned when its left edge is within 2 px of its column header's
            // left edge; False is the first Done cell.
            void Aligned() => Assert.InRange(At(window, Text("False"), 0, 0).X - At(window, Text("Done"), 0, 0).X, -2, 2);
            Aligned();
            Assert.True(At(window, Text("row0"), 0, 0).Y > At(window, Text("Name"), 0, 0).Y);

            var header = list.GetVisualDescendants().OfType<ListViewHeaderItem>().First();
            // The point is two pixels inside the right edge of the 80-wide Name header, where a
            // drag resizes the column.
            var edge = At(window, header, 78, 8);
            window.MouseMove(edge);
            window.MouseDown(edge, MouseButton.Left);
            window.MouseMove(edge + new Point(40, 0), RawInputModifiers.LeftMouseButton);
            window.MouseUp(edge + new Point(40, 0), MouseButton.Left);
            // 118 is the release point's x inside the header, 78 + 40, so the width follows the
            // pointer rather than adding the 40 px move to 80. The drag itself also counted as one
            // ColumnClick.
            Assert.Equal(118, list.Columns[0].Width);
            Assert.Equal(1, clicks);
            Render(window);
            Aligned();

            // A plain click in the middle of the header counts as a column click and leaves the
            // width alone.
            Click(window, At(window, header, 20, 8));
            Assert.Equal(118, list.Columns[0].Width);
            Assert.Equal(2, clicks);

            // taken out of the window and shown again, as a tab left and come back to: cells still follow a resize
            window.Content = null;
            Render(window);
            window.Content = list;
            Render(window);
            // The widths are changed after the list is re-hosted, to check that the cells still
            // track the columns.
            list.Columns[1].Width = 90;
            list.Columns[0].Width = 60;
            Render(window);
            Aligned();

            // Twenty wheel steps down scroll far enough for FetchMoreItems to fire, and its
            // handler appends "more".
            for (int i = 0; i < 20; i++)
                window.MouseWheel(new Point(150, 100), new Vector(0, -1));
            Assert.Contains(rows, r => r.Name == "more");
            window.Close();
        }

        [AvaloniaFact]
        public void ListViewSpecialized_SelectionFollowsIsSelected_AndEditEnds()
        {
            var list = new ListViewSpecialized { Height = 120 };
            var group = new Forms.ListViewGroup("Fruit");
            list.Groups.Add(group);
            Forms.ListViewItem apple = new("Apple", group), pear = new("Pear", group);
            list.Items.Add(apple);
            list.Items.Add(pear);
            var window = Render(Show(list));

            var row = list.GetVisualDescendants().OfType<CustomControls.ListViewItem>().First(r => r.DataContext == apple);
            // Clicking apple selects it, and Down then moves the selection to pear; IsSelected on
            // both items mirrors the list's SelectedItem.
            Click(window, At(window, row, 20, 5));
            Press(window, Key.Down);
            Assert.Same(pear, list.SelectedItem);
            Assert.True(pear.IsSelected);
            Assert.False(apple.IsSelected);
            // Setting IsSelected from the item side moves the list's selection and clears the
            // other item.
            apple.IsSelected = true;
            Assert.Same(apple, list.SelectedItem);
            Assert.False(pear.IsSelected);

            // IsEditing on the item opens a ListViewItemEdit that takes focus. Enter then commits
            // the typed text, ends editing and returns focus to the row.
            apple.IsEditing = true;
            Render(window);
            Assert.IsType<ListViewItemEdit>(window.FocusManager.GetFocusedElement());
            window.KeyTextInput("Quince");
            Press(window, Key.Enter);
            Assert.Equal("Quince", apple.Text);
            Assert.False(apple.IsEditing);
            Assert.IsType<CustomControls.ListViewItem>(window.FocusManager.GetFocusedElement());
            window.Close();
        }

        static GridView ShowGrid(out ObservableCollection<Item> rows, out Window window, bool readOnly = false)
        {
            // The items are r0 to r11, and Done is true on even indexes, so row 0 starts checked
            // and row 1 unchecked.
            rows = new ObservableCollection<Item>(Enumerable.Range(0, 12).Select(i => new Item { Name = "r" + i, Done = i % 2 == 0 }));
            var grid = new GridView { AutoGenerateColumns = true, ReadOnly = readOnly };
            // New rows, including the one the placeholder row turns into, come from this handler.
            grid.Rows.AddingNew += (_, e) => e.NewObject = new Item();
            grid.DataSource = rows;
            window = Render(Show(grid));
            // This first click selects cell (0,0) and gives the grid focus.
            Click(window, At(window, CellAt(grid, 0, 0), 5, 5));
            return grid;
        }

        /// <summary>
        /// Takes the column first and the row second, the same order SelectCell uses below.
        /// </summary>
        static CellContainer CellAt(GridView grid, int column, int row) =>
            grid.GetVisualDescendants().OfType<CellContainer>().First(c => c.ColumnIndex == column && c.RowIndex == row);

        [AvaloniaFact]
        public void GridView_ClickKeysAndTextEdit()
        {
            var grid = ShowGrid(out var rows, out var window);
            int edited = 0;
            grid.CellEdited += (_, _) => edited++;

            var cell = CellAt(grid, 0, 1);
            Click(window, At(window, cell, 5, 5));
            Assert.Equal((0, 1), (grid.SelectedColumnIndex, grid.SelectedRowIndex));
            // The selected cell (0,1) is shaded differently from the unselected (0,3).
            Assert.NotEqual(new Shot(window)[CellAt(grid, 0, 3), 30, 10], new Shot(window)[cell, 30, 10]);

            (Key key, RawInputModifiers m, int col, int row)[] moves =
            {
                (Key.Down, 0, 0, 2), (Key.Right, 0, 1, 2), (Key.Left, 0, 0, 2), (Key.Tab, 0, 1, 2), (Key.Home, 0, 0, 2), (Key.End, 0, 1, 2),
                (Key.End, RawInputModifiers.Control, 1, 12), (Key.Home, RawInputModifiers.Control, 1, 0), (Key.PageDown, 0, 1, 9),
                (Key.PageUp, 0, 1, 0), (Key.Up, 0, 1, 0), (Key.Left, 0, 0, 0),
            };
            // The keys are applied in turn starting from (0,1). Ctrl+End goes to row 12, the
            // placeholder after the twelve rows. Ctrl+Home keeps the column. PageDown moves from
            // row 0 to row 9. Up at row 0 stays put. The key is part of the compared tuple so a
            // failure names it.
            foreach (var (key, m, col, row) in moves)
            {
                Press(window, key, m);
                Assert.Equal((key, col, row), (key, grid.SelectedColumnIndex, grid.SelectedRowIndex));
            }

            // A printable key at (0,0) opens the editor with that character, and the rest is
            // appended. Enter commits xyz once and hands focus back to the grid.
            Type(window, "x");
            Assert.True(grid.IsEditing);
            window.KeyTextInput("yz");
            Press(window, Key.Enter);
            Assert.False(grid.IsEditing);
            Assert.Equal("xyz", rows[0].Name);
            Assert.Equal(1, edited);
            Assert.Same(grid, window.FocusManager.GetFocusedElement());
            window.Close();
        }

        [AvaloniaFact]
        public void GridEscape_RestoresValue_WithoutCellEdited()
        {
            var grid = ShowGrid(out var rows, out var window);
            int edited = 0;
            grid.CellEdited += (_, _) => edited++;
            grid.SelectCell(0, 3);

            // The editor writes through to the Item while editing, so the name is already q before
            // Escape puts r3 back.
            Type(window, "q");
            Assert.Equal("q", rows[3].Name);
            Press(window, Key.Escape);
            Assert.False(grid.IsEditing);
            Assert.Equal("r3", rows[3].Name);
            Assert.Equal(0, edited);
            window.Close();
        }

        // The rows here have no change notification, as a plain list of objects has none.
        [AvaloniaFact]
        public void GridEscape_RestoresValue_OfACellReachedWithDown()
        {
            var rows = new ObservableCollection<Row> { new Row { Name = "Anna" }, new Row { Name = "Boris" } };
            var grid = new GridView { AutoGenerateColumns = true, DataSource = rows };
            var window = Render(Show(grid));
            // Down from (0,0) reaches Boris in row 1; typing and then Escape must leave that name
            // unchanged.
            Click(window, At(window, CellAt(grid, 0, 0), 5, 5));
            Press(window, Key.Down);
            Type(window, "q");
            Press(window, Key.Escape);
            Assert.Equal("Boris", rows[1].Name);
            window.Close();
        }

        [AvaloniaFact]
        public void GridCheckBoxCell_SpaceToggles_AndAClickOnTheBoxSelectsItsCell()
        {
            var grid = ShowGrid(out var rows, out var window);
            // Row 0's Done cell starts true, and a space toggles it to false.
            grid.SelectCell(1, 0);
            Type(window, " ");
            Assert.False(rows[0].Done);

            var box = CellAt(grid, 1, 1).GetVisualDescendants().OfType<CustomControls.CheckBox>().First();
            // Clicking the box in row 1, which starts false, toggles it and selects its cell.
            // Focus stays on the grid, so the next space toggles it back.
            Click(window, At(window, box, 6, 6));
            Assert.True(rows[1].Done);
            Assert.Equal((1, 1), (grid.SelectedColumnIndex, grid.SelectedRowIndex));
            Assert.Same(grid, window.FocusManager.GetFocusedElement());
            Type(window, " ");
            Assert.False(rows[1].Done);
            window.Close();
        }

        [AvaloniaFact]
        public void GridPlaceholderRow_BecomesARealRowOnItsFirstEdit()
        {
            var grid = ShowGrid(out var rows, out var window);
            object added = null;
            grid.UserAddedRow += (_, e) => added = e.Row;
            // Ctrl+End selects the placeholder, row 12 of 13.
            Press(window, Key.End, RawInputModifiers.Control);
            Assert.Equal((13, 12), (grid.Rows.Count, grid.SelectedRowIndex));

            // Committing an edit of the placeholder makes rows[12] a real Item and raises
            // UserAddedRow with it. A fresh placeholder then brings the count to 14.
            Type(window, "n");
            Press(window, Key.Enter);
            Assert.Equal("n", rows[12].Name);
            Assert.Same(rows[12], added);
            Assert.Equal(14, grid.Rows.Count);
            window.Close();
        }

        [AvaloniaFact]
        public void ReadOnlyGrid_EditsNothing()
        {
            var grid = ShowGrid(out var rows, out var window, readOnly: true);
            int edited = 0;
            grid.CellEdited += (_, _) => edited++;

            var box = CellAt(grid, 1, 0).GetVisualDescendants().OfType<CustomControls.CheckBox>().First();
            // Two clicks on the box in row 0 only select its cell and do not toggle it.
            Click(window, At(window, box, 6, 6));
            Click(window, At(window, box, 6, 6));
            Assert.Equal((1, 0), (grid.SelectedColumnIndex, grid.SelectedRowIndex));
            // Space, Enter, Left, a typed z and F2 each try to start or commit an edit. The final
            // RunJobs lets any deferred editor open before the checks.
            Type(window, " ");
            Press(window, Key.Enter);
            Press(window, Key.Left);
            Type(window, "z");
            Press(window, Key.F2);
            Dispatcher.UIThread.RunJobs();

            Assert.False(grid.IsEditing);
            // Row 0 still has Done true and the name r0, and CellEdited was never raised.
            Assert.True(rows[0].Done);
            Assert.Equal("r0", rows[0].Name);
            Assert.Equal(0, edited);
            window.Close();
        }
    }
}
