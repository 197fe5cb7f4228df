/*
 * Event argument types and matching handler delegates for grid events: one carries a column and
 * row index, the other an untyped row object.
 */
using System;

namespace CustomControls
{
	public class GridViewCellEventArgs : EventArgs
	{
		public int ColumnIndex { get; }

		public int RowIndex { get; }

		public GridViewCellEventArgs(int columnIndex, int rowIndex)
		{
			// Minus one is accepted for either index, so only values below -1 are rejected with
			// ArgumentOutOfRangeException.
			if (columnIndex < -1)
			{
				throw new ArgumentOutOfRangeException("columnIndex");
			}
			if (rowIndex < -1)
			{
				throw new ArgumentOutOfRangeException("rowIndex");
			}
			ColumnIndex = columnIndex;
			RowIndex = rowIndex;
		}
	}

	public class GridViewRowEventArgs : EventArgs
	{
		public object Row { get; }

		public GridViewRowEventArgs(object row)
		{
			Row = row;
		}
	}

	public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);

	public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
}
