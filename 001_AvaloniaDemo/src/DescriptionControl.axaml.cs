/*
 * A templated Avalonia control that shows a header, a description and an optional hyperlink, all
 * held in styled properties. SetDescription splits one raw text into those parts: if its last line
 * contains "http", everything from there on becomes Link, the text before it becomes LinkText, and
 * the earlier lines become Description. Changes to Link or Description refresh the ":link-empty"
 * pseudo-class so styles can react to a missing link. Clicking the link opens it through the
 * shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Markup.Xaml;

namespace AvaloniaDemo
{
    /// <summary>
    /// The ":link-empty" class is on while Link is null or empty.
    /// </summary>
    [PseudoClasses(":link-empty")]
    public class DescriptionControl : TemplatedControl
    {
        public static readonly StyledProperty<string> HeaderProperty =
            AvaloniaProperty.Register<DescriptionControl, string>(nameof(Header));

        public static readonly StyledProperty<string> DescriptionProperty =
            AvaloniaProperty.Register<DescriptionControl, string>(nameof(Description));

        public static readonly StyledProperty<string> LinkProperty =
            AvaloniaProperty.Register<DescriptionControl, string>(nameof(Link));

        public static readonly StyledProperty<string> LinkTextProperty =
            AvaloniaProperty.Register<DescriptionControl, string>(nameof(LinkText));

        public string Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public string Description
        {
            get => GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public string Link
        {
            get => GetValue(LinkProperty);
            set => SetValue(LinkProperty, value);
        }

        public string LinkText
        {
            get => GetValue(LinkTextProperty);
            set => SetValue(LinkTextProperty, value);
        }

        public DescriptionControl()
        {
            InitializeComponent();
            // No property change has fired yet at this point, so the pseudo-class is set once here
            // to match the initial empty Link.
            UpdatePseudoClasses();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == DescriptionProperty || change.Property == LinkProperty)
            {
                UpdatePseudoClasses();
            }
        }

        private void UpdatePseudoClasses()
        {
            PseudoClasses.Set(":link-empty", string.IsNullOrEmpty(Link));
        }

        public void SetDescription(string value)
        {
            // A null or empty value hides the whole control.
            IsVisible = !string.IsNullOrEmpty(value);
            // Turning CRLF into LF lets a single split on '\n' handle both kinds of line ending.
            List<string> lines = (value ?? "").Replace("\r\n", "\n").Split('\n', StringSplitOptions.None).ToList();
            if (lines.Count > 0)
            {
                string lastLine = lines[lines.Count - 1];
                int linkStart = lastLine.IndexOf("http");
                if (linkStart != -1)
                {
                    lines.RemoveAt(lines.Count - 1);
                    // TrimEnd drops blank lines left between the text and the link line, so the
                    // example's Description becomes "Intro".
                    Description = string.Join("\n", lines).TrimEnd('\n');
                    LinkText = lastLine.Substring(0, linkStart);
                    Link = lastLine.Substring(linkStart);
                    return;
                }
            }

            // With no "http" on the last line, the original unnormalized text is kept and the link
            // is cleared, which sets ":link-empty".
            Description = value;
            LinkText = "";
            Link = "";
        }

        private void Hyperlink_Click(object sender, PointerReleasedEventArgs e)
        {
            // UseShellExecute hands the URL to the operating system's default handler rather than
            // starting it as a program.
            Process.Start(new ProcessStartInfo(Link) { UseShellExecute = true });
            e.Handled = true;
        }

        /// <summary>
        /// Passing false skips loading the XAML markup.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
