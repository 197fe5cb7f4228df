/*
 * Holds the shared building blocks for code-built control templates and themes, and then the
 * themes that use them: buttons, the date picker, the group box, labels, list views, spinners, the
 * numeric up-down and the radio button. Part names a template part and registers it, Tb
 * template-binds a part property to the templated control, and Template turns a builder into a
 * ControlTemplate whose builds read their INameScope from the provider. Resource, StaticSetter,
 * ClassStyle, PartStyle and State compose setters and selectors. Most themes are therefore a list
 * of setters, one template, and part styles that depend on the names Part registered.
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
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using CustomControls;
using TextBox = Avalonia.Controls.TextBox;

namespace CompiledAvaloniaXaml
{
    // The themes and templates the theme files reference but did not carry (closure ids as referenced).
    public partial class XamlLoader
    {
        /// <summary>
        /// Part sets Name and registers the control under that name, so #name in PartStyle
        /// selectors and name lookups in the scope can find it. PART_ names follow Avalonia's
        /// convention for parts that a control finds in its template.
        /// </summary>
        private static T Part<T>(INameScope scope, string name, T control) where T : Control
        {
            control.Name = name;
            scope.Register(name, control);
            return control;
        }

        /// <summary>
        /// A TemplateBinding reads source from the templated parent, so the part follows that
        /// control's property. Returning target lets calls nest, as in Tb(Part(scope, "text", ...),
        /// ...).
        /// </summary>
        private static T Tb<T>(T target, AvaloniaProperty property, AvaloniaProperty source) where T : AvaloniaObject
        {
            // This binding keeps the TemplateBinding's default mode. TextBoxContent and the
            // NumericUpDown template set TwoWay themselves where edits must flow back.
            AvaloniaObjectExtensions.Bind(target, property, new TemplateBinding(source), null);
            return target;
        }

        /// <summary>
        /// This is the standard frame: it is named border so that state styles can target it, and
        /// all four visual properties follow the templated control.
        /// </summary>
        private static Border TemplateBorder(INameScope scope)
        {
            var border = Part(scope, "border", new Border());
            Tb(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
            Tb(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
            Tb(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
            Tb(border, Border.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
            return border;
        }

        /// <summary>
        /// Padding and both content alignments follow the control, so setting them on the control
        /// places the content inside whatever encloses the presenter.
        /// </summary>
        private static ContentPresenter ContentPart(INameScope scope)
        {
            var presenter = Part(scope, "PART_ContentPresenter", new ContentPresenter());
            Tb(presenter, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
            Tb(presenter, ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty);
            Tb(presenter, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
            Tb(presenter, ContentPresenter.HorizontalContentAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
            Tb(presenter, ContentPresenter.VerticalContentAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
            return presenter;
        }

        // The check or radio mark (its glyph hidden at Template priority, so the checked style can show it) beside the content.
        private static Control GlyphBesideContent(INameScope scope, Control box, Control glyph)
        {
            // Opacity 0, unlike IsVisible false, keeps the glyph in layout while it is hidden.
            // Template priority lets a :checked style trigger raise it.
            glyph.SetValue(Visual.OpacityProperty, 0d, BindingPriority.Template);
            var content = ContentPart(scope);
            // Column 0 is sized Auto for the box or ring, and column 1 takes the remaining width
            // for the content.
            Grid.SetColumn(content, 1);
            // A transparent background, unlike a null one, is hit-testable, so pointer input over
            // the gaps of the row still reaches the control.
            return new Grid
            {
                ColumnDefinitions = new ColumnDefinitions("Auto,*"),
                Background = Brushes.Transparent,
                Children = { new Panel { VerticalAlignment = VerticalAlignment.Center, Children = { box, glyph } }, content }
            };
        }

        private static ItemsPresenter ItemsPart(INameScope scope)
        {
            // Only ItemsPanel is template-bound here, and callers add Margin or other settings
            // themselves.
            return Tb(Part(scope, "PART_ItemsPresenter", new ItemsPresenter()), ItemsPresenter.ItemsPanelProperty, ItemsControl.ItemsPanelProperty);
        }

        // A bordered content control: Border#border holding a ContentPresenter.
        private static Control BorderedContent(IServiceProvider sp)
        {
            var scope = (INameScope)sp.GetService(typeof(INameScope));
            var border = TemplateBorder(scope);
            border.Child = ContentPart(scope);
            return border;
        }

        // A bordered items control: Border#border holding an ItemsPresenter.
        private static Control BorderedItems(IServiceProvider sp)
        {
            var scope = (INameScope)sp.GetService(typeof(INameScope));
            var border = TemplateBorder(scope);
            // The control's Padding becomes the presenter's Margin, which puts it inside the
            // border.
            border.Child = Tb(ItemsPart(scope), Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
            return border;
        }

        private static ControlTemplate Template(Func<IServiceProvider, object> build, IServiceProvider sp)
        {
            // DeferredTransformationFactoryV2 wraps build with the outer provider sp. The
            // providers it passes to build are the ones whose INameScope each builder reads.
            return new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(build, sp) };
        }

        private static Setter Resource(AvaloniaProperty property, string key)
        {
            // DynamicResourceExtension keeps the setter linked to key, so a later change to that
            // resource updates the property.
            return new Setter(property, new DynamicResourceExtension(key));
        }

        private static Setter StaticSetter(AvaloniaProperty property, string key, IServiceProvider sp)
        {
            // The resource is resolved once, against sp, while the theme builds. Unlike Resource,
            // later changes to it do not reach the setter.
            return new Setter(property, new StaticResourceExtension(key).ProvideValue(sp));
        }

        /// <summary>
        /// Despite the name, the selector can be any selector. Here it is usually a State
        /// pseudo-class on the control itself, as in the Separator and TextBox borderless styles.
        /// </summary>
        private static Style ClassStyle(Selector state, params Setter[] setters)
        {
            var style = new Style { Selector = state };
            foreach (var setter in setters)
                style.Add(setter);
            return style;
        }

        /// <summary>
        /// The selector reads ^:state /template/ Type#name: the part of that type and name inside
        /// the control's template, while the control has the state. A type or name that does not
        /// match simply styles nothing.
        /// </summary>
        private static Style PartStyle(Selector state, Type partType, string partName, params Setter[] setters) =>
            ClassStyle(Selectors.Name(Selectors.OfType(Selectors.Template(state), partType), partName), setters);

        /// <summary>
        /// Nesting(null) is the ^ of a ControlTheme style, the control the theme is applied to, so
        /// State(":pressed") reads ^:pressed.
        /// </summary>
        private static Selector State(string pseudoClass) => Selectors.Class(Selectors.Nesting(null), pseudoClass);

        // The editable text part of the text-box themes: PART_TextPresenter in PART_ScrollViewer.
        private static Control TextBoxContent(IServiceProvider sp)
        {
            var scope = (INameScope)sp.GetService(typeof(INameScope));
            var border = TemplateBorder(scope);
            // The names PART_ScrollViewer and PART_TextPresenter follow the part names Avalonia's
            // TextBox looks for in its template.
            var scrollViewer = Part(scope, "PART_ScrollViewer", new ScrollViewer());
            Tb(scrollViewer, ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollViewer.HorizontalScrollBarVisibilityProperty);
            Tb(scrollViewer, ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollViewer.VerticalScrollBarVisibilityProperty);
            var presenter = Part(scope, "PART_TextPresenter", new TextPresenter());
            // Text is bound TwoWay explicitly, so edits made in the presenter are written back to
            // the TextBox's Text.
            AvaloniaObjectExtensions.Bind(presenter, TextPresenter.TextProperty, new TemplateBinding(TextBox.TextProperty) { Mode = BindingMode.TwoWay }, null);
            Tb(presenter, TextPresenter.CaretIndexProperty, TextBox.CaretIndexProperty);
            Tb(presenter, TextPresenter.SelectionStartProperty, TextBox.SelectionStartProperty);
            Tb(presenter, TextPresenter.SelectionEndProperty, TextBox.SelectionEndProperty);
            Tb(presenter, TextPresenter.TextAlignmentProperty, TextBox.TextAlignmentProperty);
            Tb(presenter, TextPresenter.TextWrappingProperty, TextBox.TextWrappingProperty);
            Tb(presenter, TextPresenter.PasswordCharProperty, TextBox.PasswordCharProperty);
            Tb(presenter, TextPresenter.SelectionBrushProperty, TextBox.SelectionBrushProperty);
            Tb(presenter, TextPresenter.SelectionForegroundBrushProperty, TextBox.SelectionForegroundBrushProperty);
            Tb(presenter, TextPresenter.CaretBrushProperty, TextBox.CaretBrushProperty);
            Tb(presenter, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
            // VerticalAlignment is set at Template priority rather than as a local value, so a
            // style trigger on the presenter can still change it.
            presenter.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
            scrollViewer.Content = presenter;
            border.Child = scrollViewer;
            return border;
        }

        private static ControlTheme TextBoxTheme(Type targetType, IServiceProvider sp)
        {
            var theme = new ControlTheme(targetType);
            theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
            theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
            theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
            // The selection colour reuses the list selection background resource, and the caret
            // uses the text foreground.
            theme.Add(Resource(TextBox.SelectionBrushProperty, "ListItem.Selected.Background"));
            theme.Add(Resource(TextBox.CaretBrushProperty, "Control.Foreground"));
            theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
            theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 1)));
            // The I-beam cursor is set on the whole control, so it also shows over the padding and
            // the border.
            theme.Add(new Setter(InputElement.CursorProperty, new Cursor(StandardCursorType.Ibeam)));
            theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(TextBoxContent, sp)));
            // Only disabled is styled in this shared theme; LibraryTextBoxTheme adds hover, focus
            // and borderless on top of it.
            theme.Add(PartStyle(State(":disabled"), typeof(Border), "border",
                Resource(Border.BackgroundProperty, "Control.Disabled.Background"), Resource(Border.BorderBrushProperty, "Control.Disabled.Border")));
            return theme;
        }

        partial class XamlClosure_33
        {
            // Button: Border#border around the image, TextBlock#text and any content.
            class XamlClosure_34
            {
                public static object Build(IServiceProvider sp)
                {
                    var scope = (INameScope)sp.GetService(typeof(INameScope));
                    var border = TemplateBorder(scope);
                    var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
                    // The border applies the control's Padding, and the panel's alignment follows
                    // the content alignment properties.
                    Tb(border, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);
                    Tb(panel, Layoutable.HorizontalAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                    Tb(panel, Layoutable.VerticalAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                    var image = Tb(new Image(), Image.SourceProperty, ButtonBase.ImageProperty);
                    Tb(image, Layoutable.WidthProperty, ButtonBase.ImageWidthProperty);
                    Tb(image, Layoutable.HeightProperty, ButtonBase.ImageHeightProperty);
                    // The Image property is bound a second time, through IsNotNull, to IsVisible.
                    // With no Image set, the image drops out of the layout instead of keeping its
                    // width and height.
                    AvaloniaObjectExtensions.Bind(image, Visual.IsVisibleProperty, new TemplateBinding(ButtonBase.ImageProperty) { Converter = Avalonia.Data.Converters.ObjectConverters.IsNotNull }, null);
                    // The text part is named text, so part styles can reach it.
                    var text = Tb(Part(scope, "text", new TextBlock { VerticalAlignment = VerticalAlignment.Center }), TextBlock.TextProperty, ButtonBase.TextProperty);
                    // The content presenter comes after the text, and only Content is
                    // template-bound, not ContentTemplate or padding.
                    var content = Tb(Part(scope, "PART_ContentPresenter", new ContentPresenter()), ContentPresenter.ContentProperty, ContentControl.ContentProperty);
                    panel.Children.Add(image);
                    panel.Children.Add(text);
                    panel.Children.Add(content);
                    border.Child = panel;
                    return border;
                }
            }
        }

        // DatePicker's drop-down button.
        private class XamlClosure_49
        {
            public static object Build(IServiceProvider sp)
            {
                // This theme targets Avalonia's Button rather than the library's, and paints a
                // transparent button with the combo-box glyph colour and hover and pressed
                // backgrounds.
                var theme = new ControlTheme(typeof(Avalonia.Controls.Button));
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "ComboBox.Glyph"));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(4, 0)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedContent, sp)));
                theme.Add(PartStyle(State(":pointerover"), typeof(Border), "border", Resource(Border.BackgroundProperty, "ComboBox.PointerOver.Background")));
                theme.Add(PartStyle(State(":pressed"), typeof(Border), "border", Resource(Border.BackgroundProperty, "ComboBox.Pressed.Background")));
                return theme;
            }
        }

        partial class XamlClosure_51
        {
            // DatePicker: Border#Background with PART_TextBox and PART_Button, PART_Popup holding PART_Calendar.
            class XamlClosure_52
            {
                public static object Build(IServiceProvider sp)
                {
                    var scope = (INameScope)sp.GetService(typeof(INameScope));
                    // The context gives the DynamicResourceExtension below a provider tied to the
                    // DatePicker theme file, through NamespaceInfoDatePicker.Singleton and that
                    // file's resource URI.
                    var ctx = new XamlIlContext.Context<ResourceDictionary>(sp, new object[] { NamespaceInfoDatePicker.Singleton }, "avares://FastReport.Forms.Avalonia/Themes/DatePicker.axaml");
                    var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
                    // The outer frame is named Background, not border, so PartStyle selectors for
                    // border do not reach it.
                    var border = Part(scope, "Background", new Border { Child = grid });
                    Tb(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                    Tb(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                    Tb(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                    // The text box is borderless and transparent, so Border#Background draws the
                    // only frame. IsBorderless matches the :isborderless style in
                    // LibraryTextBoxTheme.
                    var textBox = Part(scope, "PART_TextBox", new CustomControls.TextBox { IsBorderless = true, Background = Brushes.Transparent });
                    Tb(textBox, TextBox.WatermarkProperty, CalendarDatePicker.WatermarkProperty);
                    Tb(textBox, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                    // The button cannot take focus, so keyboard focus skips it. Its arrow is a
                    // filled triangle 8 wide and 4 high.
                    var button = Part(scope, "PART_Button", new Avalonia.Controls.Button { Focusable = false, Content = new Path { Data = Geometry.Parse("M0,0 L8,0 L4,4 Z"), Fill = Brushes.Black, VerticalAlignment = VerticalAlignment.Center } });
                    // The initializer's black fill is a local value, and this binding replaces it
                    // with the DatePicker's Foreground.
                    AvaloniaObjectExtensions.Bind((Path)button.Content, Shape.FillProperty, new TemplateBinding(TemplatedControl.ForegroundProperty), null);
                    // The button's theme is looked up dynamically under
                    // FluentCalendarDatePickerButton through ctx, so the button restyles if that
                    // resource changes.
                    button.Bind(StyledElement.ThemeProperty, new DynamicResourceExtension("FluentCalendarDatePickerButton").ProvideValue(ctx));
                    Grid.SetColumn(button, 1);
                    var calendar = Part(scope, "PART_Calendar", new Calendar());
                    Tb(calendar, Calendar.DisplayDateProperty, CalendarDatePicker.DisplayDateProperty);
                    Tb(calendar, Calendar.FirstDayOfWeekProperty, CalendarDatePicker.FirstDayOfWeekProperty);
                    Tb(calendar, Calendar.IsTodayHighlightedProperty, CalendarDatePicker.IsTodayHighlightedProperty);
                    // PlacementTarget is the whole outer border, so the calendar opens below the
                    // full field rather than below the button; light dismiss closes it on a click
                    // outside.
                    var popup = Part(scope, "PART_Popup", new Popup { Child = calendar, IsLightDismissEnabled = true, Placement = PlacementMode.Bottom, PlacementTarget = border });
                    grid.Children.Add(textBox);
                    grid.Children.Add(button);
                    // The popup is added to the grid, but its calendar is shown as popup content
                    // rather than inside the grid cell.
                    grid.Children.Add(popup);
                    return border;
                }
            }
        }

        private class XamlClosure_331
        {
            /// <summary>
            /// Each build returns a new GroupBoxClipMaskConverter instance.
            /// </summary>
            public static object Build(IServiceProvider sp) => new GroupBoxClipMaskConverter();
        }

        // GroupBox: a frame cut open under the header text, content inside.
        private class XamlClosure_332
        {
            public static object Build(IServiceProvider sp)
            {
                // The converter is fetched once, as a static resource, while the theme builds, so
                // every GroupBox template built from this theme shares the same instance.
                var converter = (Avalonia.Data.Converters.IMultiValueConverter)new StaticResourceExtension("GroupBoxClipMaskConverter").ProvideValue(sp);
                var theme = new ControlTheme(typeof(GroupBox));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(6, 4, 6, 6)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(provider =>
                {
                    var scope = (INameScope)provider.GetService(typeof(INameScope));
                    var border = TemplateBorder(scope);
                    // The frame starts 8 pixels down, so the header, aligned to the top at y 0,
                    // overlaps the frame's top edge.
                    border.Margin = new Thickness(0, 8, 0, 0);
                    var header = Part(scope, "PART_Header", new TextBlock { Margin = new Thickness(8, 0, 0, 0), Padding = new Thickness(2, 0), HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top });
                    Tb(header, TextBlock.TextProperty, GroupBox.HeaderProperty);
                    // The clip is recomputed whenever either Bounds changes. The converter
                    // receives the frame's bounds first and the header's second.
                    border.Bind(Visual.ClipProperty, new MultiBinding
                    {
                        Converter = converter,
                        Bindings = { new Binding("Bounds") { Source = border }, new Binding("Bounds") { Source = header } }
                    });
                    var content = ContentPart(scope);
                    // The content starts 16 pixels down, below the header band, and the control's
                    // Padding of 6,4,6,6 is then applied inside the presenter.
                    content.Margin = new Thickness(0, 16, 0, 0);
                    // The frame comes first, the header is drawn over it, and the content comes
                    // last.
                    return new Panel { Children = { border, header, content } };
                }, sp)));
                return theme;
            }
        }

        private class XamlClosure_335
        {
            /// <summary>
            /// InplaceEdit gets the plain shared text-box theme.
            /// </summary>
            public static object Build(IServiceProvider sp) => TextBoxTheme(typeof(InplaceEdit), sp);
        }

        // Label: the Text in a TextBlock, or the content when there is one.
        private class XamlClosure_337
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(CustomControls.Label));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
                theme.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(provider =>
                {
                    var scope = (INameScope)provider.GetService(typeof(INameScope));
                    var border = TemplateBorder(scope);
                    // The Text is shown in PART_TextBlock, with wrapping, padding and alignment
                    // all following the Label.
                    var text = Tb(Part(scope, "PART_TextBlock", new TextBlock()), TextBlock.TextProperty, CustomControls.Label.TextProperty);
                    Tb(text, TextBlock.TextWrappingProperty, CustomControls.Label.TextWrappingProperty);
                    Tb(text, Layoutable.MarginProperty, TemplatedControl.PaddingProperty);
                    Tb(text, Layoutable.HorizontalAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                    Tb(text, Layoutable.VerticalAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                    // The text block and the content presenter share one Panel cell, and the
                    // presenter is drawn over the text.
                    border.Child = new Panel { Children = { text, ContentPart(scope) } };
                    return border;
                }, sp)));
                return theme;
            }
        }

        partial class XamlClosure_346
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(ListView));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(1)));
                // The container theme is resolved statically when this ListView theme builds, so
                // CustomControls.ListViewItemContainerTheme must already be resolvable through sp
                // at that point.
                theme.Add(StaticSetter(ItemsControl.ItemContainerThemeProperty, "CustomControls.ListViewItemContainerTheme", sp));
                // The template comes from XamlClosure_347.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(XamlClosure_347.Build, sp)));
                return theme;
            }
        }

        partial class XamlClosure_348
        {
            class XamlClosure_349
            {
                public static object Build(IServiceProvider sp) => BorderedContent(sp);
            }
        }

        private class XamlClosure_351
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(ListViewHeader));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "ColumnHeader.Background"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "ColumnHeader.Border"));
                // Only the bottom edge is drawn, separating the header strip from the rows.
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0, 0, 0, 1)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedItems, sp)));
                return theme;
            }
        }

        private class XamlClosure_353
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(ListViewHeaderItem));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "ColumnHeader.Foreground"));
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "ColumnHeader.Border"));
                // Only the right edge is drawn, so adjacent header items show one divider between
                // columns.
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0, 0, 1, 0)));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(4, 2)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedContent, sp)));
                // Each name gives both the pseudo-class and the resource keys. PointerOver yields
                // :pointerover with ColumnHeader.PointerOver.Background and
                // ColumnHeader.PointerOver.Border. Pressed is added second, so it wins while both
                // apply.
                foreach (var state in new[] { "PointerOver", "Pressed" })
                    theme.Add(PartStyle(State(":" + state.ToLowerInvariant()), typeof(Border), "border",
                        Resource(Border.BackgroundProperty, "ColumnHeader." + state + ".Background"), Resource(Border.BorderBrushProperty, "ColumnHeader." + state + ".Border")));
                return theme;
            }
        }

        private class XamlClosure_356
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(ListViewRow));
                // A row is a bordered items presenter, and its cells are the ListViewRowItem
                // containers themed below.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedItems, sp)));
                return theme;
            }
        }

        private class XamlClosure_358
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(ListViewRowItem));
                // Each cell gets padding 4,1 inside a bordered content presenter.
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(4, 1)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedContent, sp)));
                return theme;
            }
        }

        partial class XamlClosure_369
        {
            class XamlClosure_370
            {
                public static object Build(IServiceProvider sp)
                {
                    var control = BorderedItems(sp);
                    // TabNavigation Continue on the returned border lets Tab move through the
                    // focusable items inside it.
                    KeyboardNavigation.SetTabNavigation(control, KeyboardNavigationMode.Continue);
                    return control;
                }
            }
        }

        // "CustomControls.RepeatButton": the spinner's up and down buttons.
        private static class RepeatButtonTheme
        {
            public static object Build(IServiceProvider sp)
            {
                var theme = new ControlTheme(typeof(RepeatButton));
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "ComboBox.Glyph"));
                // The padding 2,0 gives each spinner button 2 pixels on each side around its
                // content.
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 0)));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, Template(BorderedContent, sp)));
                theme.Add(PartStyle(State(":pointerover"), typeof(Border), "border", Resource(Border.BackgroundProperty, "ComboBox.PointerOver.Background")));
                theme.Add(PartStyle(State(":pressed"), typeof(Border), "border", Resource(Border.BackgroundProperty, "ComboBox.Pressed.Background")));
                return theme;
            }
        }

        // NumericUpDown: PART_Spinner (a ButtonSpinner templated by closure 375) around PART_TextBox.
        partial class XamlClosure_374
        {
            public static object Build(IServiceProvider sp)
            {
                // Both helper themes are built once for each Build call and shared by every
                // NumericUpDown template created from this theme.
                var spinnerTheme = new ControlTheme(typeof(ButtonSpinner));
                spinnerTheme.Add(new Setter(TemplatedControl.TemplateProperty, Template(XamlClosure_375.Build, sp)));
                // TextBox here is Avalonia's TextBox (the using alias), styled with the plain
                // shared theme, not LibraryTextBoxTheme.
                var textBoxTheme = TextBoxTheme(typeof(TextBox), sp);
                var theme = new ControlTheme(typeof(CustomControls.NumericUpDown));
                theme.Add(Resource(TemplatedControl.ForegroundProperty, "Control.Foreground"));
                theme.Add(Resource(TemplatedControl.BackgroundProperty, "Independet.White"));
                theme.Add(Resource(TemplatedControl.BorderBrushProperty, "Control.Border"));
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<CustomControls.NumericUpDown>((control, scope) =>
                {
                    // The spinner takes the control's background, border brush and corners, and
                    // AllowSpin and ShowButtonSpinner come from the NumericUpDown.
                    var spinner = Part(scope, "PART_Spinner", new ButtonSpinner { Theme = spinnerTheme });
                    Tb(spinner, TemplatedControl.BackgroundProperty, TemplatedControl.BackgroundProperty);
                    Tb(spinner, TemplatedControl.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                    Tb(spinner, TemplatedControl.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                    Tb(spinner, ButtonSpinner.AllowSpinProperty, Avalonia.Controls.NumericUpDown.AllowSpinProperty);
                    Tb(spinner, ButtonSpinner.ShowButtonSpinnerProperty, Avalonia.Controls.NumericUpDown.ShowButtonSpinnerProperty);
                    // Zero border thickness and a transparent background leave the frame to the
                    // spinner around the text box.
                    var textBox = Part(scope, "PART_TextBox", new TextBox { Theme = textBoxTheme, BorderThickness = new Thickness(0), Background = Brushes.Transparent });
                    Tb(textBox, TextBox.WatermarkProperty, Avalonia.Controls.NumericUpDown.WatermarkProperty);
                    Tb(textBox, TextBox.IsReadOnlyProperty, Avalonia.Controls.NumericUpDown.IsReadOnlyProperty);
                    Tb(textBox, TextBox.TextAlignmentProperty, Avalonia.Controls.NumericUpDown.TextAlignmentProperty);
                    // TwoWay lets typed text flow back to the NumericUpDown's Text property.
                    AvaloniaObjectExtensions.Bind(textBox, TextBox.TextProperty, new TemplateBinding(Avalonia.Controls.NumericUpDown.TextProperty) { Mode = BindingMode.TwoWay }, null);
                    // The text box is the spinner's Content, and the template returns the spinner
                    // as its root.
                    spinner.Content = textBox;
                    return spinner;
                })));
                return theme;
            }
        }

        partial class XamlClosure_383
        {
            // RadioButton: Ellipse#OuterEllipse with Ellipse#CheckGlyph, content beside.
            class XamlClosure_384
            {
                public static object Build(IServiceProvider sp)
                {
                    var scope = (INameScope)sp.GetService(typeof(INameScope));
                    // The ring is drawn with Stroke rather than a border, using the same resources
                    // and Template priority as the check box's box.
                    var outer = Part(scope, "OuterEllipse", new Ellipse { Width = 14, Height = 14, StrokeThickness = 1 });
                    outer.Bind(Shape.StrokeProperty, outer.GetResourceObservable("Control.Border"), BindingPriority.Template);
                    outer.Bind(Shape.FillProperty, outer.GetResourceObservable("Independet.White"), BindingPriority.Template);
                    // The 6 by 6 white dot starts hidden, because GlyphBesideContent sets its
                    // opacity to 0.
                    var glyph = Part(scope, "CheckGlyph", new Ellipse { Width = 6, Height = 6, Fill = Brushes.White });
                    return GlyphBesideContent(scope, outer, glyph);
                }
            }
        }
    }
}
