/*
 * Gives triggers the attach and detach contract of IBehavior: Attach checks the element against a
 * type chosen by the subclass, stores it, then calls OnAttached; Detach calls OnDetaching and
 * clears it. Markup children land in Actions through the ContentProperty attribute.
 */
using System;
using System.Reflection;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace prilalix.Common
{
    /// <summary>
    /// Base of the project's triggers: like Behavior, plus the Actions that markup places inside
    /// the trigger element.
    /// </summary>
    [ContentProperty(Name = "Actions")]
    public abstract class TriggerBase : DependencyObject, IBehavior
    {
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.Register("Actions", typeof(ActionCollection), typeof(TriggerBase), new PropertyMetadata(null));

        private readonly Type _associatedObjectTypeConstraint;

        /// <summary>
        /// Subclasses name the element type they accept, for example typeof(FrameworkElement);
        /// Attach rejects anything not assignable to it.
        /// </summary>
        protected TriggerBase(Type associatedObjectTypeConstraint)
        {
            _associatedObjectTypeConstraint = associatedObjectTypeConstraint;
        }

        /// <summary>
        /// Created on first read, so each trigger has its own collection.
        /// </summary>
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

        public DependencyObject AssociatedObject { get; private set; }

        protected virtual Type AssociatedObjectTypeConstraint
        {
            get { return _associatedObjectTypeConstraint; }
        }

        public void Attach(DependencyObject associatedObject)
        {
            // Re-attaching to the same element is a no-op, as is Attach(null) while unattached.
            if (associatedObject == this.AssociatedObject)
            {
                return;
            }
            // Attaching to a second element throws until Detach has been called.
            if (this.AssociatedObject != null)
            {
                throw new InvalidOperationException(GetType().Name + " is already attached to another element.");
            }
            // With a FrameworkElement constraint, a Button passes, while a SolidColorBrush, a
            // DependencyObject but not a FrameworkElement, throws.
            if (associatedObject != null
                && !AssociatedObjectTypeConstraint.GetTypeInfo().IsAssignableFrom(associatedObject.GetType().GetTypeInfo()))
            {
                throw new InvalidOperationException(GetType().Name + " can only be attached to a " + AssociatedObjectTypeConstraint.Name + ".");
            }

            this.AssociatedObject = associatedObject;
            // OnAttached runs after the assignment, so overrides can already use AssociatedObject.
            OnAttached();
        }

        public void Detach()
        {
            // OnDetaching runs before AssociatedObject is cleared, so overrides can still unhook
            // from the element; on an unattached trigger it still runs, with AssociatedObject
            // null.
            OnDetaching();
            this.AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
