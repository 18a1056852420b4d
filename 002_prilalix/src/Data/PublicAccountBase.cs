/*
 * Base model for a public account: Pid, basic and detailed info, and a flag for whether it has
 * teams. It also offers a follow action and a fallback for avatar images that fail to load.
 * DetailInfo raises change notification on every set, even with the same value, while HasTeams
 * raises it only on change. SubscribeAccount is virtual, so derived account types may replace how
 * the follow is sent.
 */
using System;
using nbiz.provider;
using prilalix.Common;

namespace prilalix.Data
{
    public class PublicAccountBase : NotificationObject
    {
        #region 成员
        public string Pid { get; set; } 

        //公众账户基本属性
        public IPaBasicInfo BaseInfo { get; set; } 
		
		//telephone/email/position only works for talk account,other account such as subscribtion account and service account dosen't have such info
        private IPaDetailedInfo _detailInfo;
        public IPaDetailedInfo DetailInfo //公众账户详细属性
        {
            get
            {
                return _detailInfo;
            }
            set
            {
                _detailInfo = value;
                // Notifies unconditionally, so reassigning the same object still refreshes
                // bindings.
                this.RaisePropertyChanged(() => DetailInfo);
            }
        }

        private bool _hasTeams;
        public virtual bool HasTeams
        {
            get
            {
                return _hasTeams;
            }
            set
            {
                if (_hasTeams != value)
                {
                    _hasTeams = value;
                    this.RaisePropertyChanged(() => HasTeams);
                }
            }
        }

        #endregion

        #region 相关功能，旨在完成公众账户的关注，更新等消息体的发送相关功能
        //do subscribe Account

        //此函数的功能是：添加关注
        //subscribeType: 0:表示普通关注方式，用于在公共账户列表中关注某个账户；1：表示易信官方账号处派发的关注方式
        public virtual void SubscribeAccount()
        {
            PublicAccountProvider.InvokeAddFollow(Pid, 0);
        }
        #endregion

        #region 图片加载的相关功能
        //当公众账户头像下载失败时，采用默认头像
        public void OnImageFailed(object sender, Windows.UI.Xaml.ExceptionRoutedEventArgs e)
        {
            // Meant as an Image.ImageFailed handler. A sender that is not an Image is ignored;
            // otherwise the source is replaced by the packaged default avatar.
            var image = sender as Windows.UI.Xaml.Controls.Image;
            if (image != null)
                image.Source = new Windows.UI.Xaml.Media.Imaging.BitmapImage(new Uri("ms-appx:///Assets/faces/default/pa_big.png", UriKind.Absolute));
        }
        #endregion

    }
}
