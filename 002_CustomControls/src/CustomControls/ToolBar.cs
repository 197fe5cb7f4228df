using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using System;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A row (or column, when vertical) of tool buttons and separators.
    /// </summary>
    [DesignTimeVisible(false)]
    [PseudoClasses(":isvertical")]
    public class ToolBar : ItemsControl
    {
        public static readonly StyledProperty<bool> IsVerticalProperty =
            AvaloniaProperty.Register<ToolBar, bool>(nameof(IsVertical));

        /// <summary>
        /// Gets or sets whether the items are stacked top to bottom instead of left to right.
        /// </summary>
        public bool IsVertical
        {
            get => GetValue(IsVerticalProperty);
            set => SetValue(IsVerticalProperty, value);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            if (change.Property == IsVerticalProperty)
                UpdateLayoutDirection();
        }

        private void UpdateLayoutDirection()
        {
            var orientation = IsVertical ? Orientation.Vertical : Orientation.Horizontal;
            ItemsPanel = new FuncTemplate<Panel>(() => new StackPanel { Orientation = orientation });
            PseudoClasses.Set(":isvertical", IsVertical);
        }

        public ToolBar()
        {
            UpdateLayoutDirection();
        }
    }
}
