/*
 * Starts the app's calls from the UI layer: a call record or a typed number passes through
 * network, own-number, permission and quota checks. It then ends in one of three places: a
 * dial-back screen that triggers the VOIP call, the phone's native dialer, or the star coin page.
 * StartYxCall dispatches on record type to StartEcpMakeCall or StartEcpMakeConference.
 * StartEcpMakeCallWithCheckNumber normalizes a raw number first, and
 * StartEcpMakeCallWithPermission adds a confirm dialog in front. The two dialog methods wrap a
 * CustomMessageBox in a TaskCompletionSource so callers can await the user's choice. First-call
 * prompts are remembered through SettingHelper keys.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel.Calls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Resources;
using prilalix.View;
using prilalix.Service.Helpers;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using Windows.Foundation;

namespace prilalix.ViewModel {
    /// <summary>
    /// 主要是API调用
    /// </summary>
    static class PrilalixCallHelper {
        /// <summary>
        /// 按呼叫记录发起易信呼叫
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static async Task<bool> StartYxCall(BaseCallRecord record) {
            // A null record yields false with no UI shown, and any CallType other than the two
            // handled below also leaves ret false.
            if (record == null) { return false; }
            var ret = false;
            switch (record.CallType)
            {
                case YxCallType.kPrivateCall:
                    var pc_record = record as PrivateCallRecord;
                    if (pc_record != null) {
                        // CallNumber is the number dialled, while FullNumber is passed on as the
                        // number to show.
                        ret = await StartEcpMakeCall(pc_record.CallNumber,pc_record.FullNumber);
                    }
                    break;
                case YxCallType.kConferenceCall:
                    // The record is cast the same way as in the private case and its Numbers are
                    // handed on, so a failed cast leaves ret false.
                    var conf_record = record as PrivateCallRecord;
                    if (conf_record != null) {
                        ret = await StartEcpMakeConference(conf_record.Numbers);
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Runs its checks in a fixed order and returns false when one stops the call. Once the ecp
        /// branch is entered it returns true, whether the dial-back screen, the dialer, the star
        /// coin page or nothing followed.
        /// </summary>
        public static async Task<bool> StartEcpMakeCall(string call_number, string show_number, long channelid = 0)
        {
            // The flag is stored before the prompt is awaited, so the first-dial notice appears
            // only once even if the dialog is not confirmed.
            if (!prilalix.Service.Helpers.SettingHelper.ExistKey(VoipSetTag.YxPrivateFirstCall.ToString()))
            {
                //首次拨打提示
                prilalix.Service.Helpers.SettingHelper.SetValue(VoipSetTag.YxPrivateFirstCall.ToString(), true);
                await prilalix.Common.Controls.YxMessageBox.ShowConfirmBoxAsync(AppResources.Current["YxCallFirstDial"], "");
            }

            // This stop applies only to the first offline attempt: once the key exists, later
            // attempts without network fall through to the remaining checks.
            if (!NetworkUtil.IsNetworkAvailable() &&
                !prilalix.Service.Helpers.SettingHelper.ExistKey(VoipSetTag.YxPrivateFirstCallWithNetUnavailable.ToString()))
            {
                //网络不可用时的首次拨打提示
                prilalix.Service.Helpers.SettingHelper.SetValue(VoipSetTag.YxPrivateFirstCallWithNetUnavailable.ToString(), true);
                await prilalix.Common.Controls.YxMessageBox.ShowConfirmBoxAsync(AppResources.Current["YxCallFirstDialWithNetUnavailable"], "");
                return false;
            }

            // Dialling the user's own mobile is refused with a toast shown for 2000 ms.
            if (prilalix.Service.Helpers.UsersHelper.IsMyMobile(call_number))
            {
                prilalix.Common.Controls.SlidePrompt.Toast(AppResources.Current["NotCallMe"], 2000);
                return false;
            }

            VoipPermissionParam per_value = prilalix.Service.Helpers.VoipHelper.GetPermissionInfo();
            // service_init_state_ is checked before ecp_call_enable_, so the retry toast wins when
            // both flags are set.
            if (per_value.service_init_state_)
            {
                prilalix.Common.Controls.SlidePrompt.Toast(AppResources.Current["CallFailedWithRetry"], 2000);
                return false;
            }
            else if (per_value.ecp_call_enable_)
            {
                // With inland minutes left, the call goes through a dial-back screen; otherwise
                // the user picks between the native dialer and star coins.
                if (prilalix.Service.Helpers.VoipHelper.HasInlandRemainTime())
                {
                    Windows.Foundation.TypedEventHandler<object, DialStateChangedEventArgs> handle = null;
                    // The handler dials only when the dial-back state turns to kDialing; it is not
                    // detached here, so each later change to kDialing would invoke the call again.
                    handle = (s, e) =>
                        {
                            if (e.NewState == DialBackState.kDialing)
                            {
                                prilalix.Service.Helpers.VoipHelper.InvokeEcpMakeCall(call_number, show_number, "", channelid);
                            }
                        };

                    var dial_back = new DialBackTask();
                    dial_back.DialStateChanged += handle;
                    dial_back.Show();
                }
                else
                {
                    // Result 1 comes from the phone call button and 2 from the star coin button; 0
                    // comes from cancel or dismissal and does nothing.
                    var result = await IsPhoneCallPermission();
                    if (result == 1)
                    {
                        StartPhoneCall(call_number, null);
                    }
                    else if (result == 2)
                    {
                        prilalix.Service.Helpers.StarCoinHelper.GoStarCoinPage();
                    }
                }
            }
            else
            {
                // When ecp calling is not enabled, the user sees the overseas-not-supported toast.
                prilalix.Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["NotSupportedOversea"], 2000);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Confirms with the user first, looking up the display name from the phone book; a
        /// declined dialog returns false before any of StartEcpMakeCall's checks run.
        /// </summary>
        public static async Task<bool> StartEcpMakeCallWithPermission(string call_number, string show_number, long channelid = 0)
        {
            if (await IsYxCallPermission(call_number, null))
            {
                return await StartEcpMakeCall(call_number, show_number, channelid);
            }

            return false;
        }

        public static void StartEcpMakeCallWithCheckNumber(string phone, bool need_permission = false)
        {
            string number;
            // CheckNumber fills number with the form to dial. A result of -1 or -2 shows a toast,
            // 0 or 1 proceeds, and any other value is ignored silently.
            int num_check_state = prilalix.Service.Helpers.VoipHelper.CheckNumber(phone, out number);
            switch (num_check_state)
            {
                case -1:
                    prilalix.Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["PhoneNumberUnavailable"], 2000);
                    break;
                case -2:
                    prilalix.Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["PleaseInputAreaCode"], 2000);
                    break;
                case 0:
                case 1:
                    // Both calls are started without awaiting, so this method returns before any
                    // dialog closes and their bool results are dropped. The raw phone is passed as
                    // the number to display.
                    if (need_permission)
                    {
                        StartEcpMakeCallWithPermission(number, phone).ConfigureAwait(false);
                    }
                    else
                    {
                        StartEcpMakeCall(number, phone);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Follows StartEcpMakeCall for a conference, but has no first-call, network or own-number
        /// checks; it uses ecp_conf_enable_ and the conference quota instead.
        /// </summary>
        public static async Task<bool> StartEcpMakeConference(IEnumerable<string> phone_numbers)
        {
            VoipPermissionParam per_value = prilalix.Service.Helpers.VoipHelper.GetPermissionInfo();
            if (per_value.service_init_state_)
            {
                prilalix.Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["CallFailedWithRetry"], 2000);
                return false;
            }
            else if (per_value.ecp_conf_enable_)
            {
                if (prilalix.Service.Helpers.VoipHelper.HasConfRemainTime())
                {
                    Windows.Foundation.TypedEventHandler<object, DialStateChangedEventArgs> handle = null;
                    handle = (s, e) =>
                        {
                            if (e.NewState == DialBackState.kDialing)
                            {
                                // phone_numbers is captured by the handler and enumerated only
                                // when the dial-back screen reaches kDialing.
                                prilalix.Service.Helpers.VoipHelper.InvokeEcpMakeConference(phone_numbers);
                            }
                        };

                    var dial_back = new DialBackTask();
                    dial_back.DialStateChanged += handle;
                    dial_back.Show();
                }
                else
                {
                    // Passing isconfcall as true hides the phone call button, so only 2 (star
                    // coin) or 0 can come back.
                    var result = await IsPhoneCallPermission(null, true, true);
                    if (result == 2)
                    {
                        prilalix.Service.Helpers.StarCoinHelper.GoStarCoinPage();
                    }
                }
            }
            else
            {
                SlidePrompt.Toast(AppResources.Current["ConfOnlySupportedInland"], 2000);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拨打传统电话
        /// </summary>
        /// <param name="phone_number"> 目标号码 </param>
        /// <param name="display_name"> 显示名称 </param>
        /// <returns></returns>
        public static bool StartPhoneCall(string phone_number, string display_name)
        {
            // A blank or whitespace name is replaced by the phone book name for the number before
            // the system dialer UI opens.
            if (string.IsNullOrWhiteSpace(display_name))
            {
                display_name = UsersHelper.GetNameForPhoneBook(phone_number);
            }
            PhoneCallManager.ShowPhoneCallUI(phone_number, display_name);

            // Always returns true, because the outcome of the native call UI is not observed.
            return true;
        }

        /// <summary>
        /// Builds a balance-not-enough dialog and returns a task that completes with 2 for star
        /// coin, 1 for phone call, or 0 for cancel or dismissal. A non-blank content replaces the
        /// default message, which depends on isconfcall.
        /// </summary>
        public static Task<int> IsPhoneCallPermission(string content = null, bool isconfcall = false, bool show_starcoin = true)
        {
            TaskCompletionSource<int> tcs = new TaskCompletionSource<int>();
            // Buttons are stacked here in a fixed order: star coin, then phone call, then cancel.
            // Only the cancel button is always present.
            StackPanel panel = new StackPanel() { Orientation = Orientation.Vertical, Margin = new Thickness(0, 10, 0, -6) };
            CustomMessageBox messageBox = new CustomMessageBox(CustomMessageBoxButton.None)
            {
                Message = !string.IsNullOrWhiteSpace(content) ? content :
                    (isconfcall ? AppResources.Current["EcpConfCallBalanceNotEnough"] : AppResources.Current["PrivateBalanceNotEnough"]),
                Content = panel
            };
            if (show_starcoin)
            {
                var starcoin = new Button() { Content = AppResources.Current["RedeemWithStarCoin"], HorizontalAlignment = HorizontalAlignment.Stretch, Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style };
                starcoin.Click += (obj, args) =>
                {
                    messageBox.Hide();
                    // TrySetResult lets only the first of the button clicks and the Dismissed
                    // event set the result; any later one is ignored.
                    tcs.TrySetResult(2);
                };
                panel.Children.Add(starcoin);
            }
            if (!isconfcall)
            {
                var phonecall = new Button() { Content = AppResources.Current["UsePhoneCall"], HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(0, 20, 0, 0), Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style };
                phonecall.Click += (obj, args) =>
                {
                    messageBox.Hide();
                    tcs.TrySetResult(1);
                };
                panel.Children.Add(phonecall);
            }
            var cancel = new Button() { Content = AppResources.Current["Cancel"], HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(0, 20, 0, 0), Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style };
            cancel.Click += (obj, args) =>
            {
                messageBox.Hide();
                tcs.TrySetResult(0);
            };
            panel.Children.Add(cancel);
            // Closing the box without a button also completes the task with 0, so awaiting callers
            // still get a result.
            messageBox.Dismissed += (s, e) =>
            {
                tcs.TrySetResult(0);
            };
            messageBox.Show();
            return tcs.Task;
        }

        /// <summary>
        /// Shows an OK/Cancel box titled for a private call, with the contact name as its message.
        /// The task becomes true only when the left button, labelled Call, closes it.
        /// </summary>
        public static Task<bool> IsYxCallPermission(string phone_number, string display_name)
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

            if (string.IsNullOrWhiteSpace(display_name))
            {
                display_name = UsersHelper.GetNameForPhoneBook(phone_number);
            }

            var messageBox = new CustomMessageBox(CustomMessageBoxButton.OkCancel)
            {
                Title = AppResources.Current["UserPrivateCall"],
                Message = display_name,
                LeftButtonContent = AppResources.Current["Call"],
            };
            messageBox.Dismissed += (s, e) =>
            {
                // Any other close result, including the right button, yields false.
                tcs.TrySetResult(e.Result == CustomMessageBoxResult.LeftButton);
            };
            messageBox.Show();
            return tcs.Task;
        }
    }
}
