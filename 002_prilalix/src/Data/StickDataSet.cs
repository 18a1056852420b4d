/*
 * Holds the sticker data the UI binds to: shop banners, the shop list, one sticker's detail,
 * several logo collections, the StickerKB flip-view index and a new-sticker flag. Every collection
 * starts as an empty instance rather than null, and every property setter raises a change
 * notification. The collection setters notify on every assignment, while the index and the flag
 * notify only when their value changes.
 */
using System;
using prilalix.Common;
using System.Collections.ObjectModel;

namespace prilalix.Data
{
    /// <summary>
    /// One banner entry. State and Type are unsigned 16-bit numbers and Timetag a ulong, and no
    /// conversion of them is done here.
    /// </summary>
    public class BannerData
    {
        public string Id { get; set; }
        public string Link { get; set; }
        public string Desc { get; set; }
        public string Content { get; set; }
        public ushort State { get; set; }
        public ulong Timetag { get; set; }
        public ushort Type { get; set; }
    }
    public class StickerDataSet : NotificationObject, IClearable
    {
        private ObservableCollection<BannerData> _bannerDatas = new ObservableCollection<BannerData>();
        public ObservableCollection<BannerData> BannerDatas 
        { 
            get
            {
                return _bannerDatas;
            }
            set
            {
                // Assigning a collection always notifies, even with the same instance, so bindings
                // re-read it. Items added to the collection are reported by ObservableCollection
                // itself.
                _bannerDatas = value;
                RaisePropertyChanged(() => BannerDatas);
            }
        }

        private StickerShopListDataCollection _stickerShopListData = new StickerShopListDataCollection();
        public StickerShopListDataCollection StickerShopListData
        {
            get 
            { 
                return _stickerShopListData; 
            }
            set
            {
                _stickerShopListData = value;
                RaisePropertyChanged(() => StickerShopListData);
            }
        }

        private StickerShopListItemData _stickerDetailData = new StickerShopListItemData();
        public StickerShopListItemData StickerDetailData
        {
            get 
            { 
                return _stickerDetailData; 
            }
            set
            {
                _stickerDetailData = value;
                RaisePropertyChanged(() => StickerDetailData);
            }
        }


        /// <summary>
        /// This backing field is public, so assigning it directly replaces the collection without
        /// the notification that the StickerLogoDatas setter raises.
        /// </summary>
        public StickerLogoCollection _stickerLogoDatas = new StickerLogoCollection();
        public StickerLogoCollection StickerLogoDatas 
        { 
            get
            {
                return _stickerLogoDatas;
            }
            set
            {
                _stickerLogoDatas = value;
                RaisePropertyChanged(() => StickerLogoDatas);
            }
        }

        /// <summary>
        /// Starts at 0. The setter notifies only on change and stores any int as given, without
        /// comparing it to the size of StickerKBFlipViewSource.
        /// </summary>
        private int _stickerKBFlipViewIndex = 0;
        public int StickerKBFlipViewIndex
        {
            get
            {
                return _stickerKBFlipViewIndex;
            }
            set
            {
                if (_stickerKBFlipViewIndex == value)
                    return;

                _stickerKBFlipViewIndex = value;
                RaisePropertyChanged(() => StickerKBFlipViewIndex);
            }
        }


        /// <summary>
        /// StickerKBFlipViewSource, StickerKBCurrentIndexSource and StickerKBLogoSource are three
        /// separate instances, each starting empty. Filling one leaves the others as they are.
        /// </summary>
        private StickerLogoCollection _stickerKBFlipViewSource = new StickerLogoCollection();
        public StickerLogoCollection StickerKBFlipViewSource
        {
            get
            {
                return _stickerKBFlipViewSource;
            }
            set
            {
                _stickerKBFlipViewSource = value;
                RaisePropertyChanged(() => StickerKBFlipViewSource);
            }
        }



        private StickerLogoCollection _stickerKBCurrentIndexSource = new StickerLogoCollection();
        public StickerLogoCollection StickerKBCurrentIndexSource
        {
            get
            {
                return _stickerKBCurrentIndexSource;
            }
            set
            {
                _stickerKBCurrentIndexSource = value;
                RaisePropertyChanged(() => StickerKBCurrentIndexSource);
            }
        }
        private StickerLogoCollection _stickerKBLogoSource = new StickerLogoCollection();
        public StickerLogoCollection StickerKBLogoSource
        {
            get
            {
                return _stickerKBLogoSource;
            }
            set
            {
                _stickerKBLogoSource = value;
                RaisePropertyChanged(() => StickerKBLogoSource);
            }
        }


        /// <summary>
        /// Starts false and notifies only when the value flips.
        /// </summary>
        private bool _hasNewSticker = false;
        public bool HasNewSticker
        {
            get
            {
                return _hasNewSticker;
            }
            set
            {
                if (_hasNewSticker == value)
                    return;

                _hasNewSticker = value;
                RaisePropertyChanged(() => HasNewSticker);
            }
        }

        public void Clear()
        {
            
        }
    }
}
