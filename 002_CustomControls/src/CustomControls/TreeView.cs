using Avalonia;
using Avalonia.Controls;

namespace CustomControls
{
    public partial class TreeView
    {
        public static readonly StyledProperty<bool> CheckBoxesProperty =
            AvaloniaProperty.Register<TreeView, bool>(nameof(CheckBoxes));

        public static readonly StyledProperty<bool> ImagesProperty =
            AvaloniaProperty.Register<TreeView, bool>(nameof(Images));

        public static readonly StyledProperty<bool> HideSelectionProperty =
            AvaloniaProperty.Register<TreeView, bool>(nameof(HideSelection), defaultValue: true);

        /// <summary>
        /// Shows a check box before each node.
        /// </summary>
        public bool CheckBoxes
        {
            get => GetValue(CheckBoxesProperty);
            set => SetValue(CheckBoxesProperty, value);
        }

        /// <summary>
        /// Shows each node's image.
        /// </summary>
        public bool Images
        {
            get => GetValue(ImagesProperty);
            set => SetValue(ImagesProperty, value);
        }

        /// <summary>
        /// Draws the selected node plainly while the tree has no keyboard focus.
        /// </summary>
        public bool HideSelection
        {
            get => GetValue(HideSelectionProperty);
            set => SetValue(HideSelectionProperty, value);
        }
    }
}
