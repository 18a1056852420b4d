/*
 * View-model side of the emoji and sticker keyboard. EmojiKeyboardVM takes the shared
 * StickerDataSet from StickerService and passes its flip view page index through. It turns a
 * category pick into a service update, a page index and an input mode. The converters in this file
 * also read that service: one picks which category logos to list for the service's current
 * keyboard type, one maps a logo to its index and back, and one shows a function button only in a
 * given input mode.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;
using prilalix.Service;



namespace prilalix.Common.Controls
{
    using Windows.UI.Xaml.Data;

    /// <summary>
    /// 下拉切换表情键盘数据类型
    /// </summary>
    public class EmojiKeyboardVM : NotificationObject
    {
        /// <summary>
        /// Set on each category pick from the logo's StickerName; as a plain field it raises no
        /// change notification.
        /// </summary>
        public String CurrentStickerName;
        /// <summary>
        /// 表情包表
        /// </summary>
        public StickerDataSet DataSet { get; set; }

        /// <summary>
        /// 类别选择索引
        /// The data set's page index, which StickerService also sets.
        /// </summary>
        public int CurrentStickerIndex
        {
            // The index has no storage of its own; its change notification comes from the DataSet
            // handler in the constructor.
            get
            {
                return DataSet.StickerKBFlipViewIndex;
            }
            set
            {
                DataSet.StickerKBFlipViewIndex = value;
            }
        }

        private DelegateCommand<SelectionChangedEventArgs> _stickerChangedCommand;
        /// <summary>
        /// 选择表情类别
        /// </summary>
        public DelegateCommand<SelectionChangedEventArgs> StickerChangedCommand
        {
            get
            {
                // Built once on first read, so every binding shares one command instance.
                if(_stickerChangedCommand == null)
                {
                    _stickerChangedCommand = new DelegateCommand<SelectionChangedEventArgs>((args) =>
                    {
                        // A selection change that only removes items, such as clearing the
                        // selection, carries no new category and is ignored.
                        if(args.AddedItems.Count == 0)
                        {
                            return;
                        }
                        StickerService service = DataCenter.GetService<StickerService>();
                        var stickerLogo = args.AddedItems[0] as StickerLogoData;
                        CurrentStickerName = stickerLogo.StickerName;
                        service.UpdateCurrentStickerCategoryDatas(stickerLogo.StickerName, false);
                        // IndexOf gives -1 when the picked logo is not in StickerKBFlipViewSource.
                        CurrentStickerIndex = DataSet.StickerKBFlipViewSource.IndexOf(stickerLogo);
                        // Only the Sticker type switches to sticker mode; every other logo type,
                        // the emoji set included, gives Emoji mode.
                        if (stickerLogo.Type == StickerDataType.Sticker)
                        {
                            InputMode = KBInputMode.Sticker;
                        }
                        else
                        {
                            InputMode = KBInputMode.Emoji;
                        }
                    });
                }
                return _stickerChangedCommand;
            }
        }


        private KBInputMode _inputMode;
        public KBInputMode InputMode
        {
            get
            {
                return _inputMode;
            }
            set
            {
                // Setting the same mode again raises no PropertyChanged.
                if (_inputMode == value)
                {
                    return;
                }
                _inputMode = value;
                this.RaisePropertyChanged(() => this.InputMode);
            }
        }

        public EmojiKeyboardVM()
        {
            StickerService service = DataCenter.GetService<StickerService>();

            // DataSet is read from the service only once, here; the view model keeps this instance
            // afterwards.
            DataSet = service.StickerDataSet;
            // The page index changes here and when StickerService picks a page (UpdateData,
            // ReposStickerFlipview); either way the flip view follows.
            DataSet.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "StickerKBFlipViewIndex")
                {
                    this.RaisePropertyChanged(() => this.CurrentStickerIndex);
                }
            };
        }

        public void InitData(EmojiKBType type)
        {
            StickerService service = DataCenter.GetService<StickerService>();
            // KBStickerDataConverter ignores its input value and reads the service's
            // CurrentEmojiKBType instead.
            service.UpdateData(type);
        }
    }

    public class KBStickerDataConverter : IValueConverter
    {
        /// <summary>
        /// Builds a new StickerLogoCollection on each call from the service's StickerLogoDatas,
        /// filtered by the current keyboard type.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            StickerService service = DataCenter.GetService<StickerService>();
            EmojiKBType type = service.CurrentEmojiKBType;
            StickerLogoCollection logoDatas = new StickerLogoCollection();
            if(type == EmojiKBType.EmojiSticker)
            {
                foreach(var logodata in service.StickerDataSet.StickerLogoDatas)
                {
                    logoDatas.Add(logodata);
                }
            }
            else if(type == EmojiKBType.EmojiOnly)
            {
                // Takes only the first unbroken run of logos named kEmojiStickerName. For [A, E,
                // E, B, E], with E the emoji name, the result is [E, E]; the loop stops at B.
                bool BeginAdd = false;
                foreach (var logodata in service.StickerDataSet.StickerLogoDatas)
                {
                    if (logodata.StickerName == Constant.kEmojiStickerName)
                    {
                        BeginAdd = true;
                        logoDatas.Add(logodata);
                    }
                    else
                    {
                        if(BeginAdd == true)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Any type other than the two above gives every logo except the ones named
                // kEmojiStickerName.
                foreach (var logodata in service.StickerDataSet.StickerLogoDatas)
                {
                    if (logodata.StickerName != Constant.kEmojiStickerName)
                    {
                        logoDatas.Add(logodata);
                    }
                }
            }
            return logoDatas;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
    public class CurrentStickerLogoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
           
            StickerLogoData data = value as StickerLogoData;
            StickerService service = DataCenter.GetService<StickerService>();
            int index = service.GetCurrentStickerLogoIndex(data);
            return index;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // The index counts positions in StickerKBLogoSource. The logo returned is the first
            // entry in StickerLogoDatas with the same StickerName, so it can be a different object
            // from the one at that index.
            int index = (int)value;
            StickerService service = DataCenter.GetService<StickerService>();
            if (index < service.StickerDataSet.StickerKBLogoSource.Count && index >= 0)
            {
                StickerLogoData data = service.StickerDataSet.StickerLogoDatas.FirstOrDefault(find => find.StickerName == service.StickerDataSet.StickerKBLogoSource[index].StickerName);
                 return data;
            }
            // An index outside the list, such as -1 for no selection, gives null.
            return null;
        }
    }

    public class FunctionButtonVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if(value == null || parameter == null)
            {
                return Visibility.Collapsed;
            }
            // The parameter names a KBInputMode member and is matched ignoring case, so "sticker"
            // gives Sticker. A name that matches no member makes Enum.Parse throw.
            object mode = Enum.Parse(typeof(KBInputMode), (string)parameter, true);
            Visibility visible = Visibility.Collapsed;
            // Both sides are compared as ints. For example, InputMode Emoji with parameter "Emoji"
            // gives Visible, and with "Sticker" gives Collapsed.
            if ((int)value == (int)mode)
            {
                visible = Visibility.Visible;
            }
            return visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
