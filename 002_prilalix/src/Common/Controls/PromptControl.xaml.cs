/*
 * Small control showing one line of prompt text; SlidePrompt creates it, sets the text and slides
 * it in and out.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace prilalix.Common.Controls
{
    public partial class PromptControl : UserControl
    {
        public PromptControl()
        {
            this.InitializeComponent();
            // Starts as a zero translation, so the control sits in place until something moves it.
            this.RenderTransform = new TranslateTransform();
        }

        public void SetText(string text)
        {
            this.PromptTextBlock.Text = text;
        }
    }
}
