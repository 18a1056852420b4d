// Stands in for Microsoft.Xaml.Interactivity.IBehavior of the XAML Behaviors SDK (not served by the
// package registry here): an object that attaches to one element (AssociatedObject) and adds
// behaviour to it until it is detached.
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public interface IBehavior
    {
        DependencyObject AssociatedObject { get; }

        void Attach(DependencyObject associatedObject);

        void Detach();
    }
}
