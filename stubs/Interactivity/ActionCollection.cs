// Stands in for Microsoft.Xaml.Interactivity.ActionCollection of the XAML Behaviors SDK (not served by
// the package registry here): the actions a trigger behaviour runs, in order. Only IAction objects
// may be added.
using System;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public sealed class ActionCollection : DependencyObjectCollection
    {
        public ActionCollection()
        {
            VectorChanged += OnVectorChanged;
        }

        private void OnVectorChanged(IObservableVector<DependencyObject> sender, IVectorChangedEventArgs e)
        {
            if (e.CollectionChange == CollectionChange.ItemInserted || e.CollectionChange == CollectionChange.ItemChanged)
            {
                if (!(this[(int)e.Index] is IAction))
                {
                    throw new InvalidOperationException("Only IAction objects can be added to an ActionCollection.");
                }
            }
        }
    }
}
