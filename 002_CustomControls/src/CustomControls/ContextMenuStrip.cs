/*
 * A context menu that can move chosen items into a quick-access toolbar in the "PART_ToolBar"
 * template part. On each SetIsOpen(true), MakeToolbarItems rebuilds the toolbar from the current
 * Items. Menu items whose Tag is a WinForms ToolStripMenuItem marked QatItem leave the menu and,
 * if visible, become 22×22 buttons, while separators are copied across. Both lists are then
 * cleared of repeated and edge separators. The toolbar is hidden when empty, and the menu is
 * shifted up when the toolbar is shown.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using System.Collections;
using System.ComponentModel;

namespace CustomControls
{
    [DesignTimeVisible(false)]
    [TemplatePart("PART_ToolBar", typeof(ToolBar))]
    public class ContextMenuStrip : ContextMenu
    {
        private ToolBar? _toolBar;

        #region Properties

        /// <summary>
        /// When false, MakeToolbarItems only empties and hides the toolbar and leaves Items
        /// unchanged.
        /// </summary>
        public bool EnableQuickAccessToolbar { get; set; }

        #endregion

        #region Private methods

        private void RemoveDuplicateSeparators(IList items)
        {
            // After a removal, i-- checks the same index again, so a run collapses to one
            // separator: [A, S, S, S, B] becomes [A, S, B].
            for (int i = 1; i < items.Count; i++)
            {
                if (items[i] is Separator && items[i - 1] is Separator)
                {
                    items.RemoveAt(i);
                    i--;
                }
            }
        }

        private void TrimSeparators(IList items)
        {
            // Removes at most one separator at each end, which is enough because runs are
            // collapsed beforehand.
            if (items.Count > 0 && items[0] is Separator)
                items.RemoveAt(0);
            if (items.Count > 0 && items[items.Count - 1] is Separator)
                items.RemoveAt(items.Count - 1);
        }

        private ToolStripButton CreateToolbarButton(System.Windows.Forms.ToolStripMenuItem swfMenuItem)
        {
            ToolStripButton button = new ToolStripButton()
            {
                Width = 22,
                Height = 22,
                Image = swfMenuItem.ImageSource,
                IsEnabled = swfMenuItem.Enabled,
            };

            // The renderer's colours go into the button's resources under ToolButton.* keys for
            // the static, pointer-over and checked states.
            if (swfMenuItem.GetToolStrip()?.Renderer is System.Windows.Forms.ToolStripProfessionalRenderer)
            {
                System.Windows.Forms.ToolStripProfessionalRenderer swfRenderer = (System.Windows.Forms.ToolStripProfessionalRenderer)swfMenuItem.GetToolStrip().Renderer;
                button.Foreground = swfRenderer.Foreground;
                button.Resources["ToolButton.Background"] = swfRenderer.ButtonStaticBackground;
                button.Resources["ToolButton.Border"] = swfRenderer.ButtonStaticBorder;
                button.Resources["ToolButton.PointerOver.Background"] = swfRenderer.ButtonMouseOverBackground;
                button.Resources["ToolButton.PointerOver.Border"] = swfRenderer.ButtonMouseOverBorder;
                button.Resources["ToolButton.Checked.Background"] = swfRenderer.ButtonCheckedBackground;
                button.Resources["ToolButton.Checked.Border"] = swfRenderer.ButtonCheckedBorder;
            }

            // The button shows only an image, so the item's text becomes its tooltip.
            ToolTip.SetTip(button, swfMenuItem.Text);
            // A click raises the WinForms item's click and then closes the menu.
            button.Click += (s, e) =>
            {
                swfMenuItem.OnItemClicked();
                Close();
            };

            return button;
        }

        private void MakeToolbarItems()
        {
            if (_toolBar != null)
            {
                // The toolbar is rebuilt from scratch on each opening.
                _toolBar.Items.Clear();
                if (EnableQuickAccessToolbar)
                {
                    // Removing an item shifts later items down, so i-- keeps the next item from
                    // being skipped. Hidden QAT items are removed from the menu without getting a
                    // button.
                    for (var i = 0; i < Items.Count; i++)
                    {
                        object item = Items[i];
                        if (item is ToolStripMenuItem)
                        {
                            System.Windows.Forms.ToolStripMenuItem? swfMenuItem = ((ToolStripMenuItem)item).Tag as System.Windows.Forms.ToolStripMenuItem;
                            if (swfMenuItem != null && swfMenuItem.QatItem)
                            {
                                if (swfMenuItem.Visible)
                                    _toolBar.Items.Add(CreateToolbarButton(swfMenuItem));
                                Items.RemoveAt(i);
                                i--;
                            }
                        }
                        else if (item is Separator)
                            _toolBar.Items.Add(new Separator());
                    }

                    // Moving items out can leave adjacent, leading or trailing separators in both
                    // lists. Duplicates are collapsed first, then the ends are trimmed.
                    RemoveDuplicateSeparators(Items);
                    RemoveDuplicateSeparators(_toolBar.Items);
                    TrimSeparators(Items);
                    TrimSeparators(_toolBar.Items);
                }

                // Shown only if buttons or separators remain after trimming.
                _toolBar.IsVisible = _toolBar.Items.Count > 0;
                // Set, not stepped, so the menu does not creep upwards on each opening.
                VerticalOffset = _toolBar.IsVisible ? -30 : 0;
            }
        }


        #endregion

        #region Protected methods

        /// <inheritdoc/>
        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            _toolBar = e.NameScope.Get<ToolBar>("PART_ToolBar");
        }

        #endregion

        #region Public methods

        public void SetIsOpen(bool value)
        {
            // Before the first opening the template is not applied and _toolBar is null. Opening
            // and closing once runs OnApplyTemplate, so MakeToolbarItems finds the part.
            if (_toolBar == null)
            {
                Open(PlacementTarget);
                Close();
            }

            if (value)
            {
                // The toolbar is built before Open, so its visibility and offset apply to this
                // opening.
                MakeToolbarItems();
                Open(PlacementTarget);
            }
            else
                Close();
        }

        #endregion
    }
}
