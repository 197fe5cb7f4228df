/*
 * Supplies property descriptions, each a name, a getter, an optional setter and a type. They
 * describe setter values, template binding converters and rectangle widths.
 */
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Styling;
namespace CompiledAvaloniaXaml {
    public partial class XamlLoader {
        // Property descriptions for ProvideTargetProperty and compiled binding paths.
        public static partial class XamlIlHelpers {
            public static IPropertyInfo SetterValuePropertyInfo() =>
                new ClrPropertyInfo("Value", o => ((Setter)o).Value, (o, v) => ((Setter)o).Value = v, typeof(object));
            public static IPropertyInfo TemplateBindingConverterPropertyInfo() =>
                new ClrPropertyInfo("Converter", o => ((TemplateBinding)o).Converter, (o, v) => ((TemplateBinding)o).Converter = (IValueConverter)v, typeof(IValueConverter));
            public static IPropertyInfo RectWidthProperty() =>
                new ClrPropertyInfo("Width", o => ((Rect)o).Width, null, typeof(double));
        }
    }
}
