/*
 * Holds the bar collection behind the volume figure. AudioConstant supplies the defaults: 20 bars,
 * each created from volume 6. New samples and resets are passed on to RecordVolumeFigureData.
 */
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    static public class AudioConstant
    {
        static public readonly int kDefaultVolume = 6;
        static public readonly int kDefaultVolumeFigureCount = 20;
    }
    class AudioRecordVolumeFigureVM
    {
        public RecordVolumeFigureData RecordVolumeFigureDatas
        {
            get;
            set;
        }
        /// <summary>
        /// This brush is copied onto each new sample at push time; changing it does not touch
        /// existing bars.
        /// </summary>
        public SolidColorBrush FigureForeground = new SolidColorBrush(Colors.White);
        public AudioRecordVolumeFigureVM()
        {
            // Each bar is built through the scaling constructor, so a start volume of 6 becomes 6
            // / 40 = 0.
            RecordVolumeFigureDatas = new RecordVolumeFigureData(AudioConstant.kDefaultVolumeFigureCount, AudioConstant.kDefaultVolume);
        }

        public void ChangeRecordVolume(int volume)
        {
            RecordVolumeFigureDatas.PushFront(new RecordVolumeSingleData(volume) { FigureForeground = FigureForeground });
        }

        public void InitDatas()
        {
            RecordVolumeFigureDatas.Init();
        }

        public void OnLoad()
        {
 
        }

        public void OnUnload()
        {

        }
    }
}
