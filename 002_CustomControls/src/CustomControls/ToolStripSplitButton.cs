using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using System;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A tool button split in two: the main part raises Click, the arrow part (PART_Split) raises
    /// <see cref="SplitButtonClick"/>.
    /// </summary>
    [DesignTimeVisible(false)]
    [TemplatePart("PART_Split", typeof(Border))]
    public class ToolStripSplitButton : DropDownButtonBase
    {
        public static readonly RoutedEvent<RoutedEventArgs> SplitButtonClickEvent =
            RoutedEvent.Register<ToolStripSplitButton, RoutedEventArgs>(nameof(SplitButtonClick), RoutingStrategies.Bubble);

        private Border _split;
        private bool _pressedOnSplit;

        public event EventHandler<RoutedEventArgs> SplitButtonClick
        {
            add => AddHandler(SplitButtonClickEvent, value);
            remove => RemoveHandler(SplitButtonClickEvent, value);
        }

        // The split button theme targets DropDownButtonBase.
        protected override Type StyleKeyOverride => typeof(DropDownButtonBase);

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            _split = e.NameScope.Find<Border>("PART_Split");
        }

        protected override void OnPointerPressed(PointerPressedEventArgs e)
        {
            // Decided at the press, so the release anywhere on the button completes the same part.
            _pressedOnSplit = _split != null && _split.IsEffectivelyVisible &&
                new Rect(_split.Bounds.Size).Contains(e.GetPosition(_split));
            base.OnPointerPressed(e);
        }

        protected override void OnClick()
        {
            if (_pressedOnSplit)
            {
                _pressedOnSplit = false;
                RaiseEvent(new RoutedEventArgs(SplitButtonClickEvent));
            }
            else
                base.OnClick();
        }
    }
}
