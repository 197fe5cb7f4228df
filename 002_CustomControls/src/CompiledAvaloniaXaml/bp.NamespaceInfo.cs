using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
namespace CompiledAvaloniaXaml {
    public partial class bp {
        /// <summary>The xmlns prefixes of a theme file, one singleton per file.</summary>
        public class NamespaceInfo<TFile> : IAvaloniaXamlIlXmlNamespaceInfoProvider where TFile : new() {
            public static readonly IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton = (IAvaloniaXamlIlXmlNamespaceInfoProvider)new TFile();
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
        public class bu : NamespaceInfo<bu> { }  // Button.axaml
        public class bv : NamespaceInfo<bv> { }  // CheckBox.axaml
        public class bw : NamespaceInfo<bw> { }  // ComboBox.axaml
        public class bx : NamespaceInfo<bx> { }  // ContextMenuStrip.axaml
        public class bz : NamespaceInfo<bz> { }  // DatePicker.axaml
        public class cb : NamespaceInfo<cb> { }  // DefaultThemeControls.axaml
        public class cc : NamespaceInfo<cc> { }  // GridView.axaml
        public class cd : NamespaceInfo<cd> { }  // GroupBox.axaml
        public class ce : NamespaceInfo<ce> { }  // InplaceEdit.axaml
        public class cf : NamespaceInfo<cf> { }  // Label.axaml
        public class cg : NamespaceInfo<cg> { }  // ListBox.axaml
        public class ch : NamespaceInfo<ch> { }  // ListView.axaml
        public class ci : NamespaceInfo<ci> { }  // ListViewHeader.axaml
        public class cj : NamespaceInfo<cj> { }  // ListViewHeaderItem.axaml
        public class ck : NamespaceInfo<ck> { }  // ListViewRow.axaml
        public class cl : NamespaceInfo<cl> { }  // ListViewRowItem.axaml
        public class cm : NamespaceInfo<cm> { }  // ListViewSpecialized.axaml
        public class cn : NamespaceInfo<cn> { }  // MenuStrip.axaml
        public class co : NamespaceInfo<co> { }  // NumericUpDown.axaml
        public class cq : NamespaceInfo<cq> { }  // RadioButton.axaml
        public class cw : NamespaceInfo<cw> { }  // ToolStripDropDownButton.axaml
        public class cy : NamespaceInfo<cy> { }  // ToolStripMenuItem.axaml
        public class cz : NamespaceInfo<cz> { }  // ToolStripSplitButton.axaml
    }
    public partial class XamlLoader {
        public class NamespaceInfoComboBox : bp.NamespaceInfo<NamespaceInfoComboBox> { }
    }
}
