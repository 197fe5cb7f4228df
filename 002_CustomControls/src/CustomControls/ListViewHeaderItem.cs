/*
 * Header cell that doubles as column resizer and click source: hovering within 4 pixels of its
 * right edge arms resizing, dragging then sets the column width, and a left-button release raises
 * ColumnClick.
 */
using Avalonia.Controls;
using Avalonia.Controls.Mixins;
using Avalonia.Input;
using Avalonia.Interactivity;
using System;

namespace CustomControls
{
	public class ListViewHeaderItem : ContentControl
	{
		private bool _isColumnResizing;

		private static readonly Cursor _resizeCursor;

		public ListViewColumn Column => base.DataContext as ListViewColumn;

		protected override void OnPointerMoved(PointerEventArgs e)
		{
			base.OnPointerMoved(e);
			PointerPoint pointerPoint = e.GetCurrentPoint(this);
			if (pointerPoint.Properties.IsLeftButtonPressed)
			{
				if (_isColumnResizing)
				{
					// Width follows the pointer's x within this cell, floored at 10; e.g. dragging
					// to x=3 gives width 10.
					Column.Width = Math.Max(pointerPoint.Position.X, 10.0);
				}
			}
			else
			{
				_isColumnResizing = (pointerPoint.Position.X > base.Bounds.Width - 4.0);
				Cursor = (_isColumnResizing ? _resizeCursor : Cursor.Default);
			}
		}

		protected override void OnPointerReleased(PointerReleasedEventArgs e)
		{
			base.OnPointerReleased(e);
			if (e.InitialPressMouseButton == MouseButton.Left)
			{
				RaiseEvent(new RoutedEventArgs(ListView.ColumnClickEvent));
			}
		}

		static ListViewHeaderItem()
		{
			_resizeCursor = new Cursor(StandardCursorType.LeftSide);
			PressedMixin.Attach<ListViewHeaderItem>();
		}
	}

}
