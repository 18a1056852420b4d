using Windows.UI.Xaml.Controls;
using prilalix.Common;

namespace prilalix.Data
{
    /// <summary>
    /// One pivot of the home page: its type, title, the count of new items shown on it, whether
    /// free calls are offered there, and the control that shows it.
    /// </summary>
    public class Feature : NotificationObject
    {
        private FeatureType feture_type_;
        public FeatureType FetureType
        {
            get { return feture_type_; }
            set { SetProperty(ref feture_type_, value); }
        }

        private string title_;
        public string Title
        {
            get { return title_; }
            set { SetProperty(ref title_, value); }
        }

        private uint msg_;
        public uint Msg
        {
            get { return msg_; }
            set { SetProperty(ref msg_, value); }
        }

        private bool have_free_voip_;
        public bool HaveFreeVoip
        {
            get { return have_free_voip_; }
            set { SetProperty(ref have_free_voip_, value); }
        }

        private UserControl user_control_;
        public UserControl UserControl
        {
            get { return user_control_; }
            set { SetProperty(ref user_control_, value); }
        }
    }
}
