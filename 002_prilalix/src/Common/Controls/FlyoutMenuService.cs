/*
 * Attached property that opens a flyout on press-and-hold. Setting MenuFlyout on an element copies
 * the flyout into the element's FlyoutBase.AttachedFlyout and subscribes to its Holding event. The
 * Holding handler then opens that attached flyout.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;

namespace prilalix.Common.Controls
{
    public static class FlyoutMenuService
    {
        // Attached property MenuFlyout which stores the flyout to display for an element  
        public static readonly DependencyProperty MenuFlyoutProperty = DependencyProperty.RegisterAttached("MenuFlyout", typeof(FlyoutBase), typeof(FlyoutMenuService), new PropertyMetadata(null, OnFlyoutChanged));

        // Accessor for the attached property. This is called by the property system.  
        public static FlyoutBase GetMenuFlyout(DependencyObject element)
        {
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            return (FlyoutBase)element.GetValue(MenuFlyoutProperty);
        }

        // Mutator for the attached property. This is (generally) called by user code.  
        public static void SetMenuFlyout(DependencyObject element, MenuFlyout value)
        {
            if (element == null)
            {
                throw new System.ArgumentNullException("element");
            }
            element.SetValue(MenuFlyoutProperty, value);
        }

        /// <summary>
        /// Elements that are not FrameworkElements are ignored. The Holding handler is always
        /// removed first, so assigning a second flyout still leaves one handler. Setting null
        /// clears AttachedFlyout and leaves no handler.
        /// </summary>
        private static void OnFlyoutChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = o as FrameworkElement;
            if (element != null)
            {
                // unsubscribe if required  
                element.Holding -= OnElementHolding;
                FlyoutBase oldFlyout = e.OldValue as FlyoutBase;
                if (oldFlyout != null)
                {
                    element.SetValue(FlyoutBase.AttachedFlyoutProperty, null);
                }
                // subscribe if required
                FlyoutBase newFlyout = e.NewValue as FlyoutBase;
                if (newFlyout != null)
                {
                    element.SetValue(FlyoutBase.AttachedFlyoutProperty, newFlyout);
                    element.Holding += OnElementHolding;
                }
            }
        }

        private static void OnElementHolding(object sender, HoldingRoutedEventArgs args)
        {
            // Holding fires for Started, Completed and Canceled. Only Started opens the menu, so
            // it opens once per hold while the finger is still down.
            if (args.HoldingState != HoldingState.Started)
            {
                return;
            }

            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }

            // Opens the flyout that OnFlyoutChanged stored in AttachedFlyout.
            FlyoutBase.ShowAttachedFlyout(element);
        }
    }
}
