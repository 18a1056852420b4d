using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;

namespace prilalix.Common
{
    /// <summary>
    /// Calls the public method MethodName on TargetObject (or, when that is not set, on the
    /// sender) each time the action runs; the call itself is the SDK CallMethodAction's.
    /// </summary>
    public class CallMethodAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty MethodNameProperty =
            DependencyProperty.Register("MethodName", typeof(string), typeof(CallMethodAction), new PropertyMetadata(null));

        public static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.Register("TargetObject", typeof(object), typeof(CallMethodAction), new PropertyMetadata(null));

        public string MethodName
        {
            get { return (string)GetValue(MethodNameProperty); }
            set { SetValue(MethodNameProperty, value); }
        }

        public object TargetObject
        {
            get { return GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        /// <summary>
        /// Runs as the Behaviors SDK's CallMethodAction does, with this action's method name and
        /// target: returns true when a method was called.
        /// </summary>
        public object Execute(object sender, object parameter)
        {
            var action = new Microsoft.Xaml.Interactions.Core.CallMethodAction();
            action.MethodName = this.MethodName;
            if (ReadLocalValue(TargetObjectProperty) != DependencyProperty.UnsetValue)
            {
                action.TargetObject = this.TargetObject;
            }
            return action.Execute(sender, parameter);
        }
    }
}
