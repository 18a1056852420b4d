/*
 * Shows a short text notice in its own Popup: it slides in from the right, stays for a set time,
 * then slides back out. StartPrompt queues DoPrompt on the main view's dispatcher, which builds
 * the popup, loads the slide-in storyboard from a XAML file and starts it. When the slide-in ends,
 * a one-shot Timer is stored against the popup. When that timer fires, OnFadeInTimerout drops it
 * and runs the slide-out storyboard, which closes the popup. If the page that was shown first
 * unloads earlier, the waiting timers are disposed and their popups closed at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Resources;
using Windows.System;


namespace prilalix.Common.Controls
{
    public class SlidePrompt
    {
        private static WeakReference<string> _fadeInXaml = new WeakReference<string>(null);
        /// <summary>
        /// Slide-out XAML text shared across instances through a weak reference. It may be
        /// collected, and is then read from file again.
        /// </summary>
        private static WeakReference<string> _fadeOutXaml = new WeakReference<string>(null);

        private Page _currentPage;
        /// <summary>
        /// Popups that have slid in and are waiting out their display time, each with the timer
        /// that will start its slide-out.
        /// </summary>
        private Dictionary<UIElement, Timer> _records = new Dictionary<UIElement, Timer>();
        internal SlidePrompt()
        {
        }

        /// <summary>
        /// Disposing the timers keeps the slide-out from starting once the page is gone; the popups
        /// close without animation.
        /// </summary>
        private void _currentPage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_records != null)
            {
                foreach (var item in _records)
                {
                    item.Value.Dispose();
                    var popup = (Popup)item.Key;
                    popup.IsOpen = false;
                }
            }
            _currentPage = null;
        }

        /// <summary>
        /// Being async void, it returns to the caller as soon as the work is queued, before the
        /// notice appears.
        /// </summary>
        public async void StartPrompt(string text, int dueTime = 2000, Action action = null)
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                () => DoPrompt(text, dueTime, action));
        }

        /// <summary>
        /// Each call gets a new SlidePrompt, so its record table only ever holds this one popup.
        /// </summary>
        public static void Toast(string text, int dueTime = 2000, Action action = null)
        {
            var prompt = new SlidePrompt();
            prompt.StartPrompt(text, dueTime, action);
        }

        private async void DoPrompt(string text, int dueTime, Action action)
        {
            //存储弹出提示窗口的根节点
            var currentPage = Window.Current.Content as Frame;
            // The page shown now: when it goes, its notices go with it (_currentPage_Unloaded).
            _currentPage = currentPage.Content as Page;
            _currentPage.Unloaded += _currentPage_Unloaded;
            var _popupContainer = new Popup();
            
            //生成提示窗口
            var promptControl = new PromptControl();
            promptControl.SetText(text);
            promptControl.Opacity = 0.75;
            promptControl.VerticalAlignment = VerticalAlignment.Bottom;
            promptControl.HorizontalAlignment = HorizontalAlignment.Right;
            //设置弹出窗口
            _popupContainer.Child = promptControl;
            _popupContainer.IsLightDismissEnabled = false;

            //从右向左滑动动画
            var xaml = await GetStoryBoardXaml("InFromRight.xaml");
            var slideLeftFadeIn = CreateStoryBoard(xaml);
            var Animation = slideLeftFadeIn.Children[0] as DoubleAnimationUsingKeyFrames;
            // Starts off screen at twice the window width and ends at 0; with a width of 400 the
            // value goes from 800 to 0. This needs the XAML's first child to be a key-frame
            // animation with at least two frames.
            Animation.KeyFrames[0].Value = CoreApplication.MainView.CoreWindow.Bounds.Width*2;
            Animation.KeyFrames[1].Value = 0;
            Storyboard.SetTarget(slideLeftFadeIn, _popupContainer);

            //如果有辅助操作，则添加辅助操作的点击事件处理
            if (null != action)
            {
                // Tapping the notice only runs the action; it neither closes the notice nor
                // shortens its timer.
                TappedEventHandler handler = (sender, e) =>
                 {
                     action();
                 };
                promptControl.Tapped += handler;
            }

            slideLeftFadeIn.Completed += (sender, args) =>
            {
                slideLeftFadeIn.Stop();//在动画结束后停止动画
                // A period of -1 makes the timer fire once, dueTime ms after the slide-in ends
                // (2000 by default), with the popup as its state.
                var timer = new Timer(OnFadeInTimerout, _popupContainer, dueTime, -1);
                this._records[_popupContainer] = timer;//将动画定时器保存起来，用于延长动画或者缩短动画
            };
            slideLeftFadeIn.Begin();
            _popupContainer.IsOpen = true;
        }

        /// <summary>
        /// Timer callbacks run on a pool thread, so all popup and storyboard work is sent back to
        /// the main view's dispatcher.
        /// </summary>
        private async void OnFadeInTimerout(object obj)
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                async () =>
                {
                    var element = obj as UIElement;
                    if (element != null)
                    {
                        var timer = this._records[element];
                        if (timer != null)
                        {
                            timer.Dispose();
                            this._records.Remove(element);
                        }
                        string xaml;
                        // TryGetTarget leaves xaml null when nothing is cached or the text was
                        // collected; the file is then read and cached again.
                        _fadeOutXaml.TryGetTarget(out xaml);
                        if (xaml == null)
                        {
                            xaml = await GetStoryBoardXaml("SlideRightFadeOut.xaml");
                            _fadeOutXaml.SetTarget(xaml);
                        }

                        var slideRighFadeOut = CreateStoryBoard(xaml);

                        var Animation = slideRighFadeOut.Children[0] as DoubleAnimationUsingKeyFrames;
                        Animation.KeyFrames[0].Value = 0;
                        // Mirror of the slide-in, from 0 out to one window width, for example 0 to
                        // 400 on a 400-wide window.
                        Animation.KeyFrames[1].Value = CoreApplication.MainView.CoreWindow.Bounds.Width;
                        Storyboard.SetTarget(slideRighFadeOut, element);
                        slideRighFadeOut.Completed += (a, b) =>
                        {
                            slideRighFadeOut.Stop();
                            var popup = (Popup)element;
                            popup.IsOpen = false;
                        };//设置动画完成后的动作
                        slideRighFadeOut.Begin();
                    }
                });
        }

        private Storyboard CreateStoryBoard(string xaml)
        {
            // A new Storyboard is parsed on every call, so each popup gets its own. The result is
            // null if the root element is not a Storyboard.
            var story = XamlReader.Load(xaml) as Storyboard;
            return story;
        }

        private static async Task<string> GetStoryBoardXaml(string filename)
        {
            // The file is looked up in a fixed effect folder under the installed package folder; a
            // missing file makes the awaited GetFileAsync throw.
            var xamlPath = "/prilalix.Core/Common/Controls/Effect/" + filename;//设置xalm的路径
            var file = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(xamlPath);
            var xaml = await Windows.Storage.FileIO.ReadTextAsync(file);
            return xaml;
        }
    }
}
