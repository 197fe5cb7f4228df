/*
 * Lays out one header cell per column horizontally, each bound to its column's width and showing
 * the column's header template or the column itself.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;

namespace CustomControls
{
	public class ListViewHeader : ItemsControl
	{
		private static readonly FuncTemplate<Panel> DefaultPanel = new FuncTemplate<Panel>(() => new StackPanel
		{
			Orientation = Orientation.Horizontal
		});

		static ListViewHeader()
		{
			ItemsPanelProperty.OverrideDefaultValue<ListViewHeader>(DefaultPanel);
		}

		protected override Control CreateContainerForItemOverride(object item, int index, object recycleKey)
		{
			return new ListViewHeaderItem();
		}

		protected override void PrepareContainerForItemOverride(Control container, object item, int index)
		{
			base.PrepareContainerForItemOverride(container, item, index);
			ListViewHeaderItem lvhItem = container as ListViewHeaderItem;
			ListViewColumn column = item as ListViewColumn;
			// This binding makes the header width follow the column's Width, so a resize that
			// writes Column.Width and a width set in code both show here.
			lvhItem[!Layoutable.WidthProperty] = column[!ListViewColumn.WidthProperty];
			lvhItem.Content = column.HeaderTemplate?.Build(item) ?? item;
		}
	}
}
