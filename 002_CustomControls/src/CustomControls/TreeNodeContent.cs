/*
 * Builds the content of each tree node in code as a horizontal row of a check box, an image, a
 * text block and an in-place edit box, each bound to the node's data context. The image, text
 * block and edit box are registered in the caller's name scope under PART_ names so the hosting
 * template can find them. Visibility and text classes follow properties of the nearest ancestor
 * tree view through relative-source bindings, and a nested style maps those classes to theme
 * colors.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Styling;

namespace CustomControls
{
    /// <summary>
    /// Builds the content of a tree node: check box, image, text and the in-place edit box.
    /// </summary>
    public static class TreeNodeContent
    {
        /// <summary>
        /// Each call registers the same three names, so it expects a fresh name scope for every
        /// node built.
        /// </summary>
        public static Control Build(INameScope nameScope)
        {
            var panel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(2, 1, 2, 0)
            };

            var checkBox = new CheckBox();
            panel.Children.Add(checkBox);
            checkBox.Bind(ToggleButton.IsCheckedProperty, new Binding("IsChecked"));
            // Searches the visual tree for this assembly's TreeView, so the check box shows only
            // while that view's CheckBoxes is true.
            checkBox.Bind(Visual.IsVisibleProperty, AncestorBinding(typeof(TreeView), TreeType.Visual, "CheckBoxes"));

            var image = new ImageEx();
            panel.Children.Add(image);
            image.Name = "PART_Image";
            nameScope.Register("PART_Image", image);
            image.Bind(Image.SourceProperty, new Binding("Image"));
            image.Margin = new Thickness(0, 0, 5, 0);
            image.Bind(Layoutable.WidthProperty, new Binding("ImageWidth"));
            image.Bind(Layoutable.HeightProperty, new Binding("ImageHeight"));
            image.Bind(Visual.IsVisibleProperty, AncestorBinding(typeof(TreeView), TreeType.Visual, "Images"));

            var textBlock = new TextBlock();
            panel.Children.Add(textBlock);
            textBlock.Name = "PART_TextBlock";
            nameScope.Register("PART_TextBlock", textBlock);
            textBlock.Bind(TextBlock.TextProperty, new Binding("Text"));
            // The edit box binds to IsEditing and this to its negation, so only one of the two is
            // visible at a time.
            textBlock.Bind(Visual.IsVisibleProperty, new Binding("!IsEditing"));
            textBlock.Padding = new Thickness(1);
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            textBlock.BindClass("selected", new Binding("IsSelected"), null);
            // The leading ! negates the ancestor's value, so the class is on while keyboard focus
            // is outside the tree view.
            textBlock.BindClass("inactive", AncestorBinding(typeof(Avalonia.Controls.TreeView), TreeType.Logical, "!" + nameof(InputElement.IsKeyboardFocusWithin)), null);
            textBlock.BindClass("hide-inactive", AncestorBinding(typeof(TreeView), TreeType.Visual, "HideSelection"), null);
            // Likewise set while the tree view is not effectively enabled.
            textBlock.BindClass("disabled", AncestorBinding(typeof(Avalonia.Controls.TreeView), TreeType.Logical, "!" + nameof(InputElement.IsEffectivelyEnabled)), null);
            textBlock.Styles.Add(CreateTextStyle());

            var textBox = new TreeNodeEdit();
            panel.Children.Add(textBox);
            textBox.Name = "PART_TextBox";
            nameScope.Register("PART_TextBox", textBox);
            textBox.Bind(TextBox.TextProperty, new Binding("Text"));
            textBox.Bind(Visual.IsVisibleProperty, new Binding("IsEditing"));
            textBox.Padding = new Thickness(3, 1, 3, 1);
            // The negative margin offsets the 3-by-1 padding, so the edit box's text starts where
            // the row slot starts instead of 3 px right and 1 px down.
            textBox.Margin = new Thickness(-3, -1, -3, -1);

            return panel;
        }

        /// <summary>
        /// Path may start with ! to negate a boolean, and the tree argument picks visual or logical
        /// ancestors.
        /// </summary>
        private static Binding AncestorBinding(Type ancestorType, TreeType tree, string path)
        {
            return new Binding(path)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
                {
                    AncestorType = ancestorType,
                    Tree = tree
                }
            };
        }

        /// <summary>
        /// Nesting sets precedence: by default the text uses the node's own Background and
        /// Foreground, and a selected node switches to selection resources. Inactive applies only
        /// inside selected. Hide-inactive applies only inside both and restores the node's own
        /// colors. For example, selected plus inactive gives the inactive selection colors, and
        /// adding hide-inactive makes a selected node look unselected whenever the tree view lacks
        /// focus.
        /// </summary>
        private static Style CreateTextStyle()
        {
            var style = new Style(x => x.OfType<TextBlock>());
            style.Setters.Add(new Setter(TextBlock.BackgroundProperty, new Binding("Background")));
            style.Setters.Add(new Setter(TextBlock.ForegroundProperty, new Binding("Foreground")));

            var selected = new Style(x => x.Nesting().Class("selected"));
            selected.Setters.Add(new Setter(TextBlock.BackgroundProperty, new DynamicResourceExtension("ListItem.Selected.Background")));
            selected.Setters.Add(new Setter(TextBlock.ForegroundProperty, new DynamicResourceExtension("ListItem.Selected.Foreground")));

            var inactive = new Style(x => x.Nesting().Class("inactive"));
            inactive.Setters.Add(new Setter(TextBlock.BackgroundProperty, new DynamicResourceExtension("ListItem.Selected.Inactive.Background")));
            inactive.Setters.Add(new Setter(TextBlock.ForegroundProperty, new DynamicResourceExtension("ListItem.Selected.Inactive.Foreground")));

            var hideInactive = new Style(x => x.Nesting().Class("hide-inactive"));
            hideInactive.Setters.Add(new Setter(TextBlock.BackgroundProperty, new Binding("Background")));
            hideInactive.Setters.Add(new Setter(TextBlock.ForegroundProperty, new Binding("Foreground")));

            inactive.Children.Add(hideInactive);
            selected.Children.Add(inactive);
            style.Children.Add(selected);

            // Added beside selected rather than inside it, so it applies whether or not the node
            // is selected.
            var disabled = new Style(x => x.Nesting().Class("disabled"));
            disabled.Setters.Add(new Setter(TextBlock.BackgroundProperty, new DynamicResourceExtension("ListItem.Disabled.Background")));
            disabled.Setters.Add(new Setter(TextBlock.ForegroundProperty, new DynamicResourceExtension("ListItem.Disabled.Foreground")));
            style.Children.Add(disabled);

            return style;
        }
    }
}
