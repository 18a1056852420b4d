using System;
using System.Reflection;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;

namespace prilalix.Common
{
    /// <summary>
    /// Base of the project's behaviors: a DependencyObject (so subclasses keep dependency
    /// properties) that attaches to one element of the type given to its constructor and calls
    /// OnAttached and OnDetaching around that.
    /// </summary>
    public abstract class Behavior : DependencyObject, IBehavior
    {
        private readonly Type _associatedType;

        protected Behavior(Type associatedType)
        {
            _associatedType = associatedType;
        }

        public DependencyObject AssociatedObject { get; private set; }

        /// <summary>
        /// Attaching again to the same element does nothing; attaching to a second element, or to
        /// one that is not of the behavior's type, throws.
        /// </summary>
        public void Attach(DependencyObject associatedObject)
        {
            if (associatedObject == this.AssociatedObject)
            {
                return;
            }
            if (this.AssociatedObject != null)
            {
                throw new InvalidOperationException(GetType().Name + " is already attached to another element.");
            }
            if (associatedObject != null
                && !_associatedType.GetTypeInfo().IsAssignableFrom(associatedObject.GetType().GetTypeInfo()))
            {
                throw new InvalidOperationException(GetType().Name + " can only be attached to a " + _associatedType.Name + ".");
            }

            this.AssociatedObject = associatedObject;
            OnAttached();
        }

        public void Detach()
        {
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
