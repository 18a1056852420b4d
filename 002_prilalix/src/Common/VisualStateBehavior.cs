/*
 * Keeps a control in the visual state named by StateName: OnAttached and every StateName change
 * both call GoToState, which finds the control and asks VisualStateManager to move it with
 * transitions.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common
{
    /// <summary>
    /// Moves the element's control (the element itself, or the nearest control above it) to the
    /// visual state named by StateName, on attach and on every change of StateName.
    /// </summary>
    public class VisualStateBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty StateNameProperty =
            DependencyProperty.Register("StateName", typeof(string), typeof(VisualStateBehavior), new PropertyMetadata(null, OnStateNameChanged));

        public string StateName
        {
            get { return (string)GetValue(StateNameProperty); }
            set { SetValue(StateNameProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            GoToState();
        }

        private static void OnStateNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behavior = d as VisualStateBehavior;
            if (behavior != null)
            {
                // The callback can fire before attach, while AssociatedObject is still null;
                // GoToState then returns and OnAttached applies the name later.
                behavior.GoToState();
            }
        }

        private void GoToState()
        {
            if (this.AssociatedObject == null || string.IsNullOrEmpty(this.StateName))
            {
                return;
            }

            DependencyObject element = this.AssociatedObject;
            // For a TextBlock inside a Grid inside a UserControl, the walk passes the TextBlock
            // and Grid and stops at the UserControl; with no Control above, element ends null and
            // nothing happens.
            while (element != null && !(element is Control))
            {
                element = VisualTreeHelper.GetParent(element);
            }
            var control = element as Control;
            if (control != null)
            {
                VisualStateManager.GoToState(control, this.StateName, true);
            }
        }
    }
}
