using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// Attached int that is forwarded to Pivot's own slide-in animation group, so XAML can set it
    /// through a binding or style on any FrameworkElement.
    /// </summary>
    public class PivotBehavior
    {
        // When the enum group value changes, set it on the FrameworkElement.
        private static PropertyChangedCallback OnSlideInAnimationGroupChanged = (DependencyObject d, DependencyPropertyChangedEventArgs e) =>
        {
            var fe = d as FrameworkElement;
            if (fe != null && e.NewValue != e.OldValue)
            {
                // The stored int is cast straight to the enum; the default 0 never reaches this
                // callback because no change is raised for it.
                Pivot.SetSlideInAnimationGroup(fe, (PivotSlideInAnimationGroup)e.NewValue);
            }
        };

        // Using a DependencyProperty as the backing store for SlideInAnimationGroup.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SlideInAnimationGroupProperty =
            DependencyProperty.RegisterAttached("SlideInAnimationGroup", typeof(int), typeof(PivotBehavior), new PropertyMetadata(0, OnSlideInAnimationGroupChanged));

        public static int GetSlideInAnimationGroup(DependencyObject obj)
        {
            return (int)obj.GetValue(SlideInAnimationGroupProperty);
        }
        public static void SetSlideInAnimationGroup(DependencyObject obj, int value)
        {
            obj.SetValue(SlideInAnimationGroupProperty, value);
        }

    }
}
