/*
 * Presents a WinForms-style menu item that is backed by a CustomControls.ToolStripMenuItem. Text,
 * check state, icon and child items are passed straight through to that control. A shortcut key is
 * shown as the item's input gesture. It is also caught by a tunneling KeyDown handler on the
 * owning window, which is added when the item joins the logical tree and removed when it leaves.
 * Mouse clicks and shortcut presses both go through OnItemClicked, which raises Click and then
 * tells an owning ContextMenuStrip.
 */
using System.ComponentModel;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media;
using AvKeyEventArgs = Avalonia.Input.KeyEventArgs;

namespace System.Windows.Forms
{
  public class ToolStripMenuItem : ToolStripDropDownItem
  {
    private CustomControls.ToolStripMenuItem menuItem;
    /// <summary>
    /// Window that holds the KeyDown handler; it is non-null only while the handler is attached,
    /// which keeps SetInputBinding from adding it twice.
    /// </summary>
    private Avalonia.Controls.Window inputBindingWindow;
    private Keys shortcutKeys;

    #region Properties
    public override string Text 
    { 
      get => menuItem.Header?.ToString();
      set => menuItem.Header = value;
    }
    
    public bool Checked { 
      get => menuItem.IsChecked; 
      set => menuItem.IsChecked = value; }

    public bool CheckOnClick { 
      get => menuItem.IsCheckable; 
      set => menuItem.IsCheckable = value; }
    
    public Keys ShortcutKeys
    {
      get => shortcutKeys;
      set 
      {
        shortcutKeys = value;
        // The Keys value goes through the Keys type converter to text, which KeyGesture.Parse then
        // reads for the displayed gesture. The following call binds only if no window is bound
        // yet.
        menuItem.InputGesture = KeyGesture.Parse(TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(value));
        SetInputBinding(true);
      }
    }

    public bool QatItem { get; set; }

    #endregion Properties

    #region Private methods

    /// <summary>
    /// Runs in the tunnel phase for every key pressed in the window, before the focused element
    /// sees it, and acts only when the item is enabled.
    /// </summary>
    private void MenuItem_PreviewKeyDown(object sender, AvKeyEventArgs e)
    {
        if ((Helper.GetKeyEventArgs(e).KeyData == ShortcutKeys) && Enabled)
        { 
          // Keys typed into a text box are left unhandled, so a shortcut never takes characters
          // away from text entry.
          if (e.Source is Avalonia.Controls.TextBox) return;
          e.Handled = true;
          OnItemClicked();
        }
    }
    /// <summary>
    /// set=true attaches only for a non-None shortcut and only if no window is bound yet; set=false
    /// always detaches. If no ancestor Window is found, the field stays null and the next attach
    /// event tries again.
    /// </summary>
    internal void SetInputBinding(bool set)
    {
      if (set && ShortcutKeys != Keys.None)
      {
        if (inputBindingWindow == null)
        {
          inputBindingWindow = menuItem.FindLogicalAncestorOfType<Avalonia.Controls.Window>(true);
          inputBindingWindow?.AddHandler(InputElement.KeyDownEvent, MenuItem_PreviewKeyDown, RoutingStrategies.Tunnel);
        }
      }
      else if (!set)
      {
        inputBindingWindow?.RemoveHandler(InputElement.KeyDownEvent, MenuItem_PreviewKeyDown);
        // Clearing the field lets a later attach look up the window again, which may then be a
        // different one.
        inputBindingWindow = null;
      }
    }
    #endregion Private methods

    #region Internal methods
    internal override void AddChild(Control child)
    {
      // Children are added as their underlying Avalonia controls, which become this item's submenu
      // entries.
      menuItem.Items.Add(child.control);
    }

    internal override void RemoveChild(Control child)
    {
      menuItem.Items.Remove(child.control);
    }

    internal override void SetChildIndex(Control child, int index)
    {
      menuItem.Items.Insert(index, child.control);
    }

    /// <summary>
    /// Shared by the mouse Click event and the shortcut handler, so both paths raise the same
    /// events in the same order.
    /// </summary>
    internal void OnItemClicked()
    {
      OnClick(EventArgs.Empty);
      (GetToolStrip() as ContextMenuStrip)?.DoItemClicked(this);
    }
    #endregion Internal methods

    #region Public methods
    /// <inheritdoc/>
    public override void ApplyStyle(ToolStripProfessionalRenderer r)
    {
      base.ApplyStyle(r);
      // Renderer brushes are stored under named resource keys on the menu item itself, so resource
      // lookups from the item and its submenu resolve to them.
      menuItem.Resources["Menu.Background"] = r.MenuStaticBackground;
      menuItem.Resources["Menu.Border"] = r.MenuStaticBorder;
      menuItem.Resources["Menu.Foreground"] = r.Foreground;
      menuItem.Resources["Menu.Disabled.Foreground"] = r.MenuDisabledForeground;
      menuItem.Resources["Menu.Margin.Background"] = r.MenuMarginBackground;
      menuItem.Resources["TopLevelMenuItem.Foreground"] = r.TopLevelMenuItemForeground;
      menuItem.Resources["TopLevelMenuItem.Disabled.Foreground"] = r.TopLevelMenuItemDisabledForeground;
      menuItem.Resources["MenuItem.Check.Background"] = r.MenuItemCheckBackground;
      menuItem.Resources["MenuItem.Check.Border"] = r.MenuItemCheckBorder;
      menuItem.Resources["MenuItem.Highlight.Background"] = r.MenuItemHighlightBackground;
      menuItem.Resources["MenuItem.Highlight.Border"] = r.MenuItemHighlightBorder;
    }
    #endregion Public methods

    /// <inheritdoc/>
    internal override void ResetImage()
    {
      base.ResetImage();
      // After the base recomputes ImageSource, the new value is pushed to the Avalonia item.
      menuItem.Image = ImageSource;
    }
    #region Constructors
    public ToolStripMenuItem(string text) : this()
    {
      Text = text;
    }
    public ToolStripMenuItem(string text, System.Drawing.Image image) : this()
    {
      Text = text;
      Image = image;
    }
    /// <summary>
    /// The other constructors run this one first, so menuItem exists before they set Text or Image.
    /// </summary>
    public ToolStripMenuItem()
    {
      Flags &= ~ControlFlags.TabStop;
      menuItem = new CustomControls.ToolStripMenuItem();
      SetControl(menuItem);
      menuItem.HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch;
      menuItem.VerticalAlignment = Avalonia.Layout.VerticalAlignment.Stretch;

      // Shortcut handling is tied to the logical tree: it binds on attach and unbinds on detach.
      menuItem.AttachedToLogicalTree += (s,e) => SetInputBinding(true);
      menuItem.DetachedFromLogicalTree += (s,e) => SetInputBinding(false);

      menuItem.Click += (s,e) => OnItemClicked();
      menuItem.SubmenuOpened += (s,e) => 
      {
        if (e.Source == menuItem)  // Only execute for the current menu item, not for its submenu items.
        {
          // Opening is raised before Opened, both after Avalonia has already opened the submenu.
          OnDropDownOpening(new CancelEventArgs());
          OnDropDownOpened(e);
        }
      };
    }
    #endregion Constructors
  }
}
