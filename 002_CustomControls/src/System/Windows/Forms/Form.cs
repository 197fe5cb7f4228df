using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace System.Windows.Forms
{
  public interface IForm
  {
  }

  /// <summary>
  /// Avalonia side of a container: paints through its owner, and holds the children's controls,
  /// placed by their margins, first child on top.
  /// </summary>
  internal class ContainerHost : TemplatedControl
  {
    private readonly Control owner;
    private readonly Avalonia.Controls.Panel panel = new Avalonia.Controls.Panel();

    public ContainerHost(Control owner)
    {
      this.owner = owner;
      ClipToBounds = true;
      VisualChildren.Add(panel);
      LogicalChildren.Add(panel);
    }

    public override void Render(DrawingContext context)
    {
      owner.DoPaint(context);
    }

    internal void Add(Control child)
    {
      panel.Children.Insert(0, child.control);
    }

    internal void Remove(Control child)
    {
      panel.Children.Remove(child.control);
    }

    internal void Insert(Control child, int index)
    {
      panel.Children.Insert(panel.Children.Count - index, child.control);
    }
  }

  /// <summary>A control that holds other controls and paints behind them.</summary>
  public class UserControl : Control
  {
    private readonly ContainerHost host;

    public UserControl()
    {
      host = new ContainerHost(this);
      SetControl(host);
    }

    internal override void AddChild(Control child) => host.Add(child);

    internal override void RemoveChild(Control child) => host.Remove(child);

    internal override void SetChildIndex(Control child, int index) => host.Insert(child, index);
  }

  /// <summary>A top-level window; its size is the client size of the Avalonia window.</summary>
  public class Form : Control
  {
    internal Avalonia.Controls.Window window;
    private readonly ContainerHost host;

    public Form()
    {
      window = new Avalonia.Controls.Window();
      host = new ContainerHost(this);
      window.Content = host;
      SetControl(window);
      Size = new Drawing.Size(300, 300);
    }

    public override string Text { get => base.Text; set { base.Text = value; window.Title = value; } }

    internal override void AddChild(Control child) => host.Add(child);

    internal override void RemoveChild(Control child) => host.Remove(child);

    internal override void SetChildIndex(Control child, int index) => host.Insert(child, index);
  }
}
