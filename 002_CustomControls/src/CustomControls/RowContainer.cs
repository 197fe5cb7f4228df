/*
 * Panel holding one grid row's cell containers, each placed by a top-left margin inside a panel
 * aligned left and top. Cells are looked up by column and index, created on demand, and removed
 * when their column is not among the visible ones; the row also applies alternating and
 * selected-row colours from the grid.
 */
using Avalonia.Layout;
using Avalonia.Controls;
using System.Collections.Generic;
using System;
using System.Linq;
using Avalonia;
using Avalonia.Data;
using Avalonia.Media;
using Avalonia.Collections;

namespace CustomControls
{
	public class RowContainer : Panel
	{
		public GridView Grid { get; set; }

		public int RowIndex { get; set; }

		public object Row { get; set; }


		public RowContainer()
		{
			base.HorizontalAlignment = HorizontalAlignment.Left;
			base.VerticalAlignment = VerticalAlignment.Top;
		}

		internal CellContainer GetOrCreateCellContainer(int columnIndex, Rect bounds, bool setBounds, bool updateAutoSize)
		{
			GridColumn column = Grid.Columns[columnIndex];
			// A cell is reused only when both the column object and its index match, so a column
			// moved to another index gets a new container.
			CellContainer cellContainer = Children.OfType<CellContainer>().Where(x => x.Column == column && x.ColumnIndex == columnIndex).FirstOrDefault();
			if (cellContainer == null)
			{
				cellContainer = new CellContainer();
				cellContainer.Grid = Grid;
				cellContainer.Column = column;
				cellContainer.ColumnIndex = columnIndex;
				cellContainer.BuildTemplate();
				Children.Add(cellContainer);
				// A new cell always gets auto-size and bounds applied, whatever the caller asked
				// for.
				setBounds = true;
				updateAutoSize = true;
			}
			cellContainer.RowIndex = RowIndex;
			if (updateAutoSize)
			{
				cellContainer.UpdateColumnAutoSize();
				setBounds = true;
			}
			if (setBounds)
			{
				cellContainer.Width = bounds.Width;
				cellContainer.Height = bounds.Height;
				cellContainer.Margin = new Thickness(bounds.X, bounds.Y, 0.0, 0.0);
			}
			return cellContainer;
		}

		internal void ReleaseContainers(List<GridColumn> visibleColumns)
		{
			for (int i = 0; i < Children.Count; i++)
			{
				CellContainer cellContainer = Children[i] as CellContainer;
				if (!visibleColumns.Contains(cellContainer.Column))
				{
					Children.RemoveAt(i);
					// Stepping back keeps the next child from being skipped after a removal.
					i--;
				}
			}
		}

		internal void UpdateStyle()
		{
			// With AlternationCount 2, rows 1, 3, 5 get the alternate background; with 3, only
			// rows 1, 4, 7.
			base.Background = ((Grid.AlternationCount > 0 && RowIndex % Grid.AlternationCount == 1) ? Grid.AlternateRowBackground : null);
			ClearValue(TextBlock.ForegroundProperty);
			// Selection colours replace the alternate background only when FullRowSelect is on.
			if (RowIndex == Grid.SelectedRowIndex && Grid.FullRowSelect)
			{
				base.Background = Grid.SelectedRowBackground;
				SetValue(TextBlock.ForegroundProperty, Grid.SelectedRowForeground, BindingPriority.LocalValue);
			}
		}
	}
}
