// Stands in for Microsoft.Xaml.Interactivity.IAction of the XAML Behaviors SDK (not served by the
// package registry here): what a trigger behaviour runs when it fires.
namespace Microsoft.Xaml.Interactivity
{
    public interface IAction
    {
        object Execute(object sender, object parameter);
    }
}
