/*
 * Lists a component's events in a property grid as property descriptors, so they appear as
 * editable rows. It gets the events from TypeDescriptor and converts them through the
 * IEventBindingService found via the provider passed at construction. If the provider or that
 * service is missing, it shows an empty list and no default row. It opts out of extending other
 * objects.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace System.Windows.Forms.Design
{
  public class EventsTab : PropertyTab
  {
    private IServiceProvider serviceProvider;

    public override string HelpKeyword { get { return TabName; } }
    public override string TabName { get { return "Events"; } }

    /// <summary>
    /// Being private, it makes callers supply a provider, though null is still accepted and checked
    /// in each method.
    /// </summary>
    private EventsTab()
    {
    }

    public EventsTab(IServiceProvider serviceProvider)
    {
      this.serviceProvider = serviceProvider;
    }

    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object component, Attribute[] attributes)
    {
      IEventBindingService eventService = null;
      EventDescriptorCollection events = null;

      if (serviceProvider != null)
        eventService = (IEventBindingService)
          serviceProvider.GetService(typeof(IEventBindingService));

      // An empty collection, not null, lets the grid show a blank events tab.
      if (eventService == null)
        return new PropertyDescriptorCollection(null);

      // With attributes, only events carrying all of them are listed.
      if (attributes != null)
        events = TypeDescriptor.GetEvents(component, attributes);
      else
        events = TypeDescriptor.GetEvents(component);

      return eventService.GetEventProperties(events);
    }

    public override PropertyDescriptorCollection GetProperties(Object component, Attribute[] attributes)
    {
      // The context is passed as null, which the three-argument overload never reads.
      return GetProperties(null, component, attributes);
    }

    public override bool CanExtend(Object extendee)
    {
      return false;
    }

    public override PropertyDescriptor GetDefaultProperty(Object obj)
    {
      if (serviceProvider == null)
        return null;

      // The default event becomes the grid's default row, such as the event selected first.
      EventDescriptor defaultEvent = TypeDescriptor.GetDefaultEvent(obj);
      IEventBindingService eventService = (IEventBindingService)
        serviceProvider.GetService(typeof(IEventBindingService));
      if (defaultEvent != null && eventService != null)
        return eventService.GetEventProperty(defaultEvent);
      return null;
    }
  }
}
