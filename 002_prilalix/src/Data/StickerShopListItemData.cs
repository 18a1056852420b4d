/*
 * Wraps each shop StickerInfoData in a bindable item that adds download status and HTTP progress,
 * and StickerShopListDataCollection builds those items from a list of infos. The initial status is
 * Possession when StickerService already holds a logo entry with the package's Name, otherwise
 * Undownload.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using prilalix.Common;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class StickerShopListItemData : NotificationObject
    {
        private StickerInfoData _data;
        private StickerStatus _status = StickerStatus.Undownload;
        private int _httpProgressValue = -1;

        public StickerShopListItemData()
        {
            
        }
        
        /// <summary>
        /// Needs a non-null data and a registered StickerService, since it reads data.Name and the
        /// service's logo collection immediately.
        /// </summary>
        public StickerShopListItemData(StickerInfoData data)
        {
            Data = data;
            StickerService service = DataCenter.GetService<StickerService>();
            StickerLogoCollection logos = service.StickerDataSet.StickerLogoDatas;
            if (logos.FirstOrDefault(item => item.StickerName == data.Name) != null)
            {
                Status = StickerStatus.Possession;
            }
            else
            {
                Status = StickerStatus.Undownload;
            }
        }

        /// <summary>
        ///  贴图状态
        /// </summary>
        public StickerStatus Status
        {
            get { return _status; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _status = value;
                RaisePropertyChanged(() => Status);
            }
        }

        public int HttpProgressValue
        {
            get { return _httpProgressValue; }
            set
            {
                _httpProgressValue = value;
                RaisePropertyChanged(() => HttpProgressValue);
            }
        }

        public StickerInfoData Data
        {
            get { return _data; }
            set
            {
                _data = value;
                base.RaisePropertyChanged(() => Data);
            }
        }
    }

    public class StickerShopListDataCollection : ObservableCollection<StickerShopListItemData>
    {
        public StickerShopListDataCollection()
        {

        }

        public StickerShopListDataCollection(IEnumerable<StickerInfoData> datas)
        {
            foreach(StickerInfoData data in datas)
            {
                StickerShopListItemData itemData = new StickerShopListItemData(data);
                base.Add(itemData);
            }
        }

        public StickerShopListItemData QueryByUrl(string url)
        {
            // Matches IosUrl exactly as currently stored; PrepareData rewrites that field with
            // Prefix, so the url passed in must be in the same form. Returns null when nothing
            // matches.
            return this.FirstOrDefault(data => data.Data.IosUrl == url);
        }
    }
}
