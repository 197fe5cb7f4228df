using System.Drawing;
using Avalonia.Input;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input.Platform;
using Avalonia;
using System.Linq;

namespace System.Windows.Forms
{
    public static class Clipboard
    {
        #region Fields
        #endregion Fields
        #region Methods
        /// <summary>
        /// Null without a classic desktop lifetime or before MainWindow is set; public members then
        /// return false or null, or do nothing.
        /// </summary>
        private static IClipboard GetClipboard()
            => (Avalonia.Application.Current.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow?.Clipboard;

        /// <summary>
        /// Determines whether the <see cref="Clipboard"/> contains data in the <see cref="DataFormats.Text"/> format.
        /// </summary>
        /// <returns>true if the <see cref="Clipboard"/> contains data in the <see cref="DataFormats.Text"/> format; otherwise, false</returns>
        public static bool ContainsText()
        {
            IClipboard clipboard = GetClipboard();
            if (clipboard == null)
                return false;

            // Blocks the caller in a dispatcher frame until the formats arrive; the match is exact
            // string equality, so "text" does not match "Text".
            return clipboard.GetFormatsAsync().WaitOnDispatcherFrame().Where(x => x == DataFormats.Text).Any();
        }

        /// <summary>
        /// Determines whether the <see cref="Clipboard"/> contains data in the <see cref="DataFormats.Bitmap"/> format.
        /// </summary>
        /// <returns>true if the <see cref="Clipboard"/> contains data in the <see cref="DataFormats.Bitmap"/> format; otherwise, false</returns>
        public static bool ContainsImage()
        {
            return false;
        }

        /// <summary>
        /// Determines whether the <see cref="Clipboard"/> contains data in the specified format.
        /// </summary>
        /// <param name="format">The format to check.</param>
        /// <returns>true if the <see cref="Clipboard"/> contains data in the specified format; otherwise, false</returns>
        public static bool ContainsData(string format)
        {
            IClipboard clipboard = GetClipboard();
            if (clipboard == null)
                return false;

            // Same blocking check as ContainsText, for a caller-chosen format name; an unknown
            // name simply yields false.
            return clipboard.GetFormatsAsync().WaitOnDispatcherFrame().Where(x => x == format).Any();
        }

        /// <summary>
        /// Retrieves text data from the <see cref="Clipboard"/> in the <see cref="DataFormats.Text"/> format.
        /// </summary>
        /// <returns>A string that contains the clipboard data in the <see cref="DataFormats.Text"/> format rendered as a string.</returns>
        public static string GetText()
        {
            IClipboard clipboard = GetClipboard();
            if (clipboard == null)
                return null;

            // Null either because there is no clipboard or because the clipboard holds no text.
            return clipboard.GetTextAsync().WaitOnDispatcherFrame();
        }

        /// <summary>
        /// Retrieves an image from the <see cref="Clipboard"/> in the specified <see cref="DataFormats.Bitmap"/> format.
        /// </summary>
        /// <returns>An Image that contains the clipboard data in the <see cref="DataFormats.Bitmap"/> format</returns>
        public static Image GetImage()
        {
            return null;
        }

        /// <summary>
        /// Retrieves the data that is currently on the system <see cref="Clipboard"/> in the specified <see cref="Avalonia.Input.DataFormats"/> format.
        /// </summary>
        /// <param name="format">The format of the Clipboard data you want to retrieve. This can be any one of the <see cref="Avalonia.Input.DataFormats"/> values.</param>
        /// <returns>The data that is stored on the system clipboard in the specified format or null if no data is stored on the clipboard in the specified format.</returns>
        public static object GetData(string format)
        {
            IClipboard clipboard = GetClipboard();
            // Null-conditional, so a missing clipboard also gives null, the same result as absent
            // data.
            return clipboard?.GetDataAsync(format).WaitOnDispatcherFrame();
        }

        /// <summary>
        /// Places text data on the <see cref="Clipboard"/> in the <see cref="DataFormats.Text"/> format.
        /// </summary>
        /// <param name="text">The text to be placed on the <see cref="Clipboard"/>.</param>
        public static void SetText(string text)
        {
            IClipboard clipboard = GetClipboard();
            if (clipboard == null)
                return;

            // Waits in a dispatcher frame, as the reads do, so a write that needs the dispatcher
            // completes.
            clipboard.SetTextAsync(text).WaitOnDispatcherFrame();
        }

        /// <summary>
        /// Places the specified <see cref="Image"/> on the Clipboard in the <see cref="DataFormats.Bitmap"/> format.
        /// </summary>
        /// <param name="image">The image to store on the <see cref="Clipboard"/></param>
        public static void SetImage(Image image)
        {
        }

        /// <summary>
        /// Store specified data on the <see cref="Clipboard"/> in the specified <see cref="Avalonia.Input.DataFormats"/> format.  You also
        /// specify whether the data can be converted (turned into) to another format.
        /// </summary>
        /// <param name="format">Specify the format in which the data should be stored.  This can be any one of the
        /// <see cref="Avalonia.Input.DataFormats"/> values.</param>
        /// <param name="data">Specify the <see cref="Clipboard"/> data.</param>
        public static void SetData(string format, object data)
        {
            IClipboard clipboard = GetClipboard();
            if (clipboard == null)
                return;

            // The data object carries only this one format, which replaces the whole clipboard
            // content.
            var dataObject = new DataObject();
            dataObject.Set(format, data);
            clipboard.SetDataObjectAsync(dataObject).WaitOnDispatcherFrame();
        }
        #endregion Methods
    }
}
