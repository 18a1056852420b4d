/*
 * Runs a dial-back popup through timed states and raises an event on each state change. Show
 * subscribes to the voice service's call and conference result events, shows the popup and starts
 * a one-shot timer. When the timer fires, a waiting task moves to dialing; any other state closes
 * the popup. A non-200 result sets the failed state and may show an error, then either closes
 * after a delay or offers a phone call fallback. Close runs the cleanup on the UI dispatcher,
 * which releases the timer, the popup and the event subscriptions.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using prilalix.Common.Controls;
using prilalix.Service;
using nbiz.provider;
using prilalix.ViewModel;
using prilalix.Service.Helpers;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace prilalix.View
{
    /// <summary>
    /// Carries the previous and new state of one transition.
    /// </summary>
    public class DialStateChangedEventArgs
    {
        public DialStateChangedEventArgs(DialBackState oldState, DialBackState newState)
        {
            this.OldState = oldState;
            this.NewState = newState;
        }
        public DialBackState OldState { get; private set; }
        public DialBackState NewState { get; private set; }
    }

    public class DialBackTask
    {
        private Timer timer_;

        public event TypedEventHandler<object, DialStateChangedEventArgs> DialStateChanged;

        /// <summary>
        /// Milliseconds spent in the dialing state before the timer fires again and closes the
        /// popup.
        /// </summary>
        private readonly int time_period = 11000;
        /// <summary>
        /// Milliseconds an error toast stays visible before the popup closes.
        /// </summary>
        private readonly int failed_time_period = 4000;
        /// <summary>
        /// Milliseconds from Show to the first timer callback.
        /// </summary>
        private readonly int start_time_period = 4000;

        private PopupUIBase _parentContainer = new PopupUIBase();

        public DialBackTask()
        {   
            this._parentContainer.BackPressed += new EventHandler<System.ComponentModel.CancelEventArgs>(_parentContainer_BackPressed);
        }

        DialBackState state_;
        private DialBackState State
        {
            get { return state_; }
            set
            {
                // Assigning the current state again is ignored, so DialStateChanged fires only on
                // a real change.
                if (state_ == value)
                {
                    return;
                }
                var oldState = state_;
                state_ = value;
                this.OnDialStateChanged(oldState, value);

            }
        }

        private void OnDialStateChanged(DialBackState oldState, DialBackState newState) {
            if (DialStateChanged != null) {
                DialStateChanged(this, new DialStateChangedEventArgs(oldState, newState));
            }
        }

        /// <summary>
        /// Back is blocked while dialing. While waiting, the task is first marked canceled. In any
        /// other state it just closes, and Close is not awaited here.
        /// </summary>
        void _parentContainer_BackPressed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.state_ == DialBackState.kDialing)
            {
                e.Cancel = true; return;
            }
            if (this.state_ == DialBackState.kWaiting)
            {
                this.State = DialBackState.kCanceled;
            }
            this.Close();
        }

        public void Show()
        {
            var vs = DataCenter.GetService<VoipService>();
            if (vs == null) return;
            vs.EcpMakeCallHandler += vs_EcpMakeCallHandler;
            vs.EcpMakeConfHandler += vs_EcpMakeConfHandler;
            this._parentContainer.ChildElement = new DialBack();
            // A period of -1 makes the timer fire once; OnTimerCallback re-arms it with Change
            // when it needs a second firing.
            timer_ = new Timer(OnTimerCallback, this, start_time_period, -1);
            
            this._parentContainer.Show();
        }

        async void vs_EcpMakeConfHandler(object sender, VoipEventArgs args)
        {
            // Code 200 counts as success and leaves the state unchanged.
            if ((int)args.Code == 200)
            {
                return;
            }
            this.State = DialBackState.kFailed;
            var code = VoipHelper.GetConferenceError((int)args.Code);
            // If the code maps to no error text, the state is failed but the popup stays open
            // until the timer callback closes it.
            if (!string.IsNullOrWhiteSpace(code))
            {
                SlidePrompt.Toast(code);
                await Task.Delay(failed_time_period);
                await this.Close();
            }
        }
        async void vs_EcpMakeCallHandler(object sender, VoipEventArgs args)
        {
            if ((int)args.Code == 200)
            {
                return;
            }
            this.State = DialBackState.kFailed;
            var code = VoipHelper.GetEcpCallError((int)args.Code);
            if (!string.IsNullOrWhiteSpace(code))
            {
                // For codes 8001 and 8002, the popup closes first and the user is asked about a
                // fallback. Result 1 calls the number in the request parameter, result 2 opens the
                // star coin page, and any other result does nothing.
                if ((int)args.Code == 8001 || (int)args.Code == 8002)
                {
                    await this.Close();
                    EcpMakeCallParam param = (EcpMakeCallParam)args.Param;

                    var result = await PrilalixCallHelper.IsPhoneCallPermission(code, false, false);

                    switch (result)
                    {
                        case 1:
                            PrilalixCallHelper.StartPhoneCall(param.full_call_num_, null);
                            break;
                        case 2:
                            //付费电话权限设定连接[3G/4G开通]
                            StarCoinHelper.GoStarCoinPage();
                            break;
                    }
                }
                else
                {
                    SlidePrompt.Toast(code);
                    await Task.Delay(failed_time_period);
                    await this.Close();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the State setter raises DialStateChanged on that
        /// thread, not the UI thread.
        /// </summary>
        private void OnTimerCallback(object state)
        {
            if (this.state_ == DialBackState.kWaiting)
            {
                this.timer_.Change(this.time_period, -1);

                this.State = DialBackState.kDialing;
                return;
            }
            this.Close();
        }
        /// <summary>
        /// CloseUnsafe is async void, so this await can finish before the popup's CloseAsync
        /// completes.
        /// </summary>
        private async Task Close()
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(CloseUnsafe));
        }

        private async void CloseUnsafe()
        {
            // Nulling the timer after Dispose lets a later Close skip it. Close can run more than
            // once, from both the failure path and the timer.
            if (this.timer_ != null) this.timer_.Dispose();
            this.timer_ = null;
            if (this._parentContainer != null) await this._parentContainer.CloseAsync();

            VoipService vs = DataCenter.GetService<VoipService>();
            if (vs != null) {
                vs.EcpMakeCallHandler -= this.vs_EcpMakeCallHandler;
                vs.EcpMakeConfHandler -= this.vs_EcpMakeConfHandler;
            }
        }


    }
}
