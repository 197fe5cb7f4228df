using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Layout;

namespace CustomControls
{
	public class ListViewRow : ItemsControl
	{
		private static readonly FuncTemplate<Panel> DefaultPanel = new FuncTemplate<Panel>(() => new StackPanel
		{
			Orientation = Orientation.Horizontal
		});

		static ListViewRow()
		{
			ItemsPanelProperty.OverrideDefaultValue<ListViewRow>(DefaultPanel);
		}

		protected override Control CreateContainerForItemOverride(object item, int index, object recycleKey)
		{
			return new ListViewRowItem();
		}

		protected override void PrepareContainerForItemOverride(Control container, object item, int index)
		{
			base.PrepareContainerForItemOverride(container, item, index);
			ListViewRowItem lvrItem = container as ListViewRowItem;
			ListViewColumn column = item as ListViewColumn;
			// Each cell shares the row's item as DataContext, not its column.
			lvrItem.DataContext = DataContext;
			// CellTemplate builds from the row item; without one, the row item itself is shown.
			lvrItem.Content = column.CellTemplate?.Build(base.DataContext) ?? base.DataContext;
			// The width binding is disposed on unload, so a cell holds no column binding while it is
			// out of the tree, and made again on load, so it follows its column once back.
			var columnWidth = column[!ListViewColumn.WidthProperty];
			var widthBinding = lvrItem.Bind(Layoutable.WidthProperty, columnWidth);
			lvrItem.Loaded += delegate
			{
				widthBinding.Dispose();
				widthBinding = lvrItem.Bind(Layoutable.WidthProperty, columnWidth);
			};
			lvrItem.Unloaded += delegate
			{
				widthBinding.Dispose();
			};
		}
	}
}
