/*
 * Provides an attached IsFocused flag that gives a Control keyboard focus programmatically when
 * the flag turns true, for example from a view-model binding.
 */
namespace prilalix.Common
{
    using Microsoft.Xaml.Interactivity;
    using Windows.ApplicationModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Markup;

    public class ControlFocusBehavior : Behavior<Control>
    {
        public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.RegisterAttached(
            "IsFocused", typeof(bool), typeof(ControlFocusBehavior),
            new PropertyMetadata(false, (s, e) =>
            {
                var control = s as Control;
                // Only a change to true focuses. Setting false does nothing, and setting true
                // while already true raises no change, so the value must return to false before it
                // can focus again.
                if (control != null && e.NewValue is bool && (bool)e.NewValue)
                {
                    control.Focus(Windows.UI.Xaml.FocusState.Programmatic);
                }
            }));

        public static bool GetIsFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusedProperty, value);
        }
    }
}
