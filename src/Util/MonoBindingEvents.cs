using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// Mono only: Mono's simple Binding (control.DataBindings.Add(new Binding(..., source, "Name")))
    /// does not listen to INotifyPropertyChanged as .NET's does; it only hooks an EventHandler event
    /// named "NameChanged" on the source, so bound controls kept their first value. This gives each
    /// registered type such an event for every property, raised when PropertyChanged names it (on the
    /// raising thread, as .NET's Binding does). Mono also never unhooks a binding, so one no longer in
    /// its control's DataBindings, or of a disposed control, is dropped here. Nothing is registered on .NET.
    /// </summary>
    public static class MonoBindingEvents
    {
        public static void Register(params Type[] types)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            foreach (Type type in types)
                TypeDescriptor.AddProvider(new Provider(TypeDescriptor.GetProvider(type)), type);
        }

        private class Provider : TypeDescriptionProvider
        {
            public Provider(TypeDescriptionProvider parent) : base(parent)
            {
            }

            // Only per object, as Binding asks: the framework's own per-type lookup of a
            // "NameChanged" event must not find these (it would call back into itself).
            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                ICustomTypeDescriptor descriptor = base.GetTypeDescriptor(objectType, instance);
                return instance == null ? descriptor : new Descriptor(descriptor);
            }
        }

        private class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent)
            {
            }

            public override EventDescriptorCollection GetEvents(Attribute[] attributes)
            {
                EventDescriptorCollection events = new EventDescriptorCollection(null);
                foreach (EventDescriptor e in base.GetEvents(attributes))
                    events.Add(e);
                foreach (PropertyDescriptor property in this.GetProperties())
                    events.Add(new ChangedEvent(property));
                return events;
            }

            public override EventDescriptorCollection GetEvents()
            {
                return this.GetEvents(null);
            }
        }

        private class ChangedEvent : EventDescriptor
        {
            private readonly PropertyDescriptor property;

            public ChangedEvent(PropertyDescriptor property) : base(property.Name + "Changed", null)
            {
                this.property = property;
            }

            public override Type ComponentType { get { return this.property.ComponentType; } }
            public override Type EventType { get { return typeof(EventHandler); } }
            public override bool IsMulticast { get { return true; } }

            // The property descriptor raises ValueChanged from INotifyPropertyChanged for its name.
            public override void AddEventHandler(object component, Delegate value)
            {
                Binding binding = value.Target as Binding;
                EventHandler handler = null;
                handler = (sender, e) =>
                {
                    Control control = binding == null ? null : binding.BindableComponent as Control;
                    if (binding != null && (control == null || control.IsDisposed || control.DataBindings[binding.PropertyName] != binding))
                        this.property.RemoveValueChanged(component, handler);
                    else
                        ((EventHandler)value)(sender, e);
                };
                this.property.AddValueChanged(component, handler);
            }

            // Mono's Binding never removes its handler.
            public override void RemoveEventHandler(object component, Delegate value)
            {
            }
        }
    }
}
