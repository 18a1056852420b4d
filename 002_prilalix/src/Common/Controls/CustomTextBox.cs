/*
 * Extends TextBox with an optional "count/max" length indicator and pushes every text change
 * straight to the bound source. OnApplyTemplate looks up the indicator presenter in the template
 * and applies the first visual state. Each TextChanged then refreshes the indicator text and state
 * before updating the Text binding's source. The indicator is shown only while
 * LengthIndicatorVisible is true and the text is no longer than MaxLength.
 */
using System.Globalization;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{    
    [TemplateVisualState(Name = LengthIndicatorHiddenState, GroupName = LengthIndicatorStates)]
    [TemplateVisualState(Name = LengthIndicatorVisibleState, GroupName = LengthIndicatorStates)]
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// Registered with no metadata or change callback, so changing it does not refresh the
        /// indicator until the next text change or template application.
        /// </summary>
        public static readonly DependencyProperty LengthIndicatorVisibleProperty
            = DependencyProperty.Register("LengthIndicatorVisible", typeof(bool), typeof(CustomTextBox), null);

        // Name of the length indicator element.
        private const string LengthIndicatorName = "LengthIndicatorContentPresenter";

        // TextBox VisualStates.
        private const string LengthIndicatorStates = "LengthIndicatorStates";
        private const string LengthIndicatorVisibleState = "LengthIndicatorVisible";
        private const string LengthIndicatorHiddenState = "LengthIndicatorHidden";

        // Reference to the length indicator in the template.
        private ContentPresenter _lengthIndicator;

        public CustomTextBox()
        {
            this.DefaultStyleKey = typeof(CustomTextBox);
            TextChanged += CustomTextBox_TextChanged;
        }

        private void UpdateLengthIndicatorVisibility()
        {
            // Runs before the template exists, when the presenter is still null; OnApplyTemplate
            // calls this again once the presenter has been found.
            if (_lengthIndicator == null) return;

            // Stays hidden unless the flag is on and the length fits: with MaxLength 10, twelve
            // characters still set the content to "12/10" but pick the hidden state.
            bool hidden = true;
            if (LengthIndicatorVisible)
            {
                _lengthIndicator.Content = string.Format(
                    CultureInfo.InvariantCulture, "{0}/{1}", Text.Length, MaxLength);

                if (Text.Length <= MaxLength)
                {
                    hidden = false;
                }
            }

            // Passing false for transitions makes the indicator switch state at once, with no
            // animation.
            VisualStateManager.GoToState(this, hidden ? LengthIndicatorHiddenState : LengthIndicatorVisibleState, false);
        }

        protected override void OnApplyTemplate()
        {
            // The as-cast yields null if the template lacks this element, and the indicator logic
            // then does nothing.
            _lengthIndicator = GetTemplateChild(LengthIndicatorName) as ContentPresenter;

            UpdateLengthIndicatorVisibility();

            base.OnApplyTemplate();
        }

        void CustomTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateLengthIndicatorVisibility();
            // Updates the source on every keystroke rather than waiting for the binding's own
            // update trigger.
            var binding = GetBindingExpression(TextBox.TextProperty);
            if (binding != null) binding.UpdateSource();
        }

        public bool LengthIndicatorVisible
        {
            get { return (bool)GetValue(LengthIndicatorVisibleProperty); }
            set { SetValue(LengthIndicatorVisibleProperty, value); }
        }
    }
}
