/*
 * A templated button that shows an area code and a country name and lets the user change them
 * through a popup selector. When the template is applied, empty values fall back to resource
 * strings, and zero-width placeholders get SpaceWidth. The first click creates one CountrySelector
 * and later clicks reuse it. The selector's callback writes the chosen item's area code, with a
 * plus sign in front, and its Chinese name back into the dependency properties that the template
 * displays.
 */
using prilalix.Resources;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public class CountrySelectButton: Button
    {
        private const string AreaCodeControlName = "AreaCodeContent";
        private const string CountryNameControlName = "CountryNameContent";

        /// <summary>
        /// These properties are registered with null metadata, so there is no change callback; the
        /// template reads them through bindings.
        /// </summary>
        public static DependencyProperty AreaCodeProperty = DependencyProperty.Register("AreaCode", typeof(string), typeof(CountrySelectButton), null);
        public static DependencyProperty CountryNameProperty = DependencyProperty.Register("CountryName", typeof(string), typeof(CountrySelectButton), null);
        public static DependencyProperty AreaCodeSpaceProperty = DependencyProperty.Register("AreaCodeSpace", typeof(double), typeof(CountrySelectButton), null);

        public string AreaCode
        {
            get { return GetValue(AreaCodeProperty) as string; }
            set { SetValue(AreaCodeProperty, value); }
        }

        public string CountryName
        {
            get { return GetValue(CountryNameProperty) as string; }
            set { SetValue(CountryNameProperty, value); }
        }

        public double AreaCodeSpace
        {
            get { return (double)GetValue(AreaCodeSpaceProperty); }
            set { SetValue(AreaCodeSpaceProperty, value); }
        }

        public CountrySelectButton()
        {
            this.DefaultStyleKey = typeof(CountrySelectButton);
            this.Click += CountrySelectButton_Click;
        }

        private ContentControl _areaCodeContent;
        private ContentControl _countryNameContent;
        private readonly double SpaceWidth;

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _areaCodeContent = GetTemplateChild(AreaCodeControlName) as ContentControl;
            _countryNameContent = GetTemplateChild(CountryNameControlName) as ContentControl;

            // Each placeholder is changed only when its width is exactly zero, so a width set by
            // the template is kept.
            var placeholder = GetTemplateChild("PlaceholderLeft") as ContentControl;
            if (placeholder.Width == 0) { placeholder.Width = SpaceWidth; }

            placeholder = GetTemplateChild("PlaceholderRight") as ContentControl;
            if (placeholder.Width == 0) { placeholder.Width = SpaceWidth; }

            // This runs after the template is applied, so values already set in XAML or code are
            // kept; only null or empty values are replaced.
            if (string.IsNullOrEmpty(AreaCode))
                AreaCode = prilalix.Resources.AppResources.Current["ChinaAreaCode"];
            if (string.IsNullOrEmpty(CountryName))
                CountryName = prilalix.Resources.AppResources.Current["ChinaCountryName"];
        }

        private void CountrySelectButton_Click(object sender, RoutedEventArgs e)
        {
            // The selector is built and subscribed once, so repeated clicks don't stack handlers,
            // while every click still calls Show.
            if (_selector == null)
            {
                _selector = new CountrySelector();
                _selector.OnCountrySelected += OnCountrySelecetdFinished;
            }
            _selector.Show();
        }

        /// <summary>
        /// A null selection leaves both properties unchanged; an item with area code 44 makes
        /// AreaCode "+44".
        /// </summary>
        private void OnCountrySelecetdFinished(object sender, CountrySelectedEventArgs args)
        {
            if (args.SelectedItem != null)
            {
                AreaCode = string.Format("+{0}", args.SelectedItem.AreaCode);
                CountryName = args.SelectedItem.ChineseName;
            }
        }

        private CountrySelector _selector = null;
    }
}
