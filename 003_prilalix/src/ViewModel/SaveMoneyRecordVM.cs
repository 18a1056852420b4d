/*
 * Exposes the current user and the money-saving statistics, read once from the user and VoIP
 * services when the view model is created.
 */
using Windows.UI.Xaml;
using prilalix.Common;
using prilalix.Data;
using prilalix.Service;

namespace prilalix.ViewModel
{
    public class SaveMoneyRecordVM : NotificationObject
    {
        public SaveMoneyStats SaveMoneyDetails { get; private set; }
        public Friend MySelf { get; private set; }

        public SaveMoneyRecordVM()
            : base()
        {
            var userService = DataCenter.GetService<UserService>();
            var voipService = DataCenter.GetService<VoipService>();
            this.MySelf = userService.DataSet.Self;
            // Both properties are set only here and raise no change notification of their own.
            this.SaveMoneyDetails = voipService.DataSet.SaveMoneyStats;
        }
    }
}
