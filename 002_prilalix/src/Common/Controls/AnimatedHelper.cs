/*
 * Finds the Image elements inside the window bounds whose Source is an AnimatedSource and passes
 * them to WeakTimerManager.Wake. CheckAnimatedSource() merges overlapping requests: a call made
 * while a check is running only sets a flag, and the running loop then makes one more pass. Each
 * pass runs the scan on the main view's dispatcher and awaits a TaskCompletionSource that
 * completes once the scan ends.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 推送可用图片的动画
    /// </summary>
    public static class AnimatedHelper
    {
        //检查状态
        static bool isChecking = false;
        //检查尚待处理
        static bool needRecheck_ = false;

        /// <summary>
        /// 触发线程检查是否存在可用的
        /// </summary>
        /// <returns></returns>
        public static async System.Threading.Tasks.Task CheckAnimatedSource()
        {
            // Read once, so any extra pass in the loop reuses the bounds from this first call.
            var bounds = Window.Current.Bounds;

            if (isChecking || needRecheck_)
            {
                // Any number of calls during a check become a single extra pass.
                needRecheck_ = true;
                return;
            }

            do
            {
                // Cleared before the await, so a request arriving during the await starts another
                // pass.
                needRecheck_ = false;
                isChecking = true;
                await CheckAnimatedSourceAsync(bounds);
                isChecking = false;
            } while (needRecheck_);
        }

        /// <summary>
        /// 异步检查可用的动态图片并推送
        /// </summary>
        public static System.Threading.Tasks.Task<bool> CheckAnimatedSourceAsync(Rect rt)
        {
            System.Threading.Tasks.TaskCompletionSource<bool> checkAnimatedSourceTask_ = new System.Threading.Tasks.TaskCompletionSource<bool>();
            // The returned task completes only through SetResult inside the callback, not through
            // RunAsync's own result.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                CheckAnimatedSource(rt);
                checkAnimatedSourceTask_.SetResult(true);
            });
            return checkAnimatedSourceTask_.Task;
        }

        /// <summary>
        /// 检查可用的动态图片并推送
        /// </summary>
        public static void CheckAnimatedSource(Rect rt)
        {
            List<Image> validImages=new List<Image>();
            try
            {
                // Only elements hit-tested in the given rectangle are returned; any exception
                // leaves the list empty.
                var elmentList = VisualTreeHelper.FindElementsInHostCoordinates(rt, Window.Current.Content, false);
                foreach (var elment in elmentList)
                {
                    if (elment is Image)
                    {
                        validImages.Add(elment as Image);
                    }
                }
            }
            catch (Exception)
            { }
            List<IWeakTimerEvent> sourceList = new List<IWeakTimerEvent>();
            foreach (var image in validImages)
            {
                var imageSource = image.Source as AnimatedSource;
                if (imageSource!=null)
                {
                    sourceList.Add(imageSource);
                }
            }
            // Wake is called even when no animated sources were found.
            WeakTimerManager.Wake(sourceList);
        }
    }
}
