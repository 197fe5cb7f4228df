/*
 * Text box for in-place editing that takes focus and selects all text when shown, cancels on focus
 * loss, and maps Escape and Return to cancel or accept followed by refocusing the edited item;
 * subclasses supply those three steps.
 */
using Avalonia.Controls;
using Avalonia.Input;
using System;
using System.ComponentModel;

namespace CustomControls
{
	[DesignTimeVisible(false)]
	public class InplaceEdit : TextBox
	{
		protected override Type StyleKeyOverride => typeof(InplaceEdit);

		protected virtual void AcceptEdit()
		{
		}

		protected virtual void CancelEdit()
		{
		}

		protected virtual void FocusEditedItem()
		{
		}

		public InplaceEdit() : base()
		{
			PropertyChanged += delegate (object s, Avalonia.AvaloniaPropertyChangedEventArgs e)
			{
				if (e.Property == Avalonia.Visual.IsVisibleProperty && IsVisible)
				{
					Focus();
					SelectAll();
				}
			};
			LostFocus += delegate (object s, Avalonia.Interactivity.RoutedEventArgs e)
			{
				// Losing focus while already hidden triggers no cancel.
				if (base.IsVisible)
				{
					CancelEdit();
				}
			};
			KeyDown += delegate (object s, KeyEventArgs e)
			{
				if (e.Key == Key.Escape)
				{
					CancelEdit();
					FocusEditedItem();
					e.Handled = true;
				}
				else if (e.Key == Key.Return)
				{
					AcceptEdit();
					FocusEditedItem();
					e.Handled = true;
				}
			};
		}
	}
}
