// Stands in for Microsoft.Xaml.Interactions.Core.EventTriggerBehavior of the XAML Behaviors SDK (not
// served by the package registry here): subscribes, by reflection, to the event named EventName of
// SourceObject (or of the element it is attached to) and runs its Actions each time the event fires,
// with the event's arguments as the parameter.
using System;
using System.Reflection;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace Microsoft.Xaml.Interactions.Core
{
    [ContentProperty(Name = "Actions")]
    public sealed class EventTriggerBehavior : DependencyObject, IBehavior
    {
        public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register(
            "Actions", typeof(ActionCollection), typeof(EventTriggerBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
            "EventName", typeof(string), typeof(EventTriggerBehavior), new PropertyMetadata("Loaded", OnSubscriptionChanged));

        public static readonly DependencyProperty SourceObjectProperty = DependencyProperty.Register(
            "SourceObject", typeof(object), typeof(EventTriggerBehavior), new PropertyMetadata(null, OnSubscriptionChanged));

        private static readonly MethodInfo OnEventMethod =
            typeof(EventTriggerBehavior).GetMethod("OnEvent", BindingFlags.NonPublic | BindingFlags.Instance);

        private object source_;
        private EventInfo event_;
        private Delegate handler_;

        public ActionCollection Actions
        {
            get
            {
                var actions = (ActionCollection)GetValue(ActionsProperty);
                if (actions == null)
                {
                    actions = new ActionCollection();
                    SetValue(ActionsProperty, actions);
                }
                return actions;
            }
        }

        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        public object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            if (associatedObject == AssociatedObject)
            {
                return;
            }
            if (AssociatedObject != null)
            {
                throw new InvalidOperationException("EventTriggerBehavior is already attached to another object.");
            }
            AssociatedObject = associatedObject;
            Subscribe();
        }

        public void Detach()
        {
            Unsubscribe();
            AssociatedObject = null;
        }

        private static void OnSubscriptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behavior = (EventTriggerBehavior)d;
            if (behavior.AssociatedObject != null)
            {
                behavior.Unsubscribe();
                behavior.Subscribe();
            }
        }

        private void Subscribe()
        {
            var source = SourceObject ?? AssociatedObject;
            var name = EventName;
            if (source == null || string.IsNullOrEmpty(name))
            {
                return;
            }
            // Loaded is looked up by reflection like any other event, so it is subscribed even on
            // an element that has already loaded. The SDK treats Loaded apart and subscribes only
            // when the element has not loaded yet.
            var info = source.GetType().GetEvent(name);
            if (info == null)
            {
                throw new ArgumentException(string.Format("{0} has no event named {1}.", source.GetType().Name, name));
            }
            // Every handler type of the UI events has a reference-type sender and argument, so one
            // method taking two objects can stand behind any of them.
            var handler = Delegate.CreateDelegate(info.EventHandlerType, this, OnEventMethod);
            info.AddEventHandler(source, handler);
            source_ = source;
            event_ = info;
            handler_ = handler;
        }

        private void Unsubscribe()
        {
            if (event_ != null)
            {
                event_.RemoveEventHandler(source_, handler_);
            }
            source_ = null;
            event_ = null;
            handler_ = null;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            // The actions get AssociatedObject as sender even when SourceObject is set, while the
            // SDK passes the source object whose event fired.
            Interaction.ExecuteActions(AssociatedObject, Actions, eventArgs);
        }
    }
}
