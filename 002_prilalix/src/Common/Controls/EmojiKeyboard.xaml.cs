/*
 * Code-behind for an emoji and sticker keyboard. Setting EmojiKBType reloads data through the
 * EmojiKeyboardVM found in DataContext. Holding a sticker opens a single preview popup near the
 * touch point, kept within the window edges, and the popup closes when the hold ends or pointer
 * capture is lost. Clicking an item raises EmojiOutputHandler with the view model's current
 * sticker name and the clicked item, and stickers are also recorded as recent through
 * StickerService. Tapping Enter raises EmojiFunctionHandler, and tapping Shop navigates the root
 * frame to a page resolved by type name.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;



namespace prilalix.Common.Controls
{
    public sealed partial class EmojiKeyboard : UserControl
    {
        /// <summary>
        /// The default is None, so InitData runs only when a different type is assigned; call
        /// ChangeEmojiKBType directly to reload the current type.
        /// </summary>
        public static DependencyProperty EmojiKBTypeProperty = DependencyProperty.Register("EmojiKBType", typeof(EmojiKBType), typeof(EmojiKeyboard), new PropertyMetadata(EmojiKBType.None, OnEmojiKBTypeChanged));
        public event EventHandler<EmojiKBOutputArgs> EmojiOutputHandler;
        public event EventHandler<EmojiKBFunctionArgs> EmojiFunctionHandler;
        /// <summary>
        /// Holds at most one open preview; every path that closes it also sets the field to null,
        /// so the next hold starts from a clean state.
        /// </summary>
        private Popup PreviewPopup;

        private static void OnEmojiKBTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Values are compared as ints so that assigning the same type again does not reload
            // the data.
            if (d == null || !(d is EmojiKeyboard) || (int)e.OldValue == (int)e.NewValue)
            {
                return;
            }

            (d as EmojiKeyboard).ChangeEmojiKBType((EmojiKBType)e.NewValue);
        }

        /// <summary>
        /// Does nothing while DataContext is not an EmojiKeyboardVM, so a type set before the view
        /// model is attached loads no data at that moment.
        /// </summary>
        public void ChangeEmojiKBType(EmojiKBType type)
        {
            EmojiKeyboardVM vm = this.DataContext as EmojiKeyboardVM;
            if (vm != null)
            {
                vm.InitData(type);
            }
        }

        public EmojiKBType EmojiKBType
        {
            get
            {
                return (EmojiKBType)GetValue(EmojiKBTypeProperty);
            }
            set
            {
                SetValue(EmojiKBTypeProperty, value);
            }
        }
        public EmojiKeyboard()
        {
            this.InitializeComponent();
        }

        private void Sticker_Holding(object sender, Windows.UI.Xaml.Input.HoldingRoutedEventArgs e)
        {
            StickerData data = (sender as Image).DataContext as StickerData;
            // Items that are not stickers get no preview, and any preview that is already open is
            // closed.
            if (data == null || data.Type != StickerDataType.Sticker)
            {
                if (this.PreviewPopup != null)
                {
                    this.PreviewPopup.IsOpen = false;
                    this.PreviewPopup = null;
                }
                e.Handled = true;
                return;
            }

            // Started opens a new preview; every other holding state, such as Completed or
            // Canceled, falls to the else branch and closes it.
            if (e.HoldingState == Windows.UI.Input.HoldingState.Started)
            {
                Point position = e.GetPosition(Window.Current.Content);

                if (this.PreviewPopup != null)
                {
                    this.PreviewPopup.IsOpen = false;
                    this.PreviewPopup = null;
                }

                this.PreviewPopup = new Popup();
                // Places the popup 150 above and 60 left of the touch point. In a 480-wide frame,
                // a touch at (200, 400) gives (140, 250). A touch at Y=100 gives Y=10, and a touch
                // at X=450 gives X=480-120=360.
                double VerticalOffset = position.Y;
                double HorizontalOffset = position.X;
                if (VerticalOffset - 150 <= 0)
                {
                    VerticalOffset = 10;
                }
                else
                {
                    VerticalOffset -= 150;
                }

                // Relies on the window content being a Frame.
                if (HorizontalOffset + 60 >= (Window.Current.Content as Frame).ActualWidth)
                {
                    HorizontalOffset = (Window.Current.Content as Frame).ActualWidth - 120;
                }
                else if (HorizontalOffset - 60 <= 0)
                {
                    HorizontalOffset = 10;
                }
                else
                {
                    HorizontalOffset -= 60;
                }
                this.PreviewPopup.VerticalOffset = VerticalOffset;
                this.PreviewPopup.HorizontalOffset = HorizontalOffset;

                Border border = new Border();
                border.Background = new SolidColorBrush(Colors.White);
                border.BorderBrush = new SolidColorBrush(Colors.Gray);
                border.BorderThickness = new Thickness(1);
                // The preview is a 120x120 animated image inside a white, gray-bordered box,
                // loaded from the sticker's file path.
                AnimatedSource source = new AnimatedSource();
                source.DefaultUri = "ms-appx:///Assets/Chartlet/ChartletShopItemDefault.png";
                source.Uri = data.SourceFilePath;
                AnimatedImage image = new AnimatedImage();
                image.Width = 120;
                image.Height = 120;
                image.Source = source;
                image.Stretch = Windows.UI.Xaml.Media.Stretch.Uniform;
                border.Child = image;
                this.PreviewPopup.Child = border;
                this.PreviewPopup.IsOpen = true;
            }
            else
            {
                if (this.PreviewPopup != null)
                {
                    this.PreviewPopup.IsOpen = false;
                    this.PreviewPopup = null;
                }
            }
        }


        /// <summary>
        /// Closes the preview whenever pointer capture is lost, whatever the holding state is.
        /// </summary>
        private void Sticker_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {
            if (this.PreviewPopup != null)
            {
               this.PreviewPopup.IsOpen = false;
               this.PreviewPopup = null;
            }
        }


        /// <summary>
        /// The page type is resolved at runtime from an assembly-qualified name.
        /// </summary>
        private void Shop_Tapped(object sender, TappedRoutedEventArgs e)
        {
            (Window.Current.Content as Frame).Navigate(Type.GetType("prilalix.View.StickerShop,prilalix.WindowsPhone"));
        }

        private void Enter_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if(EmojiFunctionHandler != null)
            {
                EmojiFunctionHandler(this, new EmojiKBFunctionArgs(EmojiFunctionType.Enter));
            }
        }
        /// <summary>
        /// The output event is raised before the sticker is added to the recent list; Name stays
        /// null when no view model is attached.
        /// </summary>
        private void GridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            StickerData send = e.ClickedItem as StickerData;
            string Name = null;
            EmojiKeyboardVM vm = this.DataContext as EmojiKeyboardVM;
            if(vm != null)
            {
                Name = vm.CurrentStickerName;
            }
            if(EmojiOutputHandler != null)
            {
                EmojiOutputHandler(this, new EmojiKBOutputArgs(Name, send));
            }

            if (send.Type == StickerDataType.Sticker)
            {
                prilalix.Service.StickerService service = prilalix.Service.DataCenter.GetService<prilalix.Service.StickerService>();
                service.AddRecentSticker(send);
            }
        }
    }
}
