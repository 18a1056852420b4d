/*
 * View model behind MediaKeyboard that builds its button list from the shared MediaKBService
 * cache. The constructor makes sure the cache is filled. InitFunctionEnum then copies the cached
 * entries into a new collection and assigns it to FunctionButtonDatas, so bindings refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace prilalix.Common.Controls
{
    public class MediaKeyboardVM : NotificationObject
    {
        private ObservableCollection<MediaKBPageData> _mediaKBDatas = new ObservableCollection<MediaKBPageData>();
        private MediaFunctionDatas _mediaFunctionDatas = new MediaFunctionDatas();

        public ObservableCollection<MediaKBPageData> MediaKBDatas
        {
            get { return _mediaKBDatas; }
            set
            {
                if (_mediaKBDatas != value)
                {
                    _mediaKBDatas = value;
                    RaisePropertyChanged(() => MediaKBDatas);
                }
            }
        }

        public MediaFunctionDatas FunctionButtonDatas
        {
            get
            {
                return _mediaFunctionDatas;
            }
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged, even for
                // the same collection.
                _mediaFunctionDatas = value;
                RaisePropertyChanged(() => FunctionButtonDatas);
            }
        }

        public MediaKeyboardVM()
        {
            MediaKBService.EnumMediaFunction();
        }

        public void InitFunctionEnum(IEnumerable<FunctionEnum> funcs)
        {
        }

        public void InitFunctionEnum(FunctionCombinationEnum funcsCombination)
        {
            MediaFunctionDatas datas = new MediaFunctionDatas();
            int j = 0;
            // Example: with the seven cached entries, kDefault yields five buttons (album, photo,
            // location, music, name card), and any other combination yields all seven.
            foreach (var func in MediaKBService.CachedMediaFunctions.Value)
            {
                j++;
                //信息页面时SMS和Tel项已移除
                if (funcsCombination == FunctionCombinationEnum.kDefault && (func.FunctionID == FunctionEnum.kSMS || func.FunctionID == FunctionEnum.kTel))
                {
                    continue;
                }
                // Entries are shared with the cache, not copied, so a change to one
                // MediaFunctionData shows in every keyboard.
                datas.Add(func);
            }
            FunctionButtonDatas = datas;
        }

        public void ChangeFunctionEnum(IEnumerable<FunctionChange> funcsChange)
        {
        }
    }
}
