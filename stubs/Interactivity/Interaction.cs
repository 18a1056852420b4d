// Stands in for Microsoft.Xaml.Interactivity.Interaction of the XAML Behaviors SDK (not served by
// the package registry here): the Behaviors attached property, whose collection is attached to the
// element that holds it, and ExecuteActions, which trigger behaviours call to run their actions.
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null, OnBehaviorsChanged));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }

        public static void SetBehaviors(DependencyObject obj, BehaviorCollection value)
        {
            obj.SetValue(BehaviorsProperty, value);
        }

        /// <summary>
        /// Runs each action with the sender and parameter given and returns their results in order.
        /// </summary>
        public static IEnumerable<object> ExecuteActions(object sender, ActionCollection actions, object parameter)
        {
            var results = new List<object>();
            if (actions == null)
            {
                return results;
            }
            foreach (var item in actions)
            {
                var action = item as IAction;
                if (action != null)
                {
                    results.Add(action.Execute(sender, parameter));
                }
            }
            return results;
        }

        private static void OnBehaviorsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var old_behaviors = e.OldValue as BehaviorCollection;
            if (old_behaviors != null)
            {
                old_behaviors.Detach();
            }
            var new_behaviors = e.NewValue as BehaviorCollection;
            if (new_behaviors != null)
            {
                new_behaviors.Attach(d);
            }
        }
    }
}
