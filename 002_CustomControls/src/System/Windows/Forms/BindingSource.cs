using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace System.Windows.Forms
{
  /// <summary>Wraps a data source and describes the properties of its items.</summary>
  public class BindingSource : Component
  {
    public object DataSource { get; set; }

    /// <summary>
    /// Properties of one item: from a typed list, else of the list's item type (its generic
    /// argument or typed indexer), else of its first item; a single object describes itself.
    /// </summary>
    public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
    {
      object source = DataSource is IListSource ls ? ls.GetList() : DataSource;
      if (source is ITypedList typed)
        return typed.GetItemProperties(listAccessors);
      if (source == null)
        return new PropertyDescriptorCollection(null);
      if (source is not IEnumerable list || source is string)
        return TypeDescriptor.GetProperties(source);

      var type = source.GetType();
      var itemType = type.GetInterfaces().Append(type)
        .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(Collections.Generic.IEnumerable<>))
        .Select(i => i.GetGenericArguments()[0]).FirstOrDefault()
        ?? type.GetProperties().FirstOrDefault(p => p.GetIndexParameters().Length == 1 && p.PropertyType != typeof(object))?.PropertyType;
      if (itemType != null && itemType != typeof(object))
        return TypeDescriptor.GetProperties(itemType);
      var first = list.Cast<object>().FirstOrDefault();
      return first != null ? TypeDescriptor.GetProperties(first) : new PropertyDescriptorCollection(null);
    }
  }
}
