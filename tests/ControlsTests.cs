/*
 * Headless Avalonia tests of the custom controls. Each test builds a control in code and drives it
 * through properties, a converter, key presses or a shown window. It then checks what a binding or
 * user would see: pseudo-classes, a clip geometry, rendered pixels, the flattened group view of a
 * list, or the edit text. Pseudo-class names are checked with their leading colon, as Avalonia
 * keeps them in Classes.
 */
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using CustomControls;
using Xunit;
using Forms = System.Windows.Forms;

namespace Tests
{
    public class ControlsTests
    {
        [AvaloniaFact]
        public void ButtonBasePseudoClassesFollowTextFlatAndDefault()
        {
            var button = new CustomControls.Button();
            Assert.Contains(":text-empty", button.Classes);

            button.Text = "OK";
            button.IsFlat = true;
            button.IsDefault = true;
            Assert.DoesNotContain(":text-empty", button.Classes);
            Assert.Contains(":isflat", button.Classes);
            Assert.Contains(":isdefault", button.Classes);

            button.IsFlat = false;
            Assert.DoesNotContain(":isflat", button.Classes);
        }

        [AvaloniaFact]
        public void GroupBoxClipMaskCutsHeaderOutOfBox()
        {
            // The probes sit around the second rect, which spans x 20 to 50 and y 5 to 15. Both
            // (15,2) and (5,2) lie above the first rect and left of the second, yet only (5,2) is
            // inside the mask; (15,20) lies inside the first rect.
            var mask = (Geometry)GroupBoxClipMaskConverter.Instance.Convert(
                new object[] { new Rect(10, 10, 100, 50), new Rect(20, 5, 30, 10) }, typeof(Geometry), null, CultureInfo.InvariantCulture);

            Assert.False(mask.FillContains(new Point(15, 2)));
            Assert.True(mask.FillContains(new Point(5, 2)));
            Assert.True(mask.FillContains(new Point(15, 20)));

            // An empty header rect comes back as a binding error value rather than an exception.
            var error = GroupBoxClipMaskConverter.Instance.Convert(
                new object[] { new Rect(10, 10, 100, 50), default(Rect) }, typeof(Geometry), null, CultureInfo.InvariantCulture);
            Assert.Equal(BindingErrorType.Error, Assert.IsType<BindingNotification>(error).ErrorType);
        }

        [AvaloniaFact]
        public void ImageExFillsItsBoundsWhateverTheStretch()
        {
            var green = new WriteableBitmap(new PixelSize(1, 2), new Vector(96, 96), PixelFormat.Bgra8888, AlphaFormat.Premul);
            using (var fb = green.Lock())
                System.Runtime.InteropServices.Marshal.Copy(new[] { unchecked((int)0xFF00FF00), unchecked((int)0xFF00FF00) }, 0, fb.Address, 2);
            // Uniform stretch alone would scale the 1 by 2 image to 10 by 20 in a 40 by 20 area,
            // leaving x 1 and x 38 bare, so green there and at the centre shows that ImageEx fills
            // the whole width.
            var window = Show(new ImageEx { Source = green, Stretch = Stretch.Uniform }, 40, 20);

            var pixel = new Shot(window);
            Assert.All(new[] { pixel[1, 10], pixel[20, 10], pixel[38, 10] }, p => Assert.Equal(0xFF00FF00, p));
        }

        [AvaloniaFact]
        public void ListViewSpecializedListsNonEmptyGroupsFollowedByTheirItems()
        {
            var list = new ListViewSpecialized();
            Forms.ListViewGroup a = new("A"), b = new("B"), c = new("C");
            var c1 = new Forms.ListViewItem("c1", c);
            var a1 = new Forms.ListViewItem("a1", a);
            list.Items.Add(c1);
            list.Items.Add(a1);
            list.Items.Add(new Forms.ListViewItem("stray", new Forms.ListViewGroup("X")));
            // With no groups registered, the view shows every item, including the one whose group
            // X is never added.
            Assert.Equal(3, list.ItemsView.Count);

            list.Groups.Add(a);
            list.Groups.Add(b);
            list.Groups.Add(c);
            // Groups come in list.Groups order, not item order (c1 was added first), and each
            // group is followed by its items. Group b is empty and is left out, and the item of
            // unregistered group X drops out.
            Assert.Equal(new object[] { a, a1, c, c1 }, list.ItemsView.ToArray());

            var b1 = new Forms.ListViewItem("b1", b);
            // An item for b brings b into its place between a and c.
            list.Items.Add(b1);
            Assert.Equal(new object[] { a, a1, b, b1, c, c1 }, list.ItemsView.ToArray());

            // once the groups are cleared, item changes show again
            list.Groups.Clear();
            var d1 = new Forms.ListViewItem("d1");
            list.Items.Add(d1);
            Assert.Contains(d1, list.ItemsView);
        }

        [AvaloniaFact]
        public void ListViewItemEditEscapeRestoresTextAndEnterKeepsIt()
        {
            var item = new Forms.ListViewItem("old");
            // The binding ties the edit box's text to the item's Text, so setting item.Text stands
            // for typing.
            var edit = new ListViewItemEdit { DataContext = item, [!Avalonia.Controls.TextBox.TextProperty] = new Binding("Text") };
            var window = Open(new Window { Content = edit });

            item.IsEditing = true;
            edit.Focus();
            item.Text = "typed";
            // Escape must bring back the text from before editing began, "old" rather than
            // "typed", and end the edit.
            window.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);
            Assert.Equal("old", item.Text);
            Assert.False(item.IsEditing);

            item.IsEditing = true;
            item.Text = "new";
            window.KeyPress(Key.Enter, RawInputModifiers.None, PhysicalKey.Enter, null);
            Assert.Equal("new", item.Text);
            Assert.False(item.IsEditing);
        }
    }
}
