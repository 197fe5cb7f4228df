/*
 * Drives the forms-style tool-strip objects, each of which exposes its Avalonia control through a
 * control member: menu item clicks, CheckOnClick, the Ctrl+O shortcut, context menu strip clicks
 * with its quick-access toolbar, the two parts of a split button, and how item settings and a
 * professional renderer's colours reach the controls. Items are given bare transparent templates,
 * either through Face or inline, so hit testing does not depend on the theme's item templates.
 * Input goes through the local Click, which runs pending dispatcher jobs and a render tick before
 * the mouse press, so bounds are current, and runs the jobs again after it so handlers have
 * finished before the asserts.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using Avalonia.Controls.Primitives;
using Avalonia.VisualTree;
using Xunit;
using CC = CustomControls;
using SWF = System.Windows.Forms;

namespace Tests
{
    public class ToolStripFormsTests
    {
        /// <summary>
        /// Hides the shared Click; it needs only the target, because the top level is found from
        /// the visual.
        /// </summary>
        static void Click(Visual target, Point at = default)
        {
            Dispatcher.UIThread.RunJobs();
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            var top = TopLevel.GetTopLevel(target);
            // With no point given the press lands at (5, 5) inside the target; since default is
            // (0, 0), a click at the exact corner cannot be asked for.
            var p = target.TranslatePoint(at == default ? new Point(5, 5) : at, top).Value;
            top.MouseDown(p, MouseButton.Left);
            top.MouseUp(p, MouseButton.Left);
            Dispatcher.UIThread.RunJobs();
        }

        // A bare clickable face, so the tests need no item theme.
        static T Face<T>(T item) where T : SWF.Control
        {
            // A transparent background, unlike no background, still takes hits, so the 60x20 face
            // can be clicked.
            item.control.Template = new FuncControlTemplate((_, _) => new Border { Width = 60, Height = 20, Background = Brushes.Transparent });
            return item;
        }

        /// <summary>
        /// Ctrl+O sent to the window as a key press, the same keys as the Open item's ShortcutKeys.
        /// </summary>
        static void CtrlO(Window w) => w.KeyPress(Key.O, RawInputModifiers.Control, PhysicalKey.O, "o");

        // A forms menu item clicks, checks and fires its shortcut from the window, but not from a text box or while disabled.
        [AvaloniaFact]
        public void Menu_item_clicks_checks_and_fires_its_shortcut()
        {
            var open = Face(new SWF.ToolStripMenuItem("Open") { ShortcutKeys = SWF.Keys.Control | SWF.Keys.O });
            var bold = Face(new SWF.ToolStripMenuItem("Bold") { CheckOnClick = true });
            int opens = 0;
            open.Click += (s, e) => opens++;
            var menu = new CC.MenuStrip { Items = { open.control, bold.control } };
            var box = new TextBox();
            DockPanel.SetDock(menu, Dock.Top);
            // The background is left unset because nothing here is read from pixels.
            var window = Show(new DockPanel { Children = { menu, box } }, white: false);

            Click(open.control);
            Assert.Equal(1, opens);
            // CheckOnClick flips Checked on every click: on, then off.
            Click(bold.control);
            Assert.True(bold.Checked);
            Click(bold.control);
            Assert.False(bold.Checked);

            // With nothing focused the window passes Ctrl+O to the menu item, so the count goes
            // from 1 to 2.
            CtrlO(window);
            Assert.Equal(2, opens);
            // Neither the disabled item nor the shortcut pressed with focus in the text box may
            // fire, so the count stays 2 through both.
            open.Enabled = false;
            CtrlO(window);
            open.Enabled = true;
            box.Focus();
            CtrlO(window);
            Assert.Equal(2, opens);
        }

        // A context menu is told which item was clicked, in the menu or on its quick-access toolbar.
        [AvaloniaFact]
        public void ContextMenuStrip_is_told_of_clicks_and_moves_qat_items_to_its_toolbar()
        {
            var form = new SWF.Form();
            // The form-wide style gives every CC.ToolStripButton inside it a transparent face,
            // including the quick-access button made for Paste.
            form.control.Styles.Add(new Style(x => x.OfType<CC.ToolStripButton>()) { Setters = {
                new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate((_, _) => new Border { Background = Brushes.Transparent })) } });
            form.Show();
            var cms = new SWF.ContextMenuStrip();
            var copy = Face(new SWF.ToolStripMenuItem("Copy"));
            // Marked as a quick-access item, so Paste is expected on the toolbar and not among the
            // menu's items.
            var paste = new SWF.ToolStripMenuItem("Paste") { QatItem = true };
            cms.Items.AddRange(new SWF.ToolStripItem[] { copy, paste });
            var strip = (CC.ContextMenuStrip)cms.control;
            strip.EnableQuickAccessToolbar = true;
            // The template names PART_ToolBar, registered in the name scope, and
            // PART_ItemsPresenter, the parts the strip looks for.
            strip.Template = new FuncControlTemplate<CC.ContextMenuStrip>((m, ns) => new StackPanel { Children = {
                new CC.ToolBar { Name = "PART_ToolBar" }.RegisterInNameScope(ns), new Avalonia.Controls.Presenters.ItemsPresenter { Name = "PART_ItemsPresenter" } } });
            SWF.ToolStripItem clicked = null;
            cms.ItemClicked += (s, e) => clicked = e.ClickedItem;

            // Shown twice, so reopening after a toolbar click still leaves Paste on the toolbar
            // and Copy alone in the menu.
            for (int i = 0; i < 2; i++)
            {
                cms.Show(form, new System.Drawing.Point(10, 10));
                Assert.True(cms.Visible);
                Assert.Equal(new object[] { copy.control }, strip.Items);
                // The single tool button is Paste's quick-access button; clicking it must report
                // Paste and close the menu.
                Click(strip.GetVisualDescendants().OfType<CC.ToolStripButton>().Single());
                Assert.Same(paste, clicked);
                Assert.False(cms.Visible);
            }
            cms.Show(form, new System.Drawing.Point(10, 10));
            // A click on the menu item itself reports Copy and closes the menu too.
            Click(copy.control);
            Assert.Same(copy, clicked);
            Assert.False(cms.Visible);
        }

        // The split button's main part raises ButtonClick, its arrow part opens the drop-down that holds its items.
        [AvaloniaFact]
        public void SplitButton_main_part_clicks_arrow_part_opens_the_drop_down()
        {
            var form = new SWF.Form();
            var strip = new SWF.ToolStrip();
            var split = new SWF.ToolStripSplitButton { Text = "Print" };
            var preview = new SWF.ToolStripMenuItem("Preview");
            split.DropDownItems.Add(preview);
            // The 40-wide face docks a 12-wide PART_Split on the right, so x from 28 to 40 hits
            // the arrow and anything left of that hits the main part.
            split.control.Template = new FuncControlTemplate<CC.ToolStripSplitButton>((b, ns) =>
            {
                var arrow = new Border { Name = "PART_Split", Width = 12, Background = Brushes.Transparent }.RegisterInNameScope(ns);
                DockPanel.SetDock(arrow, Dock.Right);
                return new DockPanel { Width = 40, Height = 20, Background = Brushes.Transparent, Children = { arrow, new Border() } };
            });
            strip.Items.Add(split);
            form.Controls.Add(strip);
            int clicks = 0, opened = 0;
            split.ButtonClick += (s, e) => clicks++;
            split.DropDownOpened += (s, e) => opened++;
            form.Show();

            // x = 10 falls on the main part: one ButtonClick and no drop-down.
            Click(split.control, new Point(10, 10));
            Assert.Equal(1, clicks);
            Assert.False(split.DropDown.Visible);
            // x = 35 falls on PART_Split: the drop-down opens once and ButtonClick stays at 1.
            Click(split.control, new Point(35, 10));
            Assert.Equal((1, 1), (clicks, opened));
            Assert.True(split.DropDown.Visible && ((CC.ToolStripSplitButton)split.control).IsDropDownOpen);
            // The drop-down items end up hosted in a ContextMenu.
            Assert.IsType<ContextMenu>(preview.control.Parent);
        }

        /// <summary>
        /// Three distinct colours, so each assert can tell which table entry reached which control.
        /// </summary>
        class Table : SWF.ProfessionalColorTable
        {
            public override System.Drawing.Color Foreground => System.Drawing.Color.Red;
            public override System.Drawing.Color StatusStripForeground => System.Drawing.Color.Blue;
            public override System.Drawing.Color SeparatorDark => System.Drawing.Color.Lime;
        }

        static Color ColorOf(object brush) => ((ISolidColorBrush)brush).Color;

        // Label, status label, separator and text box show what is set; a professional renderer colours the items, nested ones too.
        [AvaloniaFact]
        public void Items_show_their_settings_and_take_the_renderer_brushes()
        {
            // A 16x16 bitmap, so the width read back identifies it; MiddleRight is expected to map
            // to right and centre content alignment.
            var label = new SWF.ToolStripLabel { Text = "Find", Image = new System.Drawing.Bitmap(16, 16), TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            var status = new SWF.ToolStripStatusLabel { Spring = true };
            var separator = new SWF.ToolStripSeparator();
            var box = new SWF.ToolStripTextBox { Text = "abc", TextBoxTextAlign = HorizontalAlignment.Right, ReadOnly = true };
            var file = new SWF.ToolStripMenuItem("File");
            var recent = new SWF.ToolStripMenuItem("Recent");
            var last = new SWF.ToolStripMenuItem("last.frx");
            var strip = new SWF.ToolStrip();
            strip.Items.AddRange(new SWF.ToolStripItem[] { label, status, separator, box, file });
            // Recent is added after File is already in the strip and must still become File's
            // first menu child.
            file.DropDownItems.Add(recent);
            var form = new SWF.Form();
            form.Controls.Add(strip);
            form.Show();

            var ccLabel = (CC.ToolStripLabel)label.control;
            Assert.Equal(("Find", 16), (ccLabel.Text, ((Avalonia.Media.Imaging.Bitmap)ccLabel.Image).PixelSize.Width));
            Assert.Equal((HorizontalAlignment.Right, VerticalAlignment.Center),
                (ccLabel.GetValue(ContentControl.HorizontalContentAlignmentProperty), ccLabel.GetValue(ContentControl.VerticalContentAlignmentProperty)));
            Assert.False(status.AutoSize);
            Assert.True(((CC.Separator)separator.control).IsVertical);
            var ccBox = (CC.TextBox)box.control;
            Assert.Equal(("abc", HorizontalAlignment.Right, true), (ccBox.Text, ccBox.HorizontalContentAlignment, ccBox.IsReadOnly));
            Assert.Same(recent.control, ((MenuItem)file.control).Items[0]);

            // The renderer is set after the items exist, and last.frx is added under Recent only
            // afterwards, so both existing and later nested items must take its colours.
            strip.Renderer = new SWF.ToolStripProfessionalRenderer(new Table());
            recent.DropDownItems.Add(last);
            Assert.Same(last.control, ((MenuItem)recent.control).Items[0]);
            Assert.Equal(Colors.Red, ColorOf(ccLabel.Foreground));
            Assert.Equal(Colors.Blue, ColorOf(((CC.ToolStripLabel)status.control).Foreground));
            Assert.Equal(Colors.Lime, ColorOf(separator.control.BorderBrush));
            // The text box takes the table's red foreground on a white background.
            Assert.Equal((Colors.Red, Colors.White), (ColorOf(ccBox.Foreground), ColorOf(ccBox.Background)));
            // Menu items get their colour through the Menu.Foreground resource, checked here on
            // the item nested two levels down.
            Assert.Equal(Colors.Red, ColorOf(last.control.Resources["Menu.Foreground"]));
        }
    }
}
