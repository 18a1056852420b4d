// Stands in for Microsoft.Xaml.Interactions.Core.GoToStateAction of the XAML Behaviors SDK (not
// served by the package registry here): moves a control into the visual state StateName. The
// control is TargetObject when set, else the trigger's sender or the nearest control around it.
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Microsoft.Xaml.Interactions.Core
{
    public sealed class GoToStateAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty StateNameProperty = DependencyProperty.Register(
            "StateName", typeof(string), typeof(GoToStateAction), new PropertyMetadata(null));

        public static readonly DependencyProperty UseTransitionsProperty = DependencyProperty.Register(
            "UseTransitions", typeof(bool), typeof(GoToStateAction), new PropertyMetadata(true));

        public static readonly DependencyProperty TargetObjectProperty = DependencyProperty.Register(
            "TargetObject", typeof(FrameworkElement), typeof(GoToStateAction), new PropertyMetadata(null));

        public string StateName
        {
            get { return (string)GetValue(StateNameProperty); }
            set { SetValue(StateNameProperty, value); }
        }

        public bool UseTransitions
        {
            get { return (bool)GetValue(UseTransitionsProperty); }
            set { SetValue(UseTransitionsProperty, value); }
        }

        public FrameworkElement TargetObject
        {
            get { return (FrameworkElement)GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        /// <summary>
        /// Returns the result of VisualStateManager.GoToState, or false when there is no control.
        /// </summary>
        public object Execute(object sender, object parameter)
        {
            if (string.IsNullOrEmpty(StateName))
            {
                return false;
            }
            DependencyObject element = TargetObject ?? sender as DependencyObject;
            while (element != null && !(element is Control))
            {
                element = VisualTreeHelper.GetParent(element);
            }
            var control = element as Control;
            if (control == null)
            {
                return false;
            }
            return VisualStateManager.GoToState(control, StateName, UseTransitions);
        }
    }
}
