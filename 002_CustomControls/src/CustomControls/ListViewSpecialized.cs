using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;

namespace CustomControls
{
    /// <summary>
    /// Shows a Forms-style item list; when groups exist, each non-empty group is listed followed by
    /// its items.
    /// </summary>
    public class ListViewSpecialized : ListView
    {
        public new System.Windows.Forms.ObservableCollectionEx<System.Windows.Forms.ListViewItem> Items
        {
            get { return _items; }
            set
            {
                // Each assignment adds a handler to the new collection, so items changes re-mix
                // only while groups are present.
                _items = value;
                base.ItemsSource = value;
                _items.CollectionChanged += (s, e) =>
                {
                    if (Groups != null && Groups.Count > 0)
                    {
                        UpdateItems();
                    }
                };
            }
        }

        public new System.Windows.Forms.ObservableCollectionEx<System.Windows.Forms.ListViewGroup> Groups
        {
            get { return _groups; }
            set
            {
                _groups = value;
                // Group also a collection changed event
                _groups.CollectionChanged += (s, e) => { UpdateItems(); };
            }
        }

        private IEnumerable GetMixedList()
        {
            // Iterating with no items yields a single null entry.
            if (Items == null)
                yield return null;

            // Check if we have any groups, so that we mix the groups and items together
            if (Groups == null || Groups.Count == 0)
            {
                foreach (var item in Items)
                {
                    yield return item;
                }
            }

            // We have to create a list in which first comes ListViewGroup and then its items, for example
            // ListViewGroup -> ListViewItem -> ListViewItem -> ListViewGroup -> ListViewItem -> ListViewItem -> and so on
            foreach (var group in Groups)
            {
                // An item whose group is not in Groups never appears in the grouped list.
                var groupItems = Items.Where(x => x.Group == group);
                // Groups with no items are skipped, so no empty headers are shown.
                if (groupItems.Any() == false)
                    continue;

                yield return group;
                foreach (var item in groupItems)
                {
                    yield return item;
                }
            }
        }

        private static readonly FuncTemplate<Panel> DefaultPanel = new FuncTemplate<Panel>(() => new StackPanel());
        private System.Windows.Forms.ObservableCollectionEx<System.Windows.Forms.ListViewItem> _items;
        private System.Windows.Forms.ObservableCollectionEx<System.Windows.Forms.ListViewGroup> _groups;

        private void UpdateItems()
        {
            // A fresh lazy sequence is assigned so the list re-reads items and groups at their
            // current state; with no group left the items collection itself is shown again, so
            // its changes keep showing.
            base.ItemsSource = Groups.Count > 0 ? GetMixedList() : Items;
        }

        protected override void PrepareContainerForItemOverride(Control container, object item, int index)
        {
            base.PrepareContainerForItemOverride(container, item, index);
            var listViewItem = container as ListViewItem;
            // Only model items get the two-way selection binding; group header entries stay
            // unbound.
            if (item is System.Windows.Forms.ListViewItem)
                listViewItem[!ListBoxItem.IsSelectedProperty] = new Binding { Source = item, Path = "IsSelected", Mode = BindingMode.TwoWay };
        }

        protected override Type StyleKeyOverride => typeof(ListViewSpecialized);

        static ListViewSpecialized()
        {
            ItemsPanelProperty.OverrideDefaultValue<ListViewSpecialized>(DefaultPanel);
        }

        public ListViewSpecialized()
        {
            // Assigned through the property setters so the change handlers are attached from the
            // start.
            Items = new System.Windows.Forms.ObservableCollectionEx<System.Windows.Forms.ListViewItem>();
            Groups = new System.Windows.Forms.ObservableCollectionEx<System.Windows.Forms.ListViewGroup>();
            // set GroupItemType to support ListViewGroup
            GroupItemType = typeof(System.Windows.Forms.ListViewGroup);
        }
    }
}
