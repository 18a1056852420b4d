/*
 * Holds the texts for a call presentation prompt and shows them as a splash.
 * PrilalixCallPresentationData splits a formatted string around its "%s" tag and stores the valid
 * time span in the middle slot of a three-entry tips array, so a view can show tip 0, then the
 * time span, then tip 2. PrilalixCallPresentationPrompt loads a StackPanel from an application
 * DataTemplate, binds it to the data and passes it with a priority to WaitingSplash. The
 * template's ReceiveButton closes the splash.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Input;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Resources;

namespace prilalix.View
{
    internal class PrilalixCallPresentationData
    {
        private string _formattedText;
        private string _validTimeSpan;
        /// <summary>
        /// FormattedText splits on this marker. With more than one tag, any text after the second
        /// tag is dropped.
        /// </summary>
        private string FormatTag = "%s";

        public string Amount { get; set; }

        public string FormattedText
        {
            get
            {
                return this._formattedText;
            }
            set
            {
                // Null, empty or unchanged values are ignored, so an empty value does not clear
                // the tips. If the value has no tag, only tip 0 is replaced and tip 2 keeps its
                // earlier value.
                if (!string.IsNullOrEmpty(value) && value != this._formattedText)
                {
                    this._formattedText = value;
                    // Text before the first "%s" becomes tip 0 and text after it becomes tip 2.
                    // An empty side is kept, so "%s days" leaves " days" in tip 2.
                    string[] strArray = value.Split(new string[1]
          {
            this.FormatTag
          }, StringSplitOptions.None);
                    this.PresentationTips[0] = strArray[0];
                    if (strArray.Length > 1)
                        this.PresentationTips[2] = strArray[1];
                }
            }
        }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string[] PresentationTips { get; private set; }

        public string ValidTimeSpan
        {
            get
            {
                return this._validTimeSpan;
            }
            set
            {
                if (!string.IsNullOrEmpty(value) && this._validTimeSpan != value)
                {
                    this.PresentationTips[1] = value;
                    this._validTimeSpan = value;
                }
            }
        }

        public ICommand ReceiveCommand { get; set; }

        public PrilalixCallPresentationData()
        {
            this.Title = AppResources.Current["YxCallPresentation.Text"];
            this.Subtitle = AppResources.Current["YxCallPresentation.Text"];
            // All three slots must exist before FormattedText or ValidTimeSpan is set, because
            // both setters write by index.
            this.PresentationTips = new string[3];
        }

        public PrilalixCallPresentationData(string amount)
          : this()
        {
            this.Amount = amount;
        }
    }

    internal class PrilalixCallPresentationPrompt
    {
        public static void Show(PrilalixCallPresentationData data, int priority = 0)
        {
            DataTemplate template = Application.Current.Resources["PrilalixCallPresentationPromptDatatemplate"] as DataTemplate;
            // LoadContent builds a fresh tree on each call, so each prompt gets its own button and
            // handler.
            StackPanel target = template.LoadContent() as StackPanel;
            target.DataContext = data;
            Button receiveButton = target.FindName("ReceiveButton") as Button;
            receiveButton.Click += (object s, RoutedEventArgs args) =>
            {
                WaitingSplash.Close();
            };
            WaitingSplash.Show(target, priority);
        }
    }
}
