/*
 * Code-behind for the session page, which uses a SessionPageVM as its data context and keeps the
 * page cached between navigations. While the page is shown it listens to two view-model events.
 * One moves keyboard focus to the input box. The other scrolls the message list to the bottom or
 * to a given index, or in sense mode scrolls only when the user is already at the bottom and
 * otherwise shows a new-message tip that a timer hides after five seconds. Leaving the page
 * forwards the navigation to the view model, unsubscribes those handlers and may turn off page
 * caching.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using nbiz.provider;
using prilalix.Common;
using prilalix.Data;
using prilalix.Service;
using prilalix.ViewModel;

namespace prilalix.View
{
    public sealed partial class SessionPage : AwarePage
    {
        /// <summary>
        /// This is fetched lazily on the first sense-mode scroll and then reused for every later
        /// distance check.
        /// </summary>
        private ScrollViewer _uiMsgListViewInnerScrollViewer;    // 会话列表内部ScrollViewer

        public SessionPage()
        {
            this.InitializeComponent();
            this.DataContext = new SessionPageVM();
            // Required keeps this instance and its view model when navigating away, so returning
            // reuses them until OnNavigatedFrom switches caching to Disabled.
            NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            IViewModel vm = this.DataContext as IViewModel;
            if (null == vm || null == e)
            {
                return;
            }
            vm.OnNavigatedFrom(e);

            SessionPageVM model = vm as SessionPageVM;
            // Handlers are detached here and reattached in OnNavigatedTo. A cached page that is
            // shown again therefore holds one subscription per event, and a page that is off
            // screen ignores view-model events.
            model.InputBoxFocusStateHandler -= SessionPageVM_InputBoxFocusStateHandler;
            model.MsgListViewScrollHandler -= SessionPageVM_MsgListViewScrollHandler;
            // 如果是去向聊天记录或导航，则清除NavigationCacheMode.Required对内存节省意义不大；如果是退回到之前的页面，就要设为禁用
            if (e.NavigationMode == NavigationMode.Back || (e.NavigationMode == NavigationMode.New && e.Content.GetType() == typeof(SessionPage)))
            {
                NavigationCacheMode = NavigationCacheMode.Disabled;
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            IViewModel vm = this.DataContext as IViewModel;
            if (null == vm || null == e)
            {
                return;
            }
            vm.OnNavigatedTo(e);

            SessionPageVM model = vm as SessionPageVM;
            model.InputBoxFocusStateHandler += SessionPageVM_InputBoxFocusStateHandler;
            model.MsgListViewScrollHandler += SessionPageVM_MsgListViewScrollHandler;
        }

        private void SessionPageVM_MsgListViewScrollHandler(object sender, MsgListViewScrollArgs e)
        {
            // With no items there is nothing to scroll to, and Last() would throw on an empty
            // list.
            if (null == this.MsgListView.Items || this.MsgListView.Items.Count == 0)
            {
                return;
            }

            // kBottom and kAny scroll unconditionally. For kAny, e.Index must lie within the item
            // range or the indexer throws.
            if (e.Pos == ScrollPosTypeEnum.kBottom)
            {
                // 滚动到最底部
                this.MsgListView.ScrollIntoView(this.MsgListView.Items.Last());
            }
            else if (e.Pos == ScrollPosTypeEnum.kAny)
            {
                // 直接到具体某条消息
                this.MsgListView.ScrollIntoView(this.MsgListView.Items[e.Index]);
            }
            else if (e.Pos == ScrollPosTypeEnum.kSense)
            {
                // 基于ListView现在所处的实际位置决定是否滚动
                if (null == _uiMsgListViewInnerScrollViewer)
                {
                    _uiMsgListViewInnerScrollViewer = this.MsgListView.AccessInnerScrollViewer();
                }

                // distance is the pixels left below the viewport. For example, extent 2000, offset
                // 1400 and viewport 600 give 0, while offset 1000 gives 400. The int cast
                // truncates, so 1.9 becomes 1.
                int distance = (int)(_uiMsgListViewInnerScrollViewer.ExtentHeight
                                    - _uiMsgListViewInnerScrollViewer.VerticalOffset
                                    - _uiMsgListViewInnerScrollViewer.ViewportHeight);
                // Being within one pixel of the bottom counts as at the bottom, so the list
                // follows new messages. Otherwise the reading position is kept and this session's
                // new-message tip is shown.
                if (distance <= 1)
                {
                    this.MsgListView.ScrollIntoView(this.MsgListView.Items.Last());
                }
                else
                {
                    SessionPageVM vm = this.DataContext as SessionPageVM;
                    SessionService sessionService = DataCenter.GetService<SessionService>();
                    sessionService.SetLastNewMsgTip(vm.SessionId);
                    sessionService.SetNewMsgTipVisible(vm.SessionId, true);
                    // Each such case starts a timer of its own.
                    TimerToHideNewMsgTip();
                }
            }
        }

        private void TimerToHideNewMsgTip()
        {
            DispatcherTimer tipTimer = new DispatcherTimer();
            // The tip stays visible for 5000 ms before HideNewMsgTip runs.
            tipTimer.Interval = TimeSpan.FromMilliseconds(5000);
            tipTimer.Tick += HideNewMsgTip;
            tipTimer.Start();
        }

        private void HideNewMsgTip(object sender, object e)
        {
            DispatcherTimer tipTimer = sender as DispatcherTimer;
            // Stopping makes each timer fire only once. Setting the local variable to null does
            // not touch the timer itself.
            tipTimer.Stop();
            tipTimer = null;
            // 隐藏
            DoHideNewMsgTip();
        }

        private void DoHideNewMsgTip()
        {
            SessionService sessionService = DataCenter.GetService<SessionService>();
            // Clears the last-tip value set in the scroll handler, then hides the tip for the
            // page's current session.
            sessionService.SetLastNewMsgTip(string.Empty);
            sessionService.SetNewMsgTipVisible((this.DataContext as SessionPageVM).SessionId, false);
        }

        /// <summary>
        /// The menu's keyboard button: back from the public account menu to normal input.
        /// </summary>
        private void PublicAccountMenuPanel_InputPanelChanged(object sender, EventArgs e)
        {
            SessionPageVM vm = this.DataContext as SessionPageVM;
            if (vm != null)
            {
                vm.OnInputPanelChanged();
            }
        }

        /// <summary>
        /// Double-tapping a text bubble shows its text full screen. The tap is marked handled, so the
        /// list's own double tap (a voice recording) does not fire as well.
        /// </summary>
        private void TextBubble_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            e.Handled = true;
            (this.DataContext as SessionPageVM).TextViewerCommand.Execute((sender as TextBlock).Text);
        }

        /// <summary>
        /// 输入框的焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SessionPageVM_InputBoxFocusStateHandler(object sender, TextBoxFocusStateArgs e)
        {
            // The view model chooses the FocusState, and the page only applies it to its InputBox.
            this.InputBox.Focus(e.State);
        }
    }
}
