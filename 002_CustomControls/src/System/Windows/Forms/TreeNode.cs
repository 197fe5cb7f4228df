using Avalonia.Media;

namespace System.Windows.Forms
{
    /// <summary>
    /// The data item of CustomControls.TreeView; the node template shows its check box, image,
    /// text (or the edit box while IsEditing) and lists its Nodes as children.
    /// </summary>
    public class TreeNode : EditableTextItem
    {
        private bool _isChecked;
        private bool _isSelected;
        private bool _isExpanded;
        private IImage _image;
        private double _imageWidth = double.NaN;
        private double _imageHeight = double.NaN;
        private IBrush _background;
        private IBrush _foreground;

        public ObservableCollectionEx<TreeNode> Nodes { get; } = new ObservableCollectionEx<TreeNode>();

        public bool IsChecked
        {
            get => _isChecked;
            set => RaiseAndSetIfChanged(ref _isChecked, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => RaiseAndSetIfChanged(ref _isSelected, value);
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => RaiseAndSetIfChanged(ref _isExpanded, value);
        }

        public IImage Image
        {
            get => _image;
            set => RaiseAndSetIfChanged(ref _image, value);
        }

        /// <summary>
        /// NaN (the default) sizes the image by its source.
        /// </summary>
        public double ImageWidth
        {
            get => _imageWidth;
            set => RaiseAndSetIfChanged(ref _imageWidth, value);
        }

        public double ImageHeight
        {
            get => _imageHeight;
            set => RaiseAndSetIfChanged(ref _imageHeight, value);
        }

        /// <summary>
        /// Unset colours fall back to the theme's list item colours.
        /// </summary>
        public IBrush Background
        {
            get => _background ?? ThemeBrush("ListItem.Background");
            set => RaiseAndSetIfChanged(ref _background, value);
        }

        public IBrush Foreground
        {
            get => _foreground ?? ThemeBrush("ListItem.Foreground") ?? Brushes.Black;
            set => RaiseAndSetIfChanged(ref _foreground, value);
        }

        private static IBrush ThemeBrush(string key)
        {
            var app = Avalonia.Application.Current;
            return app != null && app.TryGetResource(key, app.ActualThemeVariant, out var value) ? value as IBrush : null;
        }

        public override string ToString() => Text;

        public TreeNode()
        {
        }

        public TreeNode(string text)
        {
            Text = text;
        }
    }
}
