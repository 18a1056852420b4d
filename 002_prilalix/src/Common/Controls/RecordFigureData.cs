/*
 * Data behind the volume figure. RecordVolumeSingleData is one bar whose Volume and
 * FigureForeground raise change notifications. RecordVolumeFigureData is an observable collection
 * of bars used as a fixed-length window, where new samples go in at the front.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI;
using Windows.UI.Xaml.Media;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 解决在form中在改变figure中的数值时，figure内的图像无法改变的问题
    /// </summary>
    public class RecordVolumeSingleData : NotificationObject
    {
        int _volume = AudioConstant.kDefaultVolume;
        SolidColorBrush _figureForeground = new SolidColorBrush(Colors.White);
        public RecordVolumeSingleData(int volume) : this()
        {
            // A raw sample is divided by 40 with integer division. For example, 400 becomes 10 and
            // 6 becomes 0. The Volume setter stores its value without this scaling.
            _volume = volume / 40;
        }
        public RecordVolumeSingleData()
        {
            
        }
        public SolidColorBrush FigureForeground
        {
            get
            {
                return _figureForeground;
            }
            set
            {
                // Notifications are raised only when the value actually changes, so assigning the
                // same brush or volume again triggers no update.
                if (_figureForeground != value)
                {
                    _figureForeground = value;
                    RaisePropertyChanged(() => FigureForeground);
                }
            }
        }
        public int Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                if (_volume != value)
                {
                    _volume = value;
                    RaisePropertyChanged(() => Volume);
                }
            }
        }
    }
    public class RecordVolumeFigureData : ObservableCollection<RecordVolumeSingleData>
    {

        public RecordVolumeFigureData(IEnumerable<int> datas)
        {
            foreach (var item in datas)
            {
                Add(new RecordVolumeSingleData(item));
            }
        }
        public RecordVolumeFigureData(int count, int initVolume)
        {
            for (int ix = 0; ix < count; ++ix)
            {
                Add(new RecordVolumeSingleData(initVolume));
            }
        }

        public void PushFront(RecordVolumeSingleData volumeData)
        {
            // The insert and the removal each raise their own collection change. On an empty
            // collection, the removal takes out the item that was just inserted, so the collection
            // stays empty.
            InsertItem(0, volumeData);
            RemoveItem(Count - 1);
        }

        public void Init()
        {
            // Existing items are updated in place through the Volume setter, so bound bars refresh
            // without being replaced. The unscaled default of 6 is stored, not 6 / 40.
            for (int ix = 0; ix < Count; ++ix)
            {
                this[ix].Volume = AudioConstant.kDefaultVolume;
            }
        }
    }
}
