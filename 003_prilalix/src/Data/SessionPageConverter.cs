/*
 * Four one-way XAML value converters shape the session page from session state. They supply a
 * settings icon chosen by session type, a header title, an input-box hint and an input-box length
 * limit. The header, hint and length converters read the current session from the SessionService
 * that DataCenter supplies. Their result therefore depends on which session is current when the
 * binding is evaluated, not only on the bound value. Every ConvertBack throws
 * NotImplementedException, so these converters only suit bindings that never write back to the
 * source.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml;

using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Resources;
using nbiz.provider;
using prilalix.ViewModel;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Data
{
    /// <summary>
    /// 会话页面设置按钮图片
    /// </summary>
    public class SessionPageSetIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            // This is an unboxing cast, so a value of any other type throws InvalidCastException.
            SessionType sessionType = (SessionType)value;
            if (sessionType == SessionType.SessionTypeTeam)
            {
                // If the resource under this key is not a BitmapImage, `as` yields null and the
                // binding gets no image.
                return Application.Current.Resources["TeamSessionSetIcon"] as BitmapImage;
            }
            else
            {
                // Every session type other than team falls back to the double-session icon.
                return Application.Current.Resources["DoubleSessionSetIcon"] as BitmapImage;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// 会话页面表头
    /// </summary>
    public class SessionNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }

            // The bound name is returned unchanged unless every check below passes.
            string sessionName = (string)value;

            SessionService sessionService = DataCenter.GetService<SessionService>();
            // The checks short-circuit in order, so CurrentSession is only dereferenced after
            // CheckCurrentSessionValid succeeds. They look at the service's current session, not
            // at the session the bound name came from.
            if (null != sessionService
                && sessionService.CheckCurrentSessionValid()
                && sessionService.DataSet.CurrentSession.SessionType == SessionType.SessionTypeTeam
                && string.IsNullOrEmpty(TeamProvider.GetTeamName(sessionService.DataSet.CurrentSession.Sid))    // 2014-09-18，需求文档表明：无讨论组名称时，显示群(n)
            )
            {
                
                // For a team with no name, the header becomes the format resource with the member
                // count from TeamHelper filling it, so a team of 5 shows that format with 5.
                sessionName = string.Format(AppResources.Current["SessionHeaderTeamNameFormat"], TeamHelper.TeamMemberCount(sessionService.DataSet.CurrentSession.Sid));
            }

            return sessionName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 会话页面输入框提示语转换
    /// </summary>
    public class SessionPageInputBoxHintConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The generic insert hint is the result for a null value, a missing service, no
            // current session, and every input type the switch does not list.
            string hint = AppResources.Current["SessionPageHintInsert"];
            if (value == null)
            {
                return hint;
            }

            SessionPageInputType inputType = (SessionPageInputType)value;
            SessionService sessionService = DataCenter.GetService<SessionService>();
            // Unlike the header converter, this only checks that CurrentSession exists and does
            // not call CheckCurrentSessionValid.
            if (null == sessionService || null == sessionService.DataSet.CurrentSession)
            {
                return hint;
            }
            string sid = sessionService.DataSet.CurrentSession.Sid;

            switch (inputType)
            {
                case SessionPageInputType.InputTypeVoice:
                case SessionPageInputType.InputTypeSMS:
                case SessionPageInputType.InputTypeUnPrilalixSMS:
                case SessionPageInputType.InputTypeUnPrilalixVoice:
                    // Voice and SMS modes, for members or not, name the other party by the string
                    // read from the user info of the session's sid.
                    string name = UsersProvider.GetUserInfo(sid).get_string(5u);
                    // When that string is null or empty, the raw sid fills the format instead.
                    hint = string.Format(AppResources.Current["SessionSendTelOrSMSHintFormat"], string.IsNullOrEmpty(name) ? sid : name);
                    break;
                default:
                    break;
            }

            return hint;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 输入框的文本限制长度
    /// </summary>
    public class SessionPageInputBoxMaxLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // This default limit is also returned for a null value or when there is no current
            // session.
            int maxLength = 5000;
            if (value == null)
            {
                return maxLength;
            }

            SessionPageInputType inputType = (SessionPageInputType)value;
            SessionService sessionService = DataCenter.GetService<SessionService>();
            if (null == sessionService || null == sessionService.DataSet.CurrentSession)
            {
                return maxLength;
            }
            switch (inputType)
            {
                case SessionPageInputType.InputTypeSMS:
                case SessionPageInputType.InputTypeUnPrilalixSMS:
                    // Both SMS modes cap text at 100 characters. For example, InputTypeSMS gives
                    // 100, while InputTypeVoice reaches the default branch and keeps 5000.
                    maxLength = 100;
                    break;
                case SessionPageInputType.InputTypeVoice:
                case SessionPageInputType.InputTypeUnPrilalixVoice:
                default:
                    break;
            }
            return maxLength;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
