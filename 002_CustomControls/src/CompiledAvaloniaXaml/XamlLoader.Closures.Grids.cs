/*
 * Builds in code the control themes and data templates for GridView and ListViewSpecialized, and
 * the text, check-box and text-box themes for grid cells. Each nested XamlClosure class has a
 * static Build that takes the service provider and returns a ControlTheme or data template. Themes
 * take brushes by resource key through Resource and other themes or templates by key through
 * StaticSetter. Control templates come from another closure's Build passed to Template.
 * ListViewSpecialized reuses the list view template through XamlClosure_346, its row theme from
 * XamlClosure_348, and its row templates by key.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using CustomControls;

namespace CompiledAvaloniaXaml
{
    // GridView and ListViewSpecialized themes (closure ids as referenced by their Populate files).
    public partial class XamlLoader
    {
        // GridView: the template of closure 323, the header and cell themes of this file, the selection brushes.
        partial class XamlClosure_322
        {
            /// <summary>
            /// Resource setters take brushes by resource key, plain setters fixed values. Selection
            /// is drawn at two levels: the selected row gets the inactive selection brushes, and
            /// its current cell gets the active ones, outlined with the ListItem.Selected.Border
            /// brush.
            /// </summary>
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(GridView));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "ListItem.Foreground"));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                // The grid itself is the focus target for keyboard input in its cells.
                theme.Add(new Setter(InputElement.FocusableProperty, true));
                theme.Add(StaticSetter(GridView.ColumnHeaderContainerThemeProperty, "ColumnHeaderContainerTheme", sp));
                theme.Add(StaticSetter(GridView.CellTextBlockThemeProperty, "CellTextBlockTheme", sp));
                theme.Add(StaticSetter(GridView.CellCheckBoxThemeProperty, "CellCheckBoxTheme", sp));
                theme.Add(StaticSetter(GridView.CellTextBoxThemeProperty, "CellTextBoxTheme", sp));
                theme.Add(Resource(GridView.SelectedRowBackgroundProperty, "ListItem.Selected.Inactive.Background"));
                theme.Add(Resource(GridView.SelectedRowForegroundProperty, "ListItem.Selected.Inactive.Foreground"));
                theme.Add(Resource(GridView.SelectedCellBackgroundProperty, "ListItem.Selected.Background"));
                theme.Add(Resource(GridView.SelectedCellForegroundProperty, "ListItem.Selected.Foreground"));
                theme.Add(Resource(GridView.SelectedCellIndicatorBrushProperty, "ListItem.Selected.Border"));
                theme.Add(Resource(GridView.HorizontalGridLinesBrushProperty, "ColumnHeader.Border"));
                theme.Add(Resource(GridView.VerticalGridLinesBrushProperty, "ColumnHeader.Border"));
                // The template is not built here: XamlClosure_323's Build is handed to Template
                // together with the service provider.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(XamlClosure_323.Build, sp)));
                return theme;
            }
        }

        partial class XamlClosure_324
        {
            // ColumnHeaderContainer: Border#border around the header content.
            class XamlClosure_325
            {
                /// <summary>
                /// Builds nothing of its own; BorderedContent supplies the bordered header content.
                /// </summary>
                public static object Build(IServiceProvider sp) => BorderedContent(sp);
            }
        }

        // "CellTextBlockTheme": the text of a cell; its colour is inherited from the cell, which sets it on selection.
        private class XamlClosure_327
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(TextBlock));
                // The horizontal padding of 3 matches CellTextBoxTheme, so text keeps its position
                // when a cell switches to its edit box.
                theme.Add(new Setter(TextBlock.PaddingProperty, new Thickness(3, 0)));
                theme.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
                // Text wider than the cell is cut with an ellipsis instead of running into the
                // next column.
                theme.Add(new Setter(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis));
                return theme;
            }
        }

        // "CellCheckBoxTheme": a box centred in the cell, Border#NormalRectangle with Path#CheckGlyph.
        private class XamlClosure_328
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(CustomControls.CheckBox));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center));
                theme.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
                // The grid keeps the focus, so Space reaches its check-box editor.
                theme.Add(new Setter(InputElement.FocusableProperty, false));
                // The template is a 13 by 13 Border named NormalRectangle holding the Path named
                // CheckGlyph. The styles below find both parts by these names, so renaming one
                // here must be repeated there.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<CustomControls.CheckBox>((control, scope) =>
                {
                    var box = Part(scope, "NormalRectangle", new Border { Width = 13, Height = 13, BorderThickness = new Thickness(1) });
                    Tb(box, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                    Tb(box, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                    // The tick runs from (2, 6) down to (5, 9) and up to (10, 3), inside the
                    // 11-pixel area left by the 1-pixel border, drawn in white.
                    var glyph = Part(scope, "CheckGlyph", new Path { Data = Geometry.Parse("M2,6 L5,9 L10,3"), Stroke = Brushes.White, StrokeThickness = 1.5 });
                    // Hidden at Template priority rather than as a local value, because a local
                    // value would outrank the :checked style and keep the tick hidden.
                    glyph.SetValue(Visual.IsVisibleProperty, false, BindingPriority.Template);
                    box.Child = glyph;
                    return box;
                })));
                // The checked styles are added after this pointer-over style, so when both match
                // the checked brushes win; the pointer-over brushes show only on an unchecked box.
                theme.Add(PartStyle(State(":pointerover"), typeof(Border), "NormalRectangle",
                    Resource(Border.BackgroundProperty, "CheckBox.Unchecked.PointerOver.Background"), Resource(Border.BorderBrushProperty, "CheckBox.Unchecked.PointerOver.Border")));
                theme.Add(PartStyle(State(":checked"), typeof(Border), "NormalRectangle",
                    Resource(Border.BackgroundProperty, "CheckBox.Checked.Background"), Resource(Border.BorderBrushProperty, "CheckBox.Checked.Border")));
                // The glyph appears only while checked; otherwise the Template-priority false
                // above applies.
                theme.Add(PartStyle(State(":checked"), typeof(Path), "CheckGlyph", new Setter(Visual.IsVisibleProperty, true)));
                return theme;
            }
        }

        // "CellTextBoxTheme": the text box theme without a frame, filling the cell.
        private class XamlClosure_329
        {
            public static object Build(IServiceProvider sp)
            {
                // BasedOn keeps every setter of the ordinary text box theme; only the border
                // thickness and padding set here replace its values.
                var theme = new ControlTheme(typeof(Avalonia.Controls.TextBox)) { BasedOn = TextBoxTheme(typeof(Avalonia.Controls.TextBox), sp) };
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0)));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(3, 0)));
                return theme;
            }
        }

        partial class XamlClosure_346
        {
            /// <summary>
            /// Returns XamlClosure_347's result unchanged, so ListViewSpecialized shares that
            /// template.
            /// </summary>
            internal static object BuildTemplate(IServiceProvider sp) => XamlClosure_347.Build(sp);
        }

        // ListViewSpecialized: the list view's template without its column header; forms items and groups by the two templates below.
        private class XamlClosure_361
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(ListViewSpecialized));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                theme.Add(new Setter(ListView.IsHeaderVisibleProperty, false));
                // Rows get the container theme from ContainerTheme below, which is built anew each
                // time this theme is built.
                theme.Add(new Setter(ItemsControl.ItemContainerThemeProperty, ContainerTheme(sp)));
                // The item and group row templates are looked up by these resource keys rather
                // than built here.
                theme.Add(StaticSetter(ItemsControl.ItemTemplateProperty, "CustomControls.ListViewSpecializedItemTemplate", sp));
                theme.Add(StaticSetter(ListView.GroupItemTemplateProperty, "CustomControls.ListViewSpecializedGroupItemTemplate", sp));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(XamlClosure_346.BuildTemplate, sp)));
                return theme;
            }

            // The list view item theme, with the row built from the templates shown as it is (not through ItemTemplate again).
            private static ControlTheme ContainerTheme(IServiceProvider sp)
            {
                // BasedOn takes XamlClosure_348's result, so its other setters stay in force and
                // only Template is replaced. The cast throws an InvalidCastException if that Build
                // returns anything but a ControlTheme.
                var theme = new ControlTheme(typeof(CustomControls.ListViewItem)) { BasedOn = (ControlTheme)XamlClosure_348.Build(sp) };
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<CustomControls.ListViewItem>((item, scope) =>
                {
                    // The presenter gets the name PART_ContentPresenter, the name a content
                    // control looks for to find its presenter, and sits inside the border from
                    // TemplateBorder.
                    var border = TemplateBorder(scope);
                    var presenter = Part(scope, "PART_ContentPresenter", new ContentPresenter());
                    Tb(presenter, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
                    Tb(presenter, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
                    border.Child = presenter;
                    return border;
                })));
                return theme;
            }
        }

        // A group row: its Header in bold over a rule.
        private class XamlClosure_362
        {
            public static object Build(IServiceProvider sp) =>
                new FuncDataTemplate<System.Windows.Forms.ListViewGroup>((group, scope) =>
                {
                    var header = new TextBlock { FontWeight = FontWeight.Bold, Margin = new Thickness(2, 4, 2, 1) };
                    // Header is bound by path on the data context, which is the ListViewGroup
                    // being shown, instead of being read once from group.
                    header.Bind(TextBlock.TextProperty, new Binding(nameof(System.Windows.Forms.ListViewGroup.Header)));
                    var rule = new Border { Height = 1, Margin = new Thickness(2, 0) };
                    // GetResourceObservable finds Control.Border from the rule's place in the tree
                    // and updates the background whenever that resource changes.
                    rule.Bind(Border.BackgroundProperty, rule.GetResourceObservable("Control.Border"));
                    return new StackPanel { Children = { header, rule } };
                });
        }

        // An item row: its Text, or while IsEditing the in-place edit box over it.
        private class XamlClosure_364
        {
            public static object Build(IServiceProvider sp) =>
                new FuncDataTemplate<System.Windows.Forms.ListViewItem>((item, scope) =>
                {
                    // The text and the edit box overlap in one Panel, and their visibilities are
                    // bound to IsEditing and its negation, so exactly one shows: IsEditing true
                    // hides the text and shows the box.
                    var text = new TextBlock { Padding = new Thickness(2, 1), VerticalAlignment = VerticalAlignment.Center };
                    text.Bind(TextBlock.TextProperty, new Binding(nameof(System.Windows.Forms.ListViewItem.Text)));
                    // The leading ! negates IsEditing in the binding path.
                    text.Bind(Visual.IsVisibleProperty, new Binding("!" + nameof(System.Windows.Forms.ListViewItem.IsEditing)));
                    var edit = new ListViewItemEdit();
                    // TwoWay writes what is typed back into the item's Text, which the TextBlock
                    // shows once IsEditing turns false.
                    edit.Bind(Avalonia.Controls.TextBox.TextProperty, new Binding(nameof(System.Windows.Forms.ListViewItem.Text)) { Mode = BindingMode.TwoWay });
                    edit.Bind(Visual.IsVisibleProperty, new Binding(nameof(System.Windows.Forms.ListViewItem.IsEditing)));
                    return new Panel { Children = { text, edit } };
                });
        }
    }
}
