// Stands in for Microsoft.Xaml.Interactions.Core.NavigateToPageAction of the XAML Behaviors SDK (not
// served by the package registry here): navigates to the page whose full type name is TargetPage,
// with Parameter, in the frame of the page around the trigger's sender, else in the window's frame.
using System;
using System.Linq;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Microsoft.Xaml.Interactions.Core
{
    public sealed class NavigateToPageAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty TargetPageProperty = DependencyProperty.Register(
            "TargetPage", typeof(string), typeof(NavigateToPageAction), new PropertyMetadata(null));

        public static readonly DependencyProperty ParameterProperty = DependencyProperty.Register(
            "Parameter", typeof(object), typeof(NavigateToPageAction), new PropertyMetadata(null));

        public string TargetPage
        {
            get { return (string)GetValue(TargetPageProperty); }
            set { SetValue(TargetPageProperty, value); }
        }

        public object Parameter
        {
            get { return GetValue(ParameterProperty); }
            set { SetValue(ParameterProperty, value); }
        }

        /// <summary>
        /// Returns the result of Frame.Navigate, or false when the page type or a frame is missing.
        /// </summary>
        public object Execute(object sender, object parameter)
        {
            if (string.IsNullOrEmpty(TargetPage))
            {
                return false;
            }
            var page_type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(TargetPage, false))
                .FirstOrDefault(t => t != null);
            if (page_type == null)
            {
                return false;
            }
            var frame = FindFrame(sender as DependencyObject);
            if (frame == null)
            {
                return false;
            }
            return frame.Navigate(page_type, Parameter);
        }

        private static Frame FindFrame(DependencyObject element)
        {
            while (element != null)
            {
                var page = element as Page;
                if (page != null && page.Frame != null)
                {
                    return page.Frame;
                }
                element = VisualTreeHelper.GetParent(element);
            }
            return Window.Current == null ? null : Window.Current.Content as Frame;
        }
    }
}
