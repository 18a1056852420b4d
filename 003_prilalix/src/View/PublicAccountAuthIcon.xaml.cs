/*
 * Shows an authentication badge and picks its colour from AuthValue. A string value shows the
 * badge only when it equals the yellow or green icon URL; any other value is shown only when its
 * text parses as the unsigned number 1001 or 1002. Yellow goes with the yellow URL or 1001, and
 * green with the green URL or 1002. A null value changes nothing, so the badge keeps its previous
 * state.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace prilalix.View
{
    public sealed partial class PublicAccountAuthIcon : UserControl
    {
        public PublicAccountAuthIcon()
        {
            this.InitializeComponent();
        }

        public object AuthValue
        {
            get { return GetValue(AuthValueProperty); }
            set { SetValue(AuthValueProperty, value); }
        }

        public static readonly DependencyProperty AuthValueProperty =
            DependencyProperty.Register("AuthValue", typeof(object), typeof(PublicAccountAuthIcon), new PropertyMetadata(null, OnAuthValueChanged));

        /// <summary>
        /// The null check also keeps SetVisibility from calling ToString on null. The fill is
        /// updated only when the badge ends up visible.
        /// </summary>
        private static void OnAuthValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null) return;
            var owner = d as PublicAccountAuthIcon;
            if (owner.SetVisibility(e.NewValue))
                owner.SetIconBackground(e.NewValue);
        }

        private bool SetVisibility(object value)
        {
            var visibility = Visibility.Collapsed;
            // A string is compared only with the URLs, so the text "1001" passed as a string
            // collapses the badge.
            if (value is string)
            {
                if (value.ToString() == prilalix.Data.PublicAccountAuthIconUrls.YellowIconUrl ||
                        value.ToString() == prilalix.Data.PublicAccountAuthIconUrls.GreenIconUrl)
                    visibility = Visibility.Visible;
            }
            else
            {
                uint type;
                if (uint.TryParse(value.ToString(), out type))
                {
                    if (type == 1002 || type == 1001)
                        visibility = Visibility.Visible;
                }
            }

            this.Visibility = visibility;
            return visibility == Visibility.Visible;
        }

        private void SetIconBackground(object value)
        {
            SolidColorBrush targetBrush = null;
            if (value is string)
            {
                string url = value as string;
                if (!string.IsNullOrEmpty(url))
                {
                    if (url == prilalix.Data.PublicAccountAuthIconUrls.YellowIconUrl)
                        targetBrush = this.Resources["YelloBrush"] as SolidColorBrush;
                    else if (url == prilalix.Data.PublicAccountAuthIconUrls.GreenIconUrl)
                        targetBrush = this.Resources["GreenBrush"] as SolidColorBrush;
                }
            }
            else
            {
                uint type;
                if (uint.TryParse(value.ToString(), out type))
                {
                    switch (type)
                    {
                        case 1002:
                            targetBrush = this.Resources["GreenBrush"] as SolidColorBrush;
                            break;
                        case 1001:
                            targetBrush = this.Resources["YelloBrush"] as SolidColorBrush;
                            break;
                        default:
                            break;
                    }
                }
            }
            // When no brush matches or the resource is missing, the previous fill is left
            // unchanged.
            if (targetBrush != null)
                this.IconBackgroundPath.Fill = targetBrush;
        }
    }
}
