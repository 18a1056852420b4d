/*
 * Tracks how far a ScrollViewer's content is stretched past its top or bottom edge, and reports it
 * through ActualPullDistance and three events. A 1 ms Storyboard acts as a polling loop: each time
 * it completes, sb_Completed measures the content against the viewport, updates the distance and
 * restarts the storyboard. The loop starts on Loaded or when a view change lands on either edge.
 * It stops when the user drags away from an edge, on Unloaded or on detach. StretchingTop and
 * StretchingBottom fire when scrolling settles at an edge, and StretchingCompleted fires when a
 * stretch springs back to zero, carrying the direction and the largest distance seen.
 */
using System;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using prilalix.Common.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// 橡皮筋弹性滚动效果控件
    /// </summary>
    public class ScrollViewerBehavior : Behavior<ScrollViewer>
    {
        public event EventHandler StretchingTop;
        public event EventHandler StretchingBottom;
        public event EventHandler StretchingCompleted;

        /// <summary>
        /// Positive while the content is pulled down below the top edge, negative while it is
        /// pulled up above the bottom edge, and 0 otherwise. It is bindable so the UI can follow
        /// the stretch.
        /// </summary>
        public static readonly DependencyProperty ActualPullDistanceProperty =
            DependencyProperty.Register("ActualPullDistance", typeof(double), typeof(ScrollViewerBehavior), new PropertyMetadata(default(double)));

        public double ActualPullDistance
        {
            get { return (double)GetValue(ActualPullDistanceProperty); }
            set { SetValue(ActualPullDistanceProperty, value); }
        }

        private ScrollViewer scrollViewer;
        private UIElement itemsPresenter;
        private Storyboard verticalOffsetAnimation;
        /// <summary>
        /// The largest absolute pull seen during the current stretch. It is reset to 0 after each
        /// StretchingCompleted.
        /// </summary>
        private double max_stretching;

        private Storyboard CreateStoryboard()
        {
            Storyboard storyboard = new Storyboard();
            // The near-zero duration makes Completed fire almost every frame, so the handler works
            // as a per-frame poll rather than as an animation.
            storyboard.Duration = new Duration(TimeSpan.FromMilliseconds(1.0));
            storyboard.Completed += sb_Completed;
            return storyboard;
        }
        private void sb_Completed(object sender, object e)
        {
            double last = this.ActualPullDistance;
            // A Top above 0 means a gap has opened above the content; a Bottom below
            // ViewportHeight means a gap has opened below it.
            Rect bounds = itemsPresenter.GetBoundingRect(this.scrollViewer);
            if (bounds.Top > 0)
            {
                this.ActualPullDistance = bounds.Top;
                this.max_stretching = Math.Max(this.ActualPullDistance, this.max_stretching);
            }
            else if (bounds.Bottom < scrollViewer.ViewportHeight)
            {
                // The bottom-edge distance is negative and rounded to two decimals. For example, a
                // Bottom of 559.996 with a viewport of 600 gives -40.
                this.ActualPullDistance = Math.Round(bounds.Bottom - scrollViewer.ViewportHeight, 2);
                this.max_stretching = Math.Max(Math.Abs(this.ActualPullDistance), this.max_stretching);
            }
            else
            {
                this.ActualPullDistance = 0;
            }

            //  触发回弹完成动作
            if (last > 0 && this.ActualPullDistance == 0)
            {
                this.OnStretchingCompleted(new StretchingCompletedEventArgs(StretchingType.kDown, this.max_stretching));
                this.max_stretching = 0;    
            }
            if (last < 0 && this.ActualPullDistance == 0)
            {
                this.OnStretchingCompleted(new StretchingCompletedEventArgs(StretchingType.kUp, this.max_stretching));
                this.max_stretching = 0;    
            }

            // Restarting here keeps the poll running until something calls Stop.
            this.verticalOffsetAnimation.Begin();
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            if (AssociatedObject != null)
            {
                // The handlers are hooked at once, but the storyboard is created only on Loaded,
                // when the content element is read.
                scrollViewer = AssociatedObject;
                scrollViewer.Loaded += scrollViewer_Loaded;
                scrollViewer.Unloaded += scrollViewer_Unloaded;
                this.scrollViewer.ViewChanged += scrollViewer_ViewChanged;
                this.scrollViewer.ViewChanging += scrollViewer_ViewChanging;
            }
        }

        private void scrollViewer_ViewChanging(object sender, ScrollViewerViewChangingEventArgs e)
        {
            // Only user-driven, non-inertial changes can stop the poll, and only when the offset
            // lies strictly between the two edges. At an edge the poll keeps running so the
            // stretch stays measured.
            if (!e.IsInertial)
            {
                if (scrollViewer.VerticalOffset == 0)
                {
                    return;
                }

                if (scrollViewer.VerticalOffset == scrollViewer.ExtentHeight - scrollViewer.ViewportHeight)
                {
                    return;
                }

                if (verticalOffsetAnimation != null)
                {
                    verticalOffsetAnimation.Stop();
                }

                // Zeroing here while the poll is stopped means the next sb_Completed sees a
                // previous value of 0, so dragging away from an edge raises no
                // StretchingCompleted.
                this.ActualPullDistance = 0;
            }
        }

        private void scrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // The edges are found by exact equality with 0 and with ExtentHeight - ViewportHeight.
            // Any offset short of them counts as the middle.
            if (this.scrollViewer.VerticalOffset == 0)
            {
                // The edge events fire only for the final, non-intermediate view, while the poll
                // is restarted on every change that lands on an edge.
                if (!e.IsIntermediate)
                {
                    OnStretchingTop(null);
                }

                if (verticalOffsetAnimation != null)
                {
                    verticalOffsetAnimation.Begin();
                }
            }
            else if (this.scrollViewer.VerticalOffset == this.scrollViewer.ExtentHeight - this.scrollViewer.ViewportHeight)
            {
                if (!e.IsIntermediate)
                {
                    OnStretchingBottom(null);
                }

                if (verticalOffsetAnimation != null)
                {
                    verticalOffsetAnimation.Begin();
                }
            }
        }

        private void scrollViewer_Unloaded(object sender, RoutedEventArgs e)
        {
            if (verticalOffsetAnimation != null)
            {
                verticalOffsetAnimation.Stop();
            }
        }

        private void scrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // If the content is not a UIElement, no storyboard is created and the poll never
            // starts, since every later Begin checks for null.
            itemsPresenter = scrollViewer.Content as UIElement;
            if (itemsPresenter == null)
            {
                return;
            }

            // The storyboard is reused across repeated Loaded events, so only one Completed
            // subscription exists.
            if (verticalOffsetAnimation == null)
            {
                verticalOffsetAnimation = CreateStoryboard();
            }

            // The poll starts on load only if the view is already at an edge; otherwise it waits
            // for ViewChanged to reach one.
            if (scrollViewer.VerticalOffset == 0 ||
                scrollViewer.VerticalOffset == scrollViewer.ExtentHeight - scrollViewer.ViewportHeight)
            {
                verticalOffsetAnimation.Begin();
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            if (AssociatedObject != null)
            {
                // Removes the four handlers added in OnAttached and stops the poll. The storyboard
                // is discarded, so a later attach followed by Loaded builds a new one.
                AssociatedObject.Loaded -= scrollViewer_Loaded;
                AssociatedObject.Unloaded -= scrollViewer_Unloaded;
                this.scrollViewer.ViewChanged -= scrollViewer_ViewChanged;
                this.scrollViewer.ViewChanging -= scrollViewer_ViewChanging;

                if (verticalOffsetAnimation != null)
                {
                    verticalOffsetAnimation.Stop();
                }
                verticalOffsetAnimation = null;
            }
        }

        protected virtual void OnStretchingTop(EventArgs e)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave it null. The edge events pass null arguments.
            EventHandler handler = this.StretchingTop;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected virtual void OnStretchingBottom(EventArgs e)
        {
            EventHandler handler = this.StretchingBottom;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected virtual void OnStretchingCompleted(StretchingCompletedEventArgs e)
        {
            // StretchingCompletedEventArgs travels through a plain EventHandler, so subscribers
            // must cast the arguments to read the direction and the distance.
            EventHandler handler = this.StretchingCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
