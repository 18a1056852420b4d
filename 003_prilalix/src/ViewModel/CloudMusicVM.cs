/*
 * View model for cloud music. It only passes true to the BaseViewModel constructor and adds no
 * members.
 */
using prilalix.Data;
using prilalix.Service;
using prilalix.Common;
using Windows.Storage;
using Windows.Data.Xml.Dom;
using Windows.Storage.Streams;

namespace prilalix.ViewModel
{
    public class CloudMusicVM : BaseViewModel
    {
        /// <summary>
        /// 云音乐视图模型
        /// </summary>
        public CloudMusicVM()
            : base(true)
        {        
        }
    }
}
