/*
 * Supplies the xmlns prefix table that the theme contexts pass as their static provider, so a
 * service lookup for IAvaloniaXamlIlXmlNamespaceInfoProvider finds it. A generic base class holds
 * the table and a Singleton. Each theme file has an empty class that closes the base over itself.
 * Because a static field exists once per constructed generic type, each file gets its own
 * Singleton, while every file maps exactly the same prefixes.
 */
using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        /// <summary>The xmlns prefixes of a theme file, one singleton per file.</summary>
        public class NamespaceInfo<TFile> : IAvaloniaXamlIlXmlNamespaceInfoProvider where TFile : new() {
            /// <summary>
            /// Static fields are per closed generic type, so
            /// NamespaceInfo&lt;NamespaceInfoListBox&gt;.Singleton and
            /// NamespaceInfo&lt;NamespaceInfoButton&gt;.Singleton are two distinct objects. The
            /// new() constraint does not promise the interface, so the cast is checked at run time.
            /// It succeeds for the classes below because each one derives from NamespaceInfo of
            /// itself.
            /// </summary>
            public static readonly IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton = (IAvaloniaXamlIlXmlNamespaceInfoProvider)new TFile();
            /// <summary>
            /// The table is filled by an instance initializer, so each Singleton builds its own
            /// copy of the same two-prefix table once, when it is created.
            /// </summary>
            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> {
                    [""] = new[] {
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls" },
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls" },
                        new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Base" },
                    },
                    ["local"] = new[] { new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = "CustomControls", ClrAssemblyName = "FastReport.Forms.Avalonia" } },
                };
        }
        /// <summary>
        /// Each class is empty and exists only to give one theme file its own Singleton.
        /// </summary>
        public class NamespaceInfoButton : NamespaceInfo<NamespaceInfoButton> { }  // Button.axaml
        public class NamespaceInfoCheckBox : NamespaceInfo<NamespaceInfoCheckBox> { }  // CheckBox.axaml
        public class NamespaceInfoComboBox : NamespaceInfo<NamespaceInfoComboBox> { }  // ComboBox.axaml
        public class NamespaceInfoContextMenuStrip : NamespaceInfo<NamespaceInfoContextMenuStrip> { }  // ContextMenuStrip.axaml
        public class NamespaceInfoDatePicker : NamespaceInfo<NamespaceInfoDatePicker> { }  // DatePicker.axaml
        public class NamespaceInfoDefaultThemeControls : NamespaceInfo<NamespaceInfoDefaultThemeControls> { }  // DefaultThemeControls.axaml
        public class NamespaceInfoGridView : NamespaceInfo<NamespaceInfoGridView> { }  // GridView.axaml
        public class NamespaceInfoGroupBox : NamespaceInfo<NamespaceInfoGroupBox> { }  // GroupBox.axaml
        public class NamespaceInfoInplaceEdit : NamespaceInfo<NamespaceInfoInplaceEdit> { }  // InplaceEdit.axaml
        public class NamespaceInfoLabel : NamespaceInfo<NamespaceInfoLabel> { }  // Label.axaml
        public class NamespaceInfoListBox : NamespaceInfo<NamespaceInfoListBox> { }  // ListBox.axaml
        public class NamespaceInfoListView : NamespaceInfo<NamespaceInfoListView> { }  // ListView.axaml
        public class NamespaceInfoListViewHeader : NamespaceInfo<NamespaceInfoListViewHeader> { }  // ListViewHeader.axaml
        public class NamespaceInfoListViewHeaderItem : NamespaceInfo<NamespaceInfoListViewHeaderItem> { }  // ListViewHeaderItem.axaml
        public class NamespaceInfoListViewRow : NamespaceInfo<NamespaceInfoListViewRow> { }  // ListViewRow.axaml
        public class NamespaceInfoListViewRowItem : NamespaceInfo<NamespaceInfoListViewRowItem> { }  // ListViewRowItem.axaml
        public class NamespaceInfoListViewSpecialized : NamespaceInfo<NamespaceInfoListViewSpecialized> { }  // ListViewSpecialized.axaml
        public class NamespaceInfoMenuStrip : NamespaceInfo<NamespaceInfoMenuStrip> { }  // MenuStrip.axaml
        public class NamespaceInfoNumericUpDown : NamespaceInfo<NamespaceInfoNumericUpDown> { }  // NumericUpDown.axaml
        public class NamespaceInfoRadioButton : NamespaceInfo<NamespaceInfoRadioButton> { }  // RadioButton.axaml
        public class NamespaceInfoToolStripDropDownButton : NamespaceInfo<NamespaceInfoToolStripDropDownButton> { }  // ToolStripDropDownButton.axaml
        public class NamespaceInfoToolStripMenuItem : NamespaceInfo<NamespaceInfoToolStripMenuItem> { }  // ToolStripMenuItem.axaml
        public class NamespaceInfoToolStripSplitButton : NamespaceInfo<NamespaceInfoToolStripSplitButton> { }  // ToolStripSplitButton.axaml
    }
}
