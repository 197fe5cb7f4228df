/*
 * Loads this tree view's markup, keeps its Path named "arrow", and releases pointer capture on
 * every press.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Media;


namespace AvaloniaDemo
{
    public class ReportsTreeView : TreeView
    {
        internal Avalonia.Controls.Shapes.Path arrow;

        public ReportsTreeView()
        {
            InitializeComponent();
            // Tunnel routing runs this before child items see the press.
            AddHandler(Avalonia.Input.InputElement.PointerPressedEvent, (s, e) => { e.Pointer.Capture(null); }, RoutingStrategies.Tunnel);
        }

        public  void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
            var nameScope = global::Avalonia.Controls.NameScopeExtensions.FindNameScope(this);
            this.arrow = nameScope == null ? null : global::Avalonia.Controls.NameScopeExtensions.Find<global::Avalonia.Controls.Shapes.Path>(nameScope, "arrow");
        }
    }
}
