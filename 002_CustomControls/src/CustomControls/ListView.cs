/*
 * List box that shows items as rows of columns under a header that scrolls horizontally with them.
 * Columns feeds both the header template part and every row's cells. Items whose runtime type
 * equals GroupItemType are built from GroupItemTemplate and marked as groups. Scrolling down to
 * the end raises FetchMoreItems and then restores the scroll offset.
 */
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using System;
using System.Collections.ObjectModel;
using Avalonia;
using Avalonia.Controls.Metadata;

namespace CustomControls
{
	[TemplatePart("PART_Header", typeof(ListViewHeader))]
	public class ListView : Avalonia.Controls.ListBox
	{
		public static readonly StyledProperty<bool> IsHeaderVisibleProperty = AvaloniaProperty.Register<ListView, bool>("IsHeaderVisible", defaultValue: true);
		public static readonly StyledProperty<IDataTemplate> GroupItemTemplateProperty = AvaloniaProperty.Register<ListView, IDataTemplate>("GroupItemTemplate");

		private IDataTemplate _rowTemplate;
		/// <summary>
		/// Guards FetchMoreItems against re-entry while new items are laid out and the offset is
		/// restored.
		/// </summary>
		private bool updating;
		public static readonly RoutedEvent<RoutedEventArgs> ColumnClickEvent = RoutedEvent.Register<ListView, RoutedEventArgs>("ColumnClick", RoutingStrategies.Bubble);

		public bool IsHeaderVisible
		{
			get => GetValue(IsHeaderVisibleProperty);
			set => SetValue(IsHeaderVisibleProperty, value);
		}

		public ObservableCollection<ListViewColumn> Columns { get; }
		public Type GroupItemType { get; set; }
		public IDataTemplate GroupItemTemplate
		{
			get => GetValue(GroupItemTemplateProperty);
			set => SetValue(GroupItemTemplateProperty, value);
		}


		public event EventHandler<RoutedEventArgs> ColumnClick
		{
			add { AddHandler(ColumnClickEvent, value); }
			remove { RemoveHandler(ColumnClickEvent, value); }
		}
		public event EventHandler FetchMoreItems;

		/// <summary>
		/// Built once and cached; each row gets the item as DataContext and the shared Columns
		/// collection, so column changes reach every row.
		/// </summary>
		private IDataTemplate RowTemplate => _rowTemplate ??= new FuncDataTemplate<object>((x, _) => new ListViewRow
		{
			DataContext = x,
			ItemsSource = Columns
		}, false);

		protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
		{
			base.OnApplyTemplate(e);
			ListViewHeader header = e.NameScope.Get<ListViewHeader>("PART_Header");
			header.ItemsSource = Columns;
			ScrollViewer scrollViewer = e.NameScope.Get<ScrollViewer>("PART_ScrollViewer");
			scrollViewer.ScrollChanged += delegate (object s, ScrollChangedEventArgs args)
			{
				// Shifting the header left by the horizontal offset keeps column headers aligned
				// with the scrolled cells.
				header.Margin = new Thickness(0.0 - scrollViewer.Offset.X, 0.0);
				// Fires only on a downward scroll that reaches the end, e.g. offset 700 plus
				// viewport 300 against extent 1000.
				if (args.OffsetDelta.Y > 0 && !updating && scrollViewer.Offset.Y + scrollViewer.Viewport.Height >= scrollViewer.Extent.Height)
				{
					updating = true;
					var offset = scrollViewer.Offset;
					FetchMoreItems?.Invoke(this, args);
					// Layout is forced so the extent includes any fetched items before the saved
					// offset is reapplied.
					scrollViewer.UpdateLayout();
					scrollViewer.Offset = offset;
					updating = false;
				}
			};
		}

		protected override Control CreateContainerForItemOverride(object item, int index, object recycleKey)
		{
			return new ListViewItem();
		}

		protected override void PrepareContainerForItemOverride(Control container, object item, int index)
		{
			base.PrepareContainerForItemOverride(container, item, index);
			ListViewItem lvItem = container as ListViewItem;
			bool isGroup = item != null && item.GetType() == GroupItemType;
			lvItem.SetIsGroup(isGroup);
			// Group items use GroupItemTemplate; other items use the column row template when any
			// column exists, else ItemTemplate; if the chosen template is null or builds nothing,
			// the raw item becomes the content.
			IDataTemplate dataTemplate = isGroup ? GroupItemTemplate : (Columns.Count > 0 ? RowTemplate : ItemTemplate);
			object content = dataTemplate?.Build(item);
			if (content == null)
            {
				content = item;
            }
			lvItem.Content = content;
		}

		protected override Type StyleKeyOverride => typeof(ListView);
		public ListView()
		{
			Columns = new ObservableCollection<ListViewColumn>();
		}
	}
}
