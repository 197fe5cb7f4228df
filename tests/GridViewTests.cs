/*
 * These tests check GridView's data binding, column generation, selection limits and row insert
 * and delete, driving the grid through its API rather than input. Each test builds the grid
 * through ShowGrid, whose template supplies the three named parts the grid looks up. ShowGrid
 * shows the grid and only then binds the rows, so the grid reacts to DataSource with its template
 * applied.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Headless.XUnit;
using CustomControls;
using Xunit;

namespace Tests
{
    public class GridViewTests
    {
        // GridView reads its parts from the template; this is the smallest one it accepts.
        private static GridView ShowGrid(ObservableCollection<Row> rows)
        {
            var grid = new GridView
            {
                AutoGenerateColumns = true,
                Template = new FuncControlTemplate<GridView>((_, scope) =>
                {
                    var header = new ColumnHeaderPresenter { Name = "PART_ColumnHeader" };
                    var cells = new CellsPresenter { Name = "PART_CellsPresenter" };
                    var scroll = new ScrollViewer { Name = "PART_ScrollViewer", Content = cells };
                    // Each part is registered under its Name in the template's name scope, which
                    // is how parts are found by name.
                    scope.Register(header.Name, header);
                    scope.Register(cells.Name, cells);
                    scope.Register(scroll.Name, scroll);
                    return new DockPanel { Children = { header, scroll } };
                })
            };
            // DataSource is set only after the grid is shown, so binding happens with the template
            // parts already in place.
            Show(grid, white: false);
            grid.DataSource = rows;
            return grid;
        }

        [AvaloniaFact]
        public void GridShowsBoundRowsWithGeneratedColumns()
        {
            var rows = new ObservableCollection<Row> { new() { Name = "a" }, new() { Name = "b" } };
            var grid = ShowGrid(rows);

            // The Name column has no CellEditor factory. The Done column gets one that builds a
            // CellCheckBoxEditor, and it also gets a cell template.
            Assert.Equal(new[] { "Name", "Done" }, new[] { grid.Columns[0].Text, grid.Columns[1].Text });
            Assert.Null(grid.Columns[0].CellEditor);
            Assert.IsType<CellCheckBoxEditor>(grid.Columns[1].CellEditor());
            Assert.NotNull(grid.Columns[1].CellTemplate);

            // After the add and the removal the collection holds b and c, and grid.Rows mirrors it
            // item by item.
            rows.Add(new Row { Name = "c" });
            rows.RemoveAt(0);
            Assert.Equal(new object[] { rows[0], rows[1] }, grid.Rows);

            // a cleared column no longer reports its changes
            int changes = 0;
            grid.Columns.ItemPropertyChanged += (_, _) => changes++;
            var cleared = grid.Columns[0];
            // Clear detaches the columns, so the later Width change on the removed column never
            // reaches ItemPropertyChanged.
            grid.Columns.Clear();
            cleared.Width = 99;
            Assert.Equal(0, changes);
        }

        [AvaloniaFact]
        public void SelectionIsClampedToRowsAndColumns()
        {
            var grid = ShowGrid(new ObservableCollection<Row> { new(), new(), new() });
            // With three rows and two generated columns, 15 is clamped to the last row, 2, and 7
            // to the last column, 1.
            grid.SelectedRowIndex = 15;
            grid.SelectedColumnIndex = 7;
            Assert.Equal((2, 1), (grid.SelectedRowIndex, grid.SelectedColumnIndex));
            // Any value below zero is clamped to -1, meaning no row is selected.
            grid.SelectedRowIndex = -4;
            Assert.Equal(-1, grid.SelectedRowIndex);
            // set before any template, as markup or a style does
            Assert.Equal(30, new GridView { RowHeight = 30 }.RowHeight);
        }

        [AvaloniaFact]
        public void InsertAndDeleteGoThroughAddingNewAndRaiseEvents()
        {
            var rows = new ObservableCollection<Row> { new() { Name = "a" }, new() { Name = "b" } };
            var grid = ShowGrid(rows);
            var added = new List<object>();
            var deleted = new List<object>();
            grid.UserAddedRow += (_, e) => added.Add(e.Row);
            grid.UserDeletedRow += (_, e) => deleted.Add(e.Row);
            // InsertRow takes its new object from this AddingNew handler.
            grid.Rows.AddingNew += (_, e) => e.NewObject = new Row { Name = "new" };

            // The new row goes in at index 1, between a and b, and UserAddedRow reports that same
            // object.
            grid.InsertRow(1);
            Assert.Equal("new", rows[1].Name);
            Assert.Equal(new object[] { rows[1] }, added);

            var first = rows[0];
            grid.DeleteRow(0);
            Assert.DoesNotContain(first, rows);
            Assert.Equal(new object[] { first }, deleted);

            // With both flags off the three calls change nothing and raise no events, so there are
            // still two rows, one add and one delete.
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.InsertRow(0);
            grid.DeleteRow(0);
            grid.InsertRow(-1);
            Assert.Equal(2, rows.Count);
            Assert.Single(added);
            Assert.Single(deleted);
        }
    }
}
