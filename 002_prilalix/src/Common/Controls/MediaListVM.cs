/*
 * Data types for the media keyboard: a function entry with an ID and a display name, an observable
 * collection of entries, and a page that holds its own collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace prilalix.Common.Controls
{
    public class MediaKBPageData : NotificationObject
    {
        public MediaFunctionDatas FunctionDatas { get; set; }

        public MediaKBPageData(MediaFunctionDatas datas)
        {
            // Copies the entries into a new collection, so adding or removing items in the source
            // does not alter this page; the entries themselves stay shared.
            FunctionDatas = new MediaFunctionDatas(datas);
        }
    }

    public class MediaFunctionDatas : ObservableCollection<MediaFunctionData>
    {
        public MediaFunctionDatas()
        {
        }

        public MediaFunctionDatas(IEnumerable<MediaFunctionData> datas)
        {
            foreach (var data in datas)
            {
                this.Add(data);
            }
        }
    }

    public class MediaFunctionData : NotificationObject
    {
        public FunctionEnum FunctionID { get; set; }
        public string FunctionShowName { get; set; }
    }
}
