/*
 * Static helpers behind the home screen: they return to the main page, run the first-use guide for
 * a module, show the monthly star-coin prompt, toggle the frame to restore focus, and build the
 * navigation argument for opening a session. BeginnerGuide and StarCoinGuideWithMonth both read
 * the per-module "used" flags kept by SettingHelper. BeginnerGuide also sets a flag when asked to
 * show its prompt only once. That decides whether a guide prompt appears or the caller's action
 * and default navigation run instead. CreateSessionUriParam turns a friend, user, team, public
 * account or session into either a ParameterDictionary or a PaCardNavigationParam.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Utilities;
using prilalix.Da;
using prilalix.Service.Helpers;
using nbiz.provider;
using prilalix.Data;
using prilalix.Resources;
using Windows.UI.Popups;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml.Media.Animation;
using prilalix.Service;
using Windows.UI.Xaml.Controls.Primitives;
using prilalix.View;
using BeginnerGuideModule = prilalix.View.BeginnerGuidePrompt.BeginnerGuideModule;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
namespace prilalix.ViewModel
{
    /// <summary>
    /// Home页面相关Helper
    /// </summary>
    static class HomePivotHelper
    {
        /// <summary>
        /// 回到首页
        /// </summary>
        public static void GoHome()
        {
            // Goes through NavigationUtil with MainPage as the target type and passes no
            // parameters.
            NavigationUtil.GoPage(typeof(MainPage));
        }

        /// <summary>
        /// 新手模式
        /// </summary>
        public static void BeginnerGuide(View.BeginnerGuidePrompt.BeginnerGuideModule module, Action action = null, bool only_once = false)
        {
            // Converts the enum to its member name and delegates to the string overload, which
            // parses it straight back.
            BeginnerGuide(module.ToString(), action, only_once);
        }

        /// <summary>
        /// 新手模式
        /// </summary>
        public static void BeginnerGuide(string module_, Action action = null, bool only_once = false)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException when the name matches
            // no BeginnerGuideModule member.
            var beginnerModule = (BeginnerGuideModule)Enum.Parse(typeof(BeginnerGuideModule), module_);
            // The flag picks the branch: an unused module shows the guide prompt, and a used one
            // runs the action or the module's default navigation.
            var used = SettingHelper.IsModuleUsed(module_);
            var parameters = new ParameterDictionary();
            if (!used)
            {
                // The caller's action is handed to the prompt data and is not run in this branch.
                BeginnerGuidePrompt.Show(new BeginnerGuidePromptData(beginnerModule) { Action = action });
                // Without only_once the module is never marked used here, so every later call
                // shows the prompt again.
                if (only_once)
                {
                    SettingHelper.SetModuleUsed(module_);
                }
            }
            else
            {
                // Records whether the caller's action ran. For the three navigating modules, a run
                // action replaces their default navigation.
                bool invoked = false;
                if (action != null)
                {
                    action();
                    invoked = true;
                }
                switch (beginnerModule)
                {
                    case BeginnerGuideModule.kFreeSMS:
                        if (invoked)
                            return;
                        // For example, kFreeSMS with no action opens StartChatOthers with "type"
                        // set to the SessionType value itself, not its string.
                        parameters.Add("type", SessionType.kSessionFreeSMS);
                        NavigationUtil.Navigate(typeof(StartChatOthers), parameters);
                        break;
                    case BeginnerGuideModule.kTelMsg:
                        if (invoked)
                            return;
                        parameters.Add("type", SessionType.kSessionTelMsg);
                        NavigationUtil.Navigate(typeof(StartChatOthers), parameters);
                        break;
                    case BeginnerGuideModule.kFileTrans:
                        if (invoked)
                            return;
                        parameters = new ParameterDictionary();
                        // File transfer opens the session page of a fixed account, and "stype" is
                        // passed as a string, unlike the "type" values above.
                        parameters.Add("id", Constant.kFileTransAccount);
                        parameters.Add("stype", SessionType.kSessionNormal.ToString());
                        NavigationUtil.Navigate(typeof(SessionPage), parameters);
                        break;
                    // These modules have no default navigation, so only the caller's action, if
                    // any, runs for them.
                    case BeginnerGuideModule.kTranformSMS:
                    case BeginnerGuideModule.kTranformTelMsg:
                    case BeginnerGuideModule.kStarCoinSquare:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the monthly prompt only after the star-coin square guide has been marked used. It
        /// uses the kUnknown module, a template from the application resources, and an action that
        /// opens the star-coin page.
        /// </summary>
        public static void StarCoinGuideWithMonth()
        {
            var used = SettingHelper.IsModuleUsed(BeginnerGuideModule.kStarCoinSquare.ToString());
            if (!used)
                return;

            BeginnerGuidePrompt.Show(new BeginnerGuidePromptData(BeginnerGuideModule.kUnknown)
            {
                Action = () =>
                {
                    StarCoinHelper.GoStarCoinPage();
                }
            }, Application.Current.Resources["CustomStarCoinSquareWithMonthTemplate"] as DataTemplate);
        }

        /// <summary>
        /// 重新设置焦点，使文本框返回焦点时能弹出软键盘
        /// </summary>
        public static void SetFocus()
        {
            // When the window content is not a Frame, nothing is toggled.
            var frame = Window.Current.Content as Frame;
            if (frame == null)
            {
                return;
            }
            // Disabling and then re-enabling in this order leaves the frame enabled.
            frame.IsEnabled = false;
            frame.IsEnabled = true;
        }
        /// <summary>
        /// 创建Session的ParameterDictionary
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object CreateSessionUriParam(object value)
        {
            // A null value returns null. A value of any unlisted type still gets a dictionary,
            // with empty id and stype.
            if (value != null)
            {
                string id = string.Empty;
                string type = string.Empty;
                // The checks run in order and the first matching type wins, so a value that fits
                // more than one branch takes the earliest.
                if (value is Friend)
                {
                    var friend = value as Friend;
                    id = friend.Uid;
                    type = SessionType.kSessionNormal.ToString();
                }
                else if (value is UserInfo)
                {
                    var userInfo = value as UserInfo;
                    id = userInfo.Uid;
                    type = SessionType.kSessionNormal.ToString();
                }
                else if (value is Team)
                {
                    var team = value as Team;
                    id = team.Tid;
                    type = SessionType.kSessionTeam.ToString();
                }
                else if (value is PublicAccountBase)
                {
                    var session = value as PublicAccountBase;
                    id = session.Pid;
                    type = SessionType.kSessionPublicAccount.ToString();
                }
                else if (value is Session)
                {
                    // A session starts from its own id and type, which are replaced when the
                    // session wraps a public account.
                    var session = value as Session;
                    id = session.Sid;
                    type = session.SessionType.ToString();
                    var pa = session.Object as PublicAccountBase;
                    if (pa != null)
                    {
                        // A private public account returns a card navigation parameter instead of
                        // a dictionary, which is why the return type is object.
                        if (pa.DetailInfo.PAccountStatus == PaStatus.kStatusPrivate)
                        {
                            var param = new PaCardNavigationParam() { Pid = pa.Pid, Source = PACardPageNavigateSource.SessionList };
                            return param;
                        }
                        else
                        {
                            // A session wrapping a public account with Pid "p1" yields id "p1" and
                            // stype kSessionPublicAccount, not the session's own Sid.
                            id = pa.Pid;
                            type = SessionType.kSessionPublicAccount.ToString();
                        }
                    }
                }

                // The original value is also passed under "object", so the target page receives
                // the source object alongside id and stype.
                var parameters = new ParameterDictionary();
                parameters.Add("id", id);
                parameters.Add("stype", type);
                parameters.Add("object", value);
                return parameters;
            }
            return null;
        }
    }
}
