/*
 * Shows a team's QR code and its member count. The constructor looks up the team in TeamService's
 * data set, counts the members, and encodes whatever link DimenProvider already holds. It then
 * subscribes to DataCenter.TDimenHandler and requests a fresh link. When a change event for this
 * team brings a different link, the bitmap is encoded again. Encoding is dispatched to the main
 * view's dispatcher, because a WriteableBitmap must be created on the UI thread.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;

namespace prilalix.ViewModel
{
    public class TeamQRCodeVM : NotificationObject
    {
        private string _teamID;
        private string _teamQRCodeUrlString;
        public Team CurrentTeam { get; private set; }

        private int _teamMembersCount;
        public int TeamMembersCount 
        {
            get
            {
                return _teamMembersCount;
            }
            set
            {
                if (_teamMembersCount != value)
                {
                    _teamMembersCount = value;
                    RaisePropertyChanged(() => TeamMembersCount);
                }
            }
        }

        private WriteableBitmap qrcodeBitmap;
        public WriteableBitmap QRCodeBitmap
        {
            get { return qrcodeBitmap; }
            private set
            {
                if (this.qrcodeBitmap != value)
                {
                    this.qrcodeBitmap = value;
                    this.RaisePropertyChanged(() => this.QRCodeBitmap); 
                }
            }
        }

        public TeamQRCodeVM(string tid)
        {
            _teamID = tid; 
            TeamService ts = DataCenter.GetService<TeamService>();
            TeamsDataSet set = ts.DataSet;
            CurrentTeam = set.TeamCollection.TryGetValue(tid);
            var uidList = new List<string>();
            TeamProvider.GetAllTeamUsers(_teamID, uidList);
            // The field is written directly, so no notification is raised during construction.
            _teamMembersCount = uidList.Count;
            this._teamQRCodeUrlString = DimenProvider.GetTeramDimen(_teamID); //获取二维码连接字符串
            // The cached link is encoded first so that a code can show at once. The subscriber is
            // registered before the request, so an event raised by the reply reaches this
            // instance.
            EncodeQRCode(this._teamQRCodeUrlString);

            // The subscriber is not stored in a field; the static event's delegate list keeps it
            // reachable.
            new TDimenSubscriber(this);
            DimenProvider.InvokeGetTeamDimen(_teamID); //向后台请求最新的二维码连接(每次打开都获取最新的二维码)
        }

        /// <summary>
        /// Events for other teams are ignored. An unchanged link is not encoded again, so the
        /// existing bitmap stays in place.
        /// </summary>
        void DataCenter_TDimenHandler(object sender, DocChangedEventArgs e)
        {
            if (e.ItemId == _teamID)
            {
                string qrCodeString = DimenProvider.GetTeramDimen(_teamID);
                if (_teamQRCodeUrlString != qrCodeString) //与最开始的二维码连接不同
                {
                    _teamQRCodeUrlString = qrCodeString;
                    EncodeQRCode(_teamQRCodeUrlString);
                }
            }
        }

        /// <summary>
        /// An empty or null link leaves the previous bitmap as it is. The code is drawn as a 300 by
        /// 300 QR_CODE bitmap, and the property setter notifies only when the instance differs.
        /// </summary>
        private async void EncodeQRCode(string content)
        {
            if (!string.IsNullOrEmpty(content))
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.QRCodeBitmap = QrCodeUtil.Encode(content, ZXing.BarcodeFormat.QR_CODE, 300, 300);
                });
            }
        }

        private bool _isSavingPic = false;
        public void SaveTeamQRCodeAsPic()
        {
            if (_isSavingPic)
            {
                return;
            }
        }

        /// <summary>
        /// Holds the view model weakly so the static event does not keep it alive; removes itself
        /// once the view model has been collected.
        /// </summary>
        private sealed class TDimenSubscriber
        {
            /// <summary>
            /// The weak reference lets the view model be collected while this handler stays
            /// attached to the static event.
            /// </summary>
            private readonly WeakReference<TeamQRCodeVM> _target;

            public TDimenSubscriber(TeamQRCodeVM target)
            {
                _target = new WeakReference<TeamQRCodeVM>(target);
                DataCenter.TDimenHandler += Handle;
            }

            private void Handle(object sender, DocChangedEventArgs e)
            {
                TeamQRCodeVM target;
                // Forwards the event only while the view model is still alive.
                if (_target.TryGetTarget(out target))
                {
                    target.DataCenter_TDimenHandler(sender, e);
                }
                else
                {
                    // Detaching happens only when an event arrives after collection; until then
                    // the subscriber stays registered.
                    DataCenter.TDimenHandler -= Handle;
                }
            }
        }
    }
}
