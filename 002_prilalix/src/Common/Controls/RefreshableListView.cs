/*
 * Turns a ListView into one that measures how far its content is pulled past the top or bottom
 * edge and raises events about it. OnApplyTemplate finds the template's scroll viewer, storyboard
 * and items presenter and hooks their events. When the viewer rests at either end, the storyboard
 * is started. Each time it completes, the presenter's position is measured into ActualPullDistance
 * and the storyboard is restarted, so measuring repeats as a loop. The largest pull seen is kept
 * in max_stretching and reported through StretchingCompleted when the distance returns to zero.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.Foundation.Metadata;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Groups a hyperlink with a command string and the command type.
    /// </summary>
    public class LinkParameter
    {
        public Hyperlink Hyperlink { get; set; }
        public string CommandString { get; set; }
        public Data.LinkCommandType CommandType { get; set; }
    }

    public class RefreshableListView : ListView
    {
        /// <summary>
        /// A dependency property, so templates and bindings can follow the pull as it changes. It
        /// defaults to 0.0. It is positive when content is pulled down past the top and negative
        /// when pulled up past the bottom.
        /// </summary>
        public static readonly DependencyProperty ActualPullDistanceProperty
            = DependencyProperty.Register("ActualPullDistance", typeof(double), typeof(RefreshableListView), new PropertyMetadata(0.0));

        public double ActualPullDistance
        {
            get { return (double)GetValue(ActualPullDistanceProperty); }
            set { SetValue(ActualPullDistanceProperty, value); }
        }

        public event EventHandler Stretching;
        public event EventHandler StretchingTop;
        public event EventHandler StretchingBottom;

        public event EventHandler StretchingCompleted;

        private ScrollViewer scrollViewer;
        private ItemsPresenter itemsPresenter;
        private Storyboard verticalOffsetAnimation;

        /// <summary>
        /// Largest absolute pull since the last completion event. It is reset to 0 after each
        /// StretchingCompleted.
        /// </summary>
        private double max_stretching;

        public RefreshableListView()
        {
            // Makes the control use its own default style, whose template is expected to supply
            // the named parts looked up in OnApplyTemplate.
            this.DefaultStyleKey = typeof(RefreshableListView);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A part missing from the template leaves its field null, and handlers are attached
            // only to parts that were found.
            scrollViewer = GetTemplateChild("ScrollViewer") as ScrollViewer;
            if (scrollViewer != null)
            {
                scrollViewer.ViewChanged += scrollViewer_ViewChanged;
                scrollViewer.ViewChanging += scrollViewer_ViewChanging;
                scrollViewer.Loaded += scrollViewer_Loaded;
                scrollViewer.Unloaded += scrollViewer_Unloaded;
            }

            verticalOffsetAnimation = GetTemplateChild("VerticalOffsetAnimation") as Storyboard;
            if (verticalOffsetAnimation != null)
            {
                verticalOffsetAnimation.Completed += verticalOffsetAnimation_Completed;
            }

            itemsPresenter = GetTemplateChild("ItemsPresenter") as ItemsPresenter;
        }

        private void scrollViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts the measuring loop at once if the list is loaded scrolled to its top or
            // bottom end.
            if (scrollViewer.VerticalOffset == 0 ||
                scrollViewer.VerticalOffset == (scrollViewer.ExtentHeight - scrollViewer.ViewportHeight))
            {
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
                // Stopping here ends the Completed-and-restart cycle after the control leaves the
                // tree.
                verticalOffsetAnimation.Stop();
            }
        }

        public async Task ScrollToTopAsync()
        {
            // Dispatches to the main window's dispatcher, so it can be awaited from code not on
            // the UI thread.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                ScrollToTop();
            });
        }

        public async Task ScrollToBottomAsync()
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                ScrollToBottom();
            });
        }

        public void ScrollToTop()
        {
            if (scrollViewer != null)
            {
                // The false passes disableAnimation, so the scroll is animated.
                scrollViewer.ChangeView(scrollViewer.HorizontalOffset, 0.0, scrollViewer.ZoomFactor, false);
            }
        }

        public void ScrollToBottom()
        {
            if (scrollViewer != null)
            {
                // ExtentHeight is larger than the largest reachable offset, and ChangeView clamps
                // it, which lands on the bottom.
                scrollViewer.ChangeView(scrollViewer.HorizontalOffset, scrollViewer.ExtentHeight, scrollViewer.ZoomFactor);
            }
        }

        /// <summary>
        /// Returns null until the template has been applied.
        /// </summary>
        public ScrollViewer AccessInnerScrollViewer()
        {
            return scrollViewer;
        }

        #region 获取偏移距离

        private void verticalOffsetAnimation_Completed(object sender, object e)
        {
            double oldValue = ActualPullDistance;
            // Presenter bounds in the viewer's coordinates. For example, Top = 40 means the
            // content is dragged 40 down, giving a distance of 40.
            Rect boundRect = itemsPresenter.GetBoundingRect(scrollViewer);
            if (boundRect.Top > 0)
            {
                ActualPullDistance = boundRect.Top;

                max_stretching = Math.Max(ActualPullDistance, max_stretching);
            }
            else if (boundRect.Bottom < scrollViewer.ViewportHeight)
            {
                // For example, with viewport 600 and Bottom 570.126, the distance is -29.87. This
                // is negative, marking a pull past the bottom.
                ActualPullDistance = Math.Round(boundRect.Bottom - scrollViewer.ViewportHeight, 2);

                max_stretching = Math.Max(Math.Abs(ActualPullDistance), max_stretching);
            }
            else
            {
                ActualPullDistance = 0;
            }

            // A move from a nonzero value back to 0 ends a pull, and the sign of the old value
            // picks the direction. For example, 40 then 0 reports kDown with the maximum of 40.
            if (oldValue > 0 && ActualPullDistance == 0)
            {
                OnStretchingCompleted(new StretchingCompletedEventArgs(StretchingType.kDown, max_stretching));
                max_stretching = 0;
            }
            if (oldValue < 0 && ActualPullDistance == 0)
            {
                OnStretchingCompleted(new StretchingCompletedEventArgs(StretchingType.kUp, max_stretching));
                max_stretching = 0;
            }

            // Restarting makes this handler run again after each storyboard cycle, which keeps the
            // measurement polling until Stop is called.
            verticalOffsetAnimation.Begin();
        }

        private void scrollViewer_ViewChanging(object sender, ScrollViewerViewChangingEventArgs e)
        {
            // Only direct manipulation counts here. At either end the loop keeps running.
            // Elsewhere it is stopped and the distance is cleared without raising
            // StretchingCompleted.
            if (!e.IsInertial)
            {
                if (scrollViewer.VerticalOffset == 0)
                {
                    return;
                }
                else if (scrollViewer.VerticalOffset == (scrollViewer.ExtentHeight - scrollViewer.ViewportHeight))
                {
                    return;
                }

                if (verticalOffsetAnimation != null)
                {
                    verticalOffsetAnimation.Stop();
                }
                ActualPullDistance = 0;
            }
        }

        private void scrollViewer_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // Raised on every view change, with null arguments.
            OnStretching(null);

            if (scrollViewer.VerticalOffset == 0)
            {
                // The edge events fire only once a change settles. The loop is restarted even for
                // intermediate changes.
                if (!e.IsIntermediate)
                {
                    OnStretchingTop(null);
                }
                if (verticalOffsetAnimation != null)
                {
                    verticalOffsetAnimation.Begin();
                }
            }
            else if (scrollViewer.VerticalOffset == (scrollViewer.ExtentHeight - scrollViewer.ViewportHeight))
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

        #endregion

        #region event raise

        protected virtual void OnStretching(EventArgs e)
        {
            // Copying to a local first means a handler that unsubscribes between the null check
            // and the call cannot cause a null invocation. The other raisers below do the same.
            EventHandler spHandler = Stretching;
            if (spHandler != null)
            {
                spHandler(this, e);
            }
        }

        protected virtual void OnStretchingTop(EventArgs e)
        {
            EventHandler spHandler = StretchingTop;
            if (spHandler != null)
            {
                spHandler(this, e);
            }
        }

        protected virtual void OnStretchingBottom(EventArgs e)
        {
            EventHandler spHandler = StretchingBottom;
            if (spHandler != null)
            {
                spHandler(this, e);
            }
        }

        protected virtual void OnStretchingCompleted(StretchingCompletedEventArgs e)
        {
            // The arguments go through a plain EventHandler, so subscribers must cast them to read
            // the direction and maximum.
            EventHandler spHandler = StretchingCompleted;
            if (spHandler != null)
            {
                spHandler(this, e);
            }
        }

        #endregion
    }
}
