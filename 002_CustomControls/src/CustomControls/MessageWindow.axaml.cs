/*
 * Shows a modal message box in an Avalonia window, taking Windows Forms button and icon enums and
 * returning a Windows Forms DialogResult. Show builds a fresh window on every call. ShowDialog
 * sets which buttons and icon are visible, tags each button with its result, and wires clicks and
 * Escape. It then shows the window over the current one and returns the stored result.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using System.Windows.Forms;

namespace CustomControls
{
    public class MessageWindow : Window
    {
        internal Image imgError;
        internal Image imgInformation;
        internal Image imgWarning;
        internal Image imgQuestion;
        internal TextBlock txtText;
        internal Button btnOk;
        internal Button btnYes;
        internal Button btnNo;
        internal Button btnCancel;

        public DialogResult DialogResult { get; set; }

        public MessageWindow()
        {
            InitializeComponent();
            // Cancel is the result whenever the window closes without a button click, as on
            // Escape.
            DialogResult = DialogResult.Cancel;
        }

        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return new MessageWindow().ShowDialog(text, caption, buttons, icon);
        }

        private DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            btnOk.IsVisible = buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel;
            // Yes and No are always visible together; YesNoCancel shows three buttons, OKCancel
            // two.
            btnYes.IsVisible = btnNo.IsVisible = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
            btnCancel.IsVisible = buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNoCancel;

            // Error, Stop, Information and Warning alias these values, so they match too; None
            // shows no image.
            imgError.IsVisible = icon == MessageBoxIcon.Hand;
            imgInformation.IsVisible = icon == MessageBoxIcon.Asterisk;
            imgQuestion.IsVisible = icon == MessageBoxIcon.Question;
            imgWarning.IsVisible = icon == MessageBoxIcon.Exclamation;

            Title = caption;
            txtText.Text = text;
            btnOk.IsDefault = true;
            // The tag carries each button's result, so one shared handler serves all four.
            btnOk.Tag = DialogResult.OK;
            btnYes.Tag = DialogResult.Yes;
            btnNo.Tag = DialogResult.No;
            btnCancel.Tag = DialogResult.Cancel;

            btnOk.Click += button_Click;
            btnYes.Click += button_Click;
            btnNo.Click += button_Click;
            btnCancel.Click += button_Click;
            KeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                    Close();
            };

            NativeMethods.RemoveWindowItems(this, false, false, false);
            this.ShowDialogSync(Application.CurrentWindow);

            return DialogResult;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = (DialogResult)(sender as Button).Tag;
            Close();
        }

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
            imgError = this.FindNameScope()?.Find<Image>("imgError");
            imgInformation = this.FindNameScope()?.Find<Image>("imgInformation");
            imgWarning = this.FindNameScope()?.Find<Image>("imgWarning");
            imgQuestion = this.FindNameScope()?.Find<Image>("imgQuestion");
            txtText = this.FindNameScope()?.Find<TextBlock>("txtText");
            btnOk = this.FindNameScope()?.Find<Button>("btnOk");
            btnYes = this.FindNameScope()?.Find<Button>("btnYes");
            btnNo = this.FindNameScope()?.Find<Button>("btnNo");
            btnCancel = this.FindNameScope()?.Find<Button>("btnCancel");
        }
    }
}
