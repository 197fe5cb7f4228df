/*
 * Base class for property-grid tabs. A subclass supplies a name and a property list. The overloads
 * without attributes or with a context funnel into the abstract two-argument GetProperties, so
 * overriding that one is enough. The tab image loads lazily from an embedded resource and is
 * released by Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace System.Windows.Forms.Design
{
  public abstract class PropertyTab : IExtenderProvider
  {
    private Bitmap bitmap;
    private object[] components;

    public abstract string TabName { get; }
    public abstract PropertyDescriptorCollection GetProperties(Object component, Attribute[] attributes);

    protected PropertyTab()
    {
    }

    /// <summary>
    /// Dispose(false) frees nothing, so the bitmap is released only by an explicit Dispose.
    /// </summary>
    ~PropertyTab()
    {
      Dispose(false);
    }

    public virtual Bitmap Bitmap
    {
      get
      {
        if (bitmap == null)
        {
          // For EventsTab this looks up "EventsTab.png" under the assembly's Resources prefix. The
          // result is cached until Dispose clears it.
          bitmap = ResourceLoader.GetBitmap(GetType().Name + ".png") as Bitmap;
        }

        return bitmap;
      }
    }

    public virtual Object[] Components
    {
      get
      {
        return components;
      }
      set
      {
        components = value;
      }
    }

    public virtual string HelpKeyword
    {
      get
      {
        return TabName;
      }
    }

    /// <summary>
    /// Subclasses can return false to opt out, as EventsTab does.
    /// </summary>
    public virtual bool CanExtend(Object extendee)
    {
      return true;
    }

    public virtual void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (bitmap != null)
        {
          bitmap.Dispose();
          // Clearing the field makes a second Dispose harmless and lets the getter load a fresh
          // bitmap.
          bitmap = null;
        }
      }
    }

    public virtual PropertyDescriptor GetDefaultProperty(Object component)
    {
      return TypeDescriptor.GetDefaultProperty(component);
    }

    public virtual PropertyDescriptorCollection GetProperties(Object component)
    {
      return GetProperties(component, null);
    }

    public virtual PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object component, Attribute[] attributes)
    {
      return GetProperties(component, attributes);
    }
  }
}
