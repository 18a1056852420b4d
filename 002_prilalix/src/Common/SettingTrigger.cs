/*
 * Lets a SettingItemControl report switch changes through a bindable callback. TriggerBase<T>
 * adapts the non-generic TriggerBase to one associated type by passing typeof(T) to its
 * constructor and casting AssociatedObject. SettingTrigger subscribes to the item's switch when
 * attached and unsubscribes when detaching. On each toggle it invokes SettingChanged with the item
 * and its current switch state.
 */
using System;
using Windows.UI.Xaml;
using prilalix.Common.Controls;

namespace prilalix.Common
{
    public abstract class TriggerBase<T> : TriggerBase where T : DependencyObject
    {
        protected new T AssociatedObject
        {
            get
            {
                // The cast throws if the associated object is not a T.
                return (T)base.AssociatedObject;
            }
        }

        /// <summary>
        /// Sealed so derived triggers keep the type constraint that was given to the base
        /// constructor.
        /// </summary>
        protected sealed override Type AssociatedObjectTypeConstraint
        {
            get
            {
                return base.AssociatedObjectTypeConstraint;
            }
        }

        protected TriggerBase() : base(typeof(T)) { }
    }
}

namespace prilalix.Common.Controls
{
    public class SettingTrigger : TriggerBase<SettingItemControl>
    {
        public static readonly DependencyProperty SettingChangedProperty =
            DependencyProperty.Register("SettingChanged", typeof(EventHandler<bool>), typeof(SettingTrigger), new PropertyMetadata(null));

        /// <summary>
        /// Held as a dependency property so the callback can be supplied by binding; it is read at
        /// each toggle, so a later change takes effect on the next switch change.
        /// </summary>
        public EventHandler<bool> SettingChanged
        {
            get { return (EventHandler<bool>)GetValue(SettingChangedProperty); }
            set { SetValue(SettingChangedProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            if (AssociatedObject != null)
            {
                AssociatedObject.AttachToggledEventHandler(OnSwitchToggled);
            }
        }

        private void OnSwitchToggled(object sender, RoutedEventArgs e)
        {
            if (SettingChanged != null && AssociatedObject != null)
            {
                // The item is passed as sender, and the switch's IsOn state, read at the moment of
                // the toggle, is passed as the value.
                SettingChanged(AssociatedObject, AssociatedObject.IsSwitchOn());
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            if (AssociatedObject != null)
            {
                // Removing the same method detaches the handler added in OnAttached, because
                // delegates to the same method on the same instance compare equal.
                AssociatedObject.DetachToggledEventHandler(OnSwitchToggled);
            }
        }
    }
}
