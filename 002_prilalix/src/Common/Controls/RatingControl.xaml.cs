/*
 * A user control that turns its integer Rating into a list of star image paths. Whenever Rating
 * changes, the property callback clears RatingImages and refills it with one path per star,
 * numbered from 1 up to the rating. Because RatingImages is observable, anything bound to it sees
 * the new set. RatingIcon is stored as a plain string property with no change callback.
 */
namespace prilalix.Common.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Interop;

    public sealed partial class RatingControl : UserControl
    {
        public RatingControl()
        {
            this.InitializeComponent();
            // The collection must exist before Rating can change, because the change callback
            // clears it without a null check.
            this.RatingImages = new ObservableCollection<string>();
        }
        public int Rating
        {
            get { return (int)GetValue(RatingProperty); }
            set { SetValue(RatingProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Rating.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RatingProperty =
            DependencyProperty.Register("Rating", typeof(int), typeof(RatingControl), new PropertyMetadata(0, new PropertyChangedCallback(OnRatingChanged)));

        static void OnRatingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as RatingControl;
            // The new value is parsed from its text. A rating of 3 adds ListStar1, ListStar2 and
            // ListStar3 paths; a rating of zero or less leaves the list empty.
            var rating = int.Parse((e.NewValue).ToString());
            control.RatingImages.Clear();
            for (int i = 0; i < rating; i++)
            {
                var defaultImage = control.GetDefaultRatingIcon(i+1);
                control.RatingImages.Add(defaultImage);
            }
        }

        private string GetDefaultRatingIcon(int rating)
        {
            return String.Format("/Assets/RatingIcons/ListStar{0}.png", rating);
        }

        public string RatingIcon
        {
            get { return GetValue(RatingIconProperty) as string; }
            set { SetValue(RatingIconProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RatingIcon.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RatingIconProperty =
            DependencyProperty.Register("RatingIcon", typeof(string), typeof(RatingControl), null);

        public ObservableCollection<string> RatingImages { get; private set; }
    }
}
