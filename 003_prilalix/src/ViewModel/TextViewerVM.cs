/*
 * Page view model that shows one piece of text, taken from the navigation parameter when the page
 * is navigated to.
 */
using prilalix.Common;
using prilalix.Data;
using prilalix.Resources;

using Windows.UI.Xaml.Navigation;

namespace prilalix.ViewModel
{
    public class TextViewerVM : BaseViewModel
    {
        public TextViewerVM()
            : base(true)
        { 
        }

        private string display_text_;
        public string DisplayText
        {
            get { return this.display_text_; }
            set
            {
                // Assigning the same string again raises no change notification.
                if (this.display_text_ == value)
                {
                    return;
                }
                this.display_text_ = value;
                base.RaisePropertyChanged("DisplayText");
            }
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // A parameter that isn't a string results in null display text.
            this.DisplayText = e.Parameter as string;
        }
    }
}
