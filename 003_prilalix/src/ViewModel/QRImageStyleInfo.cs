/*
 * Describes one QR code style as three color strings read from the JSON keys Foreground,
 * Background and CodeColor, plus an index. Change notifications let bound views restyle. CopyFrom
 * overwrites an existing instance in place, so views bound to it update without rebinding to a new
 * object.
 */
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.ViewModel
{
    public class QRImageStyleInfo : NotificationObject
    {
        private string _forceGround;
        private string _backGround;
        private string _qrcolor;
        private int _index;

        /// <summary>
        /// The JSON key differs from the property name; SetProperty must receive the property's own
        /// spelling, or bindings will not refresh.
        /// </summary>
        [JsonAttribute(JsonTagField = "Foreground")]
        public string Forceground
        {
            get
            {
                return _forceGround;
            }
            set
            { 
                this.SetProperty(ref _forceGround,value,"Forceground");
            }

        }

        [JsonAttribute(JsonTagField = "Background")]
        public string Background
        {
            get
            {
                return _backGround;
            }
            set
            {
                this.SetProperty(ref _backGround,value,"Background");
            }
        }

        [JsonAttribute(JsonTagField = "CodeColor")]
        public string QRColor
        {
            get
            {
                return _qrcolor;
            }
            set
            {
                this.SetProperty(ref _qrcolor, value, "QRColor");
            }
        }

        /// <summary>
        /// Index raises no change notification, so bindings to it do not refresh when it changes,
        /// including through CopyFrom.
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public void CopyFrom(QRImageStyleInfo info)
        {
            this.Background = info.Background;
            this.Forceground = info.Forceground;
            this.QRColor = info.QRColor;
            this.Index = info.Index;
        }

    }
}
