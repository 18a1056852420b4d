/*
 * Holds the sticker chosen from the emoji keyboard for display, and exposes the commands bound to
 * the sticker page's keyboard, sound button and command bar. EmojiKBOutputCommand stores only
 * outputs of sticker type in SelectedSticker, which raises a change notification, and records the
 * pack name alongside it. CmdBarShopCommand moves the app's root frame to the sticker shop. Each
 * command is created on first access and reused after that.
 */
using System;
using System.Linq.Expressions;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class StickerPageVM : NotificationObject
    {
        public StickerPageVM()
        {
        }
        /// <summary>
        /// Starts with a non-null sticker that has no sound, so bindings have a value before
        /// anything is selected.
        /// </summary>
        private StickerData _selectedSticker = new StickerData {  HasSound =  false };
        public StickerData SelectedSticker
        {
            get { return _selectedSticker; }
            set
            {
                // Reference comparison, so assigning the same object again raises no notification.
                if (_selectedSticker == value)
                {
                    return;
                }

                _selectedSticker = value;
                // The property is named through an expression rather than a string literal.
                RaisePropertyChanged(() => SelectedSticker);
            }
        }

        /// <summary>
        /// Written only by EmojiKBOutputCommand within this class.
        /// </summary>
        private string _selectedStickerName;
        
        private DelegateCommand<EmojiKBOutputArgs> _emojiKBOutputCommand;
        public DelegateCommand<EmojiKBOutputArgs> EmojiKBOutputCommand
        {
            get
            {
                if (_emojiKBOutputCommand == null)
                {
                    _emojiKBOutputCommand = new DelegateCommand<EmojiKBOutputArgs>((EmojiKBOutputArgs args) =>
                    {
                        // Keyboard outputs of other types leave both the selection and the stored
                        // name unchanged.
                        if (args.Item.Type == StickerDataType.Sticker)
                        {
                            SelectedSticker = args.Item;
                            _selectedStickerName = args.StickerName;
                        }
                    });
                }
                return _emojiKBOutputCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _emojiSoundBtnCommand;
        public DelegateCommand<RoutedEventArgs> EmojiSoundBtnCommand
        {
            get
            {
                if (_emojiSoundBtnCommand == null)
                {
                    _emojiSoundBtnCommand = new DelegateCommand<RoutedEventArgs>((RoutedEventArgs args) =>
                    {
                    });
                }
                return _emojiSoundBtnCommand;
            }
        }

        private DelegateCommand _cmdBarShopCommand;
        public DelegateCommand CmdBarShopCommand
        {
            get
            {
                if (_cmdBarShopCommand == null)
                {
                    _cmdBarShopCommand = new DelegateCommand(() =>
                    {
                        // Navigation happens only when the window content is a Frame; otherwise
                        // the command does nothing.
                        Windows.UI.Xaml.Controls.Frame rootFrame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                        if(rootFrame != null)
                                    {
                            rootFrame.Navigate(typeof(StickerShop));
                        }
                    });
                }
                return _cmdBarShopCommand;
            }
        }

        private DelegateCommand _cmdBarModeCommand;
        public DelegateCommand CmdBarModeCommand
        {
            get
            {
                if (_cmdBarModeCommand == null)
                {
                    _cmdBarModeCommand = new DelegateCommand(() =>
                    {
                    });
                }
                return _cmdBarModeCommand;
            }
        }
    }
}
