/*
 * Gives a tool strip item a list of child items that is stored directly in the item's own
 * Controls, so adding a child places it inside that control. Adding or inserting through the list
 * links the child to its owner item, resets its image and applies its style. When the parent
 * resets its image, every child resets too, and a renderer passed to the parent is applied to the
 * children.
 */
using System.Collections;

namespace System.Windows.Forms
{
    public class ToolStripDropDownItem : ToolStripItem
    {
        /// <summary>
        /// Set once in the constructor; every read and write goes to this item's Controls.
        /// </summary>
        public virtual ToolStripItemCollection DropDownItems { get; }

        public event EventHandler DropDownOpening;
        public event EventHandler DropDownOpened;
        public event ToolStripDropDownClosedEventHandler DropDownClosed;
        public event ToolStripItemClickedEventHandler DropDownItemClicked;

        /// <summary>
        /// Each On method raises its event only when a handler is attached; an override that skips
        /// base stops the event.
        /// </summary>
        protected virtual void OnDropDownOpening(EventArgs e)
        {
            DropDownOpening?.Invoke(this, e);
        }

        protected virtual void OnDropDownOpened(EventArgs e)
        {
            DropDownOpened?.Invoke(this, e);
        }

        protected virtual void OnDropDownClosed(ToolStripDropDownClosedEventArgs e)
        {
            DropDownClosed?.Invoke(this, e);
        }

        protected virtual void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            DropDownItemClicked?.Invoke(this, e);
        }

        internal override void ResetImage()
        {
            base.ResetImage();
            // Children reset after this item, and nested drop-down items repeat this step, so the
            // reset reaches every level.
            foreach (ToolStripItem item in DropDownItems)
                item.ResetImage();
        }

        public override void ApplyStyle(ToolStripProfessionalRenderer r)
        {
            // Only the children get the renderer; base ApplyStyle is not called, so this override
            // does not style this item.
            foreach (ToolStripItem item in DropDownItems)
                item.ApplyStyle(r);
        }

        public ToolStripDropDownItem() : base()
        {
            // Passing this makes the collection's backing list this item's Controls.
            DropDownItems = new (this);
        }
    }

    public class ToolStripItemCollection : WrappedCollection
    {
        private readonly Control owner;

        internal ToolStripItemCollection(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The owner's Controls is used directly; no separate list is kept.
        /// </summary>
        protected override IList InnerList => owner.Controls;

        public ToolStripItem this[int index]
        {
            // Gives null when the control at index is not a ToolStripItem.
            get => owner.Controls[index] as ToolStripItem;
        }

        public int Add(ToolStripItem item)
        {
            int index = owner.Controls.Add(item);
            // Gives null as the owner when the owner is not a ToolStripItem.
            item.SetOwnerItem(owner as ToolStripItem);
            item.ResetImage();
            item.ApplyStyle();
            return index;
        }

        public void AddRange(ToolStripItem[] items)
        {
            // Items are added in array order, each through Add, so each one goes through the same
            // linking, image and style steps.
            foreach (ToolStripItem item in items)
                Add(item);
        }

        public void Insert(int index, ToolStripItem item)
        {
            owner.Controls.Insert(index, item);
            item.SetOwnerItem(owner as ToolStripItem);
            item.ResetImage();
            item.ApplyStyle();
        }

        public int IndexOf(ToolStripItem item)
        {
            return owner.Controls.IndexOf(item);
        }

        public void Clear()
        {
            owner.Controls.Clear();
        }

        public bool Contains(ToolStripItem item)
        {
            return owner.Controls.Contains(item);
        }

        public void Remove(ToolStripItem item)
        {
            // Removal only takes the item out of Controls; its owner item is not reset.
            owner.Controls.Remove(item);
        }

        public void RemoveAt(int index)
        {
            owner.Controls.RemoveAt(index);
        }
    }
}
