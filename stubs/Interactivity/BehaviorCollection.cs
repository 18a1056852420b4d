// Stands in for Microsoft.Xaml.Interactivity.BehaviorCollection of the XAML Behaviors SDK (not served
// by the package registry here): the behaviours of one element (Interaction.Behaviors). While the
// collection is attached, each behaviour added is attached to the element and each one removed is
// detached.
using System;
using System.Collections.Generic;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public sealed class BehaviorCollection : DependencyObjectCollection
    {
        // The behaviours as last seen, so that a removal or a reset can detach the ones that left.
        private readonly List<IBehavior> attached_ = new List<IBehavior>();

        public BehaviorCollection()
        {
            VectorChanged += OnVectorChanged;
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
                throw new InvalidOperationException("BehaviorCollection is already attached to another object.");
            }
            AssociatedObject = associatedObject;
            foreach (var item in this)
            {
                var behavior = AsBehavior(item);
                behavior.Attach(associatedObject);
                attached_.Add(behavior);
            }
        }

        public void Detach()
        {
            foreach (var behavior in attached_)
            {
                behavior.Detach();
            }
            attached_.Clear();
            AssociatedObject = null;
        }

        private void OnVectorChanged(IObservableVector<DependencyObject> sender, IVectorChangedEventArgs e)
        {
            if (AssociatedObject == null)
            {
                return;
            }
            if (e.CollectionChange == CollectionChange.ItemInserted)
            {
                var behavior = AsBehavior(this[(int)e.Index]);
                behavior.Attach(AssociatedObject);
                attached_.Insert((int)e.Index, behavior);
                return;
            }
            if (e.CollectionChange == CollectionChange.ItemRemoved)
            {
                attached_[(int)e.Index].Detach();
                attached_.RemoveAt((int)e.Index);
                return;
            }
            // A replaced item or a reset: detach what was there and attach what is there now.
            foreach (var behavior in attached_)
            {
                behavior.Detach();
            }
            attached_.Clear();
            foreach (var item in this)
            {
                var behavior = AsBehavior(item);
                behavior.Attach(AssociatedObject);
                attached_.Add(behavior);
            }
        }

        private static IBehavior AsBehavior(DependencyObject item)
        {
            var behavior = item as IBehavior;
            if (behavior == null)
            {
                throw new InvalidOperationException("Only IBehavior objects can be added to a BehaviorCollection.");
            }
            return behavior;
        }
    }
}
