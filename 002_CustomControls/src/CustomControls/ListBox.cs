using Avalonia.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using Avalonia;
using Avalonia.Styling;
using Avalonia.Media;

namespace CustomControls
{
	[DesignTimeVisible(false)]
	public class ListBox : Avalonia.Controls.ListBox
	{
		public static readonly StyledProperty<ControlTheme> RegularItemContainerThemeProperty = AvaloniaProperty.Register<ListBox, ControlTheme>(nameof(RegularItemContainerTheme));
		public static readonly StyledProperty<ControlTheme> OwnerDrawItemContainerThemeProperty = AvaloniaProperty.Register<ListBox, ControlTheme>(nameof(OwnerDrawItemContainerTheme));
		public static readonly StyledProperty<bool> OwnerDrawProperty = AvaloniaProperty.Register<ListBox, bool>(nameof(OwnerDraw));
		/// <summary>
		/// Item height in device-independent units, 18 by default.
		/// </summary>
		public static readonly StyledProperty<int> ItemHeightProperty = AvaloniaProperty.Register<ListBox, int>(nameof(ItemHeight), 18);


		/// <summary>
		/// The theme used for regular list box items.
		/// </summary>
		public ControlTheme RegularItemContainerTheme
		{
			get => GetValue(RegularItemContainerThemeProperty);
			set => SetValue(RegularItemContainerThemeProperty, value);
		}

		/// <summary>
		/// The theme used for drawn list box items.
		/// </summary>
		public ControlTheme OwnerDrawItemContainerTheme
		{
			get => GetValue(OwnerDrawItemContainerThemeProperty);
			set => SetValue(OwnerDrawItemContainerThemeProperty, value);
		}

		/// <summary>
		/// Specifies whether items will be drawn automatically or manually.
		/// </summary>
		public bool OwnerDraw
		{
			get => GetValue(OwnerDrawProperty);
			set => SetValue(OwnerDrawProperty, value);
		}

		public int ItemHeight
		{
			get => GetValue(ItemHeightProperty);
			set => SetValue(ItemHeightProperty, value);
		}

		/// <summary>
		/// Occurs when the list box is set to OwnerDraw and a list box item should be drawn.
		/// </summary>
		public event DrawItemEventHandler DrawItem;

		/// <summary>
		/// Occurs when the list box is set to OwnerDraw and a list box item needs to be measured before being drawn.
		/// </summary>
		public event MeasureItemEventHandler MeasureItem;

		protected override Avalonia.Controls.Control CreateContainerForItemOverride(object item, int index, object recycleKey)
		{
			// The theme is fixed when a container is created, so changing OwnerDraw later affects
			// only containers created afterwards.
			return new ListBoxItem() { Theme = OwnerDraw ? OwnerDrawItemContainerTheme : RegularItemContainerTheme };
		}

		internal void OnDrawItem(object sender, DrawItemEventArgs args)
		{
			// The sender passed to handlers is always this list box, not the incoming sender.
			this.DrawItem?.Invoke(this, args);
		}

		/// <summary>
		/// Handlers measure in device pixels, and the result is converted back to
		/// device-independent units. The width passes through unchanged.
		/// </summary>
		internal Size OnMeasureItem(int index, Size size)
		{
			var scale = Helper.GetDpiScale(this);
			// Example: ItemHeight 18 at scale 1.25 gives 22.5, truncated to 22. If the handler
			// keeps 22, the row height becomes 17.6.
			var args = new MeasureItemEventArgs(Helper.MeasureGraphics, index, (int)(ItemHeight * scale));
			MeasureItem?.Invoke(this, args);
			return new Size(size.Width, args.ItemHeight/scale);
		}
	}
}
