/*
 * Wraps one item's visual, built from a DataTemplate, and handles double-tap and pinch zoom and
 * panning on an element inside it. Setting DataTemplate builds the visual and hooks the
 * manipulation handlers, so it has to be set before DataContext or Size. During a gesture, each
 * delta copies the whole TransformGroup into the PreviousContentTransform matrix and puts only
 * that delta into the CompositeTransform. When the gesture ends, the zoom is settled, an overshot
 * pan is animated back, and ItemZoomed or ItemUnzoomed is raised with RepresentingItemIndex.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace prilalix.Common.Controls
{
    internal class VirtualizedItem
    {
        private const double maxTextureSideLength = 2048;
        private Rect unitRect = new Rect(0,0,1,1);
        /// <summary>
        /// Current zoom factor: 1 means not zoomed, and any value above 1 counts as zoomed in.
        /// </summary>
        private double _currentZoomRatio = 1f;
        /// <summary>
        /// Last measured desired size of the zoomable content, used as the rectangle whose
        /// transformed bounds decide whether panning is allowed.
        /// </summary>
        private Size _actualContentSize = new Size(0, 0);
        private FrameworkElement _zoomableContent;
        private CompositeTransform _contentTransform;
        private MatrixTransform _previousTransform;
        private TransformGroup _contentTransformGroup;
        private FrameworkElement _rootFrameworkElement;
        private DataTemplate _dataTemplate;
        private Size _size;
        /// <summary>
        /// How far, in pixels, the content may be dragged past its pan limit before further
        /// translation deltas are ignored.
        /// </summary>
        private readonly double MaxTranslateDistance = 150;
        /// <summary>
        /// Once the accumulated scale exceeds 3, only deltas that shrink the content are applied.
        /// </summary>
        private readonly double MaxScale = 3d;

        /// <summary>
        /// Manipulation starts enabled; turning it off stops pinch-in from being handled and
        /// double-tap from zooming in.
        /// </summary>
        public VirtualizedItem(Size size)
        {
            _size = size;
            ManipulationEnable = true;
        }

        public int? RepresentingItemIndex { get; set; }

        /// <summary>
        /// Each set loads a new visual tree, sizes it to _size and hooks the handlers on its
        /// ZoomableContent. The template must name ZoomableContent, ZoomableContentTransform,
        /// PreviousContentTransform and ContentTransformGroup with these exact types, because the
        /// casts and member access are unchecked.
        /// </summary>
        public DataTemplate DataTemplate
        {
            get
            {
                return _dataTemplate;
            }
            set
            {
                _dataTemplate = value;
                _rootFrameworkElement = (FrameworkElement)_dataTemplate.LoadContent();
                _rootFrameworkElement.Visibility = Visibility.Visible;
                _rootFrameworkElement.Height = _size.Height;
                _rootFrameworkElement.Width = _size.Width;
                _zoomableContent = (FrameworkElement)_rootFrameworkElement.FindName("ZoomableContent");
                _contentTransform = (CompositeTransform)_rootFrameworkElement.FindName("ZoomableContentTransform");
                _previousTransform = (MatrixTransform)_rootFrameworkElement.FindName("PreviousContentTransform");
                _contentTransformGroup = (TransformGroup)_rootFrameworkElement.FindName("ContentTransformGroup");
                _zoomableContent.ManipulationMode = ManipulationModes.All;
                _zoomableContent.ManipulationStarted += OnManipulationStarted;
                _zoomableContent.ManipulationDelta += OnManipulationDelta;
                _zoomableContent.ManipulationCompleted += OnManipulationCompleted;
                _zoomableContent.LayoutUpdated += OnZoomableContentLayoutUpdated;
            }
        }

        public FrameworkElement RootFrameworkElement
        {
            get
            {
                return _rootFrameworkElement;
            }
        }

        /// <summary>
        /// Showing a new item always resets the zoom, so the item starts unzoomed.
        /// </summary>
        public object DataContext
        {
            get
            {
                return _rootFrameworkElement.DataContext;
            }
            set
            {
                _rootFrameworkElement.DataContext = value;
                ZoomAllTheWayOut();
            }
        }

        /// <summary>
        /// A new size resets the zoom, because ResizeContent computes the content's maximum size
        /// from _size.
        /// </summary>
        public Size Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                _rootFrameworkElement.Height = _size.Height;
                _rootFrameworkElement.Width = _size.Width;
                ZoomAllTheWayOut();
            }
        }

        /// <summary>
        /// Also true during a spreading pinch, before _currentZoomRatio has been updated from the
        /// transform.
        /// </summary>
        public bool IsZoomedIn
        {
            get
            {
                return _currentZoomRatio > 1f || _zoomedInPinchInProgress;
            }
        }

        /// <summary>
        /// Toggles between the 2x default zoom and no zoom; zooming out works even when
        /// manipulation is disabled.
        /// </summary>
        public void DoubleTapped()
        {
            if (IsZoomedIn)
            {
                ZoomAllTheWayOut();
            }
            else
            {
                if (ManipulationEnable)
                {
                    ZoomInToDefaultLevel();
                }
            }
        }

        /// <summary>
        /// Raises ItemUnzoomed only if the item was zoomed, then resets the ratio and all
        /// transforms.
        /// </summary>
        public void ZoomAllTheWayOut()
        {
            if (IsZoomedIn)
            {
                ItemUnzoomed(this.RepresentingItemIndex);
            }

            _currentZoomRatio = 1f;
            ResizeContent();
        }

        private void ZoomInToDefaultLevel()
        {
            ItemZoomed(this.RepresentingItemIndex);
            _currentZoomRatio = 2f;
            ResizeContent();
        }
        public bool ManipulationEnable { get; set; }

        /// <summary>
        /// Set by a spreading pinch and kept for the rest of any gesture that runs while zoomed;
        /// cleared at gesture start and in FinishPinch.
        /// </summary>
        private bool _zoomedInPinchInProgress = false;
        public event Action<int?> ItemZoomed;
        public event Action<int?> ItemUnzoomed;
        /// <summary>
        /// Half of the content's overflow beyond the viewport on each axis. Double.MaxValue means
        /// no limit applies, so an axis that never overflows never triggers UndoTranslate.
        /// </summary>
        double _horizontalTranslateLimit;
        double _verticalTranslateLimit;

        /// <summary>
        /// Clears the pinch flag and the limits so each gesture computes them again from its own
        /// deltas.
        /// </summary>
        private void OnManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            _zoomedInPinchInProgress = false;
            _horizontalTranslateLimit = Double.MaxValue;
            _verticalTranslateLimit = Double.MaxValue;
        }

        private void OnManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            // Marking a spreading pinch as handled keeps the manipulation from bubbling up, and
            // the pinch flag makes IsZoomedIn true for the block below.
            if (e.Delta.Scale > 1 && ManipulationEnable)
            {
                e.Handled = true;
                if (!_zoomedInPinchInProgress)
                {
                    _zoomedInPinchInProgress = true;
                }
            }

            if (IsZoomedIn)
            {
                _zoomedInPinchInProgress = true;
                // Folds everything applied so far into the snapshot matrix, so the
                // CompositeTransform below carries only this delta.
                _previousTransform.Matrix = _contentTransformGroup.Value;
                var newBounds = _previousTransform.TransformBounds(new Rect(0, 0, _actualContentSize.Width, _actualContentSize.Height));
                double x = 0; double y = 0;
                // Example: content 480 wide shown in a 480 viewport and scaled 2x gives bounds 960
                // wide, so the limit is 240. With an OffsetX of 400, which is beyond 240 + 150,
                // this delta's X movement is dropped and inertial movement is ended.
                if (newBounds.Width > _size.Width)
                {
                    _horizontalTranslateLimit = (newBounds.Width - _size.Width) / 2;
                    if (Math.Abs(_previousTransform.Matrix.OffsetX) > _horizontalTranslateLimit + MaxTranslateDistance)
                    {
                        if (e.IsInertial)
                        {
                            e.Complete();
                        }
                    }
                    else
                    {
                        x = e.Delta.Translation.X;
                    }
                }
                if (newBounds.Height > _size.Height)
                {
                    _verticalTranslateLimit = (newBounds.Height - _size.Height) / 2;
                    if (Math.Abs(_previousTransform.Matrix.OffsetY) > _verticalTranslateLimit + MaxTranslateDistance)
                    {
                        if (e.IsInertial)
                        {
                            e.Complete();
                        }
                    }
                    else
                    {
                        y = e.Delta.Translation.Y;
                    }
                }
                _contentTransform.TranslateX = x;
                _contentTransform.TranslateY = y;
                // Within 1 to 3 the delta scale passes through. Above 3, growth is clamped to 1.
                // Below 1, shrinking is blocked, and an inertial shrink resets to identity and
                // ends the gesture.
                double scale = 1;
                //控制an最大放到
                if (_previousTransform.Matrix.M11 > MaxScale)
                {
                    scale = Math.Min(e.Delta.Scale, 1);
                }
                else
                {
                    scale = e.Delta.Scale;
                }
                if (_previousTransform.Matrix.M11 < 1)
                {
                    if (e.Delta.Scale < 1)
                    {
                        scale = 1;
                        if (e.IsInertial)
                        {
                            _previousTransform.Matrix = Matrix.Identity;
                            _contentTransform.TranslateX = _contentTransform.TranslateY = 0;
                            e.Complete();
                        }
                    }
                    else
                    {
                        scale = e.Delta.Scale;
                    }
                }
                _contentTransform.ScaleX = _contentTransform.ScaleY = scale;
            }
        }

        /// <summary>
        /// Animates the content back to its pan limit over 100 ms. Example: OffsetX 300 with limit
        /// 240 animates TranslateX from 0 to -60; OffsetX -300 animates it to +60.
        /// </summary>
        private void UndoTranslate()
        {
            Storyboard storyboard = new Storyboard();
            double ox = Math.Abs(_previousTransform.Matrix.OffsetX);
            double oy = Math.Abs(_previousTransform.Matrix.OffsetY);
            double l = _horizontalTranslateLimit;
            double m = _verticalTranslateLimit;
            if (ox > l)
            {
                DoubleAnimation animation = new DoubleAnimation();
                animation.Duration = new Duration(TimeSpan.FromMilliseconds(100));
                Storyboard.SetTarget(animation, this._contentTransform);
                Storyboard.SetTargetProperty(animation, "CompositeTransform.TranslateX");
                animation.From = 0;
                if (_previousTransform.Matrix.OffsetX > 0)
                {
                    animation.To = l - ox;
                }
                else
                {
                    animation.To = ox - l;
                }
                storyboard.Children.Add(animation);

            }
            if (oy > m)
            {
                DoubleAnimation animation = new DoubleAnimation();
                animation.Duration = new Duration(TimeSpan.FromMilliseconds(100));
                Storyboard.SetTarget(animation, this._contentTransform);
                Storyboard.SetTargetProperty(animation, "CompositeTransform.TranslateY");
                animation.From = 0;
                if (_previousTransform.Matrix.OffsetY > 0)
                {
                    animation.To = m - oy;
                }
                else
                {
                    animation.To = oy - m;
                }
                storyboard.Children.Add(animation);
            }
            storyboard.Completed += (s, args) =>
            {
                // Fold the settled position into the snapshot and release the animated values
                // so later gestures and resets can set the transform again.
                Matrix settled = _contentTransformGroup.Value;
                storyboard.Stop();
                _previousTransform.Matrix = settled;
                _contentTransform.TranslateX = _contentTransform.TranslateY = 0;
                _contentTransform.ScaleX = _contentTransform.ScaleY = 1;
            };
            storyboard.Begin();
        }

        /// <summary>
        /// FinishPinch runs first so the zoom is settled before any pan overshoot is animated back;
        /// the limits are then cleared for the next gesture.
        /// </summary>
        private void OnManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
            FinishPinch(e);
            if (Math.Abs(_previousTransform.Matrix.OffsetX) > _horizontalTranslateLimit || Math.Abs(_previousTransform.Matrix.OffsetY) > _verticalTranslateLimit)
            {
                UndoTranslate();
            }
            _horizontalTranslateLimit = Double.MaxValue;
            _verticalTranslateLimit = Double.MaxValue;
        }

        /// <summary>
        /// Takes the zoom from the group's M11. Any value below 1.1, such as 1.05 or 0.8, snaps
        /// back to exactly 1 with identity transforms. Because of that, every call raises exactly
        /// one of ItemZoomed or ItemUnzoomed.
        /// </summary>
        private void FinishPinch(ManipulationCompletedRoutedEventArgs e)
        {
            _zoomedInPinchInProgress = false;
            _currentZoomRatio = this._contentTransformGroup.Value.M11;
            if (_currentZoomRatio < 1.1)
            {
                _previousTransform.Matrix = Matrix.Identity;
                this._contentTransform.TranslateX = this._contentTransform.TranslateY = 0;
                _contentTransform.ScaleX = _contentTransform.ScaleY = 1;
                _currentZoomRatio = 1;
            }

            if (_currentZoomRatio > 1)
            {
                ItemZoomed(this.RepresentingItemIndex);
            }

            if (_currentZoomRatio == 1)
            {
                ItemUnzoomed(this.RepresentingItemIndex);
            }
        }

        /// <summary>
        /// Caps the content at the viewport size times the ratio; for example 480x800 at 2x gives a
        /// maximum of 960x1600. It then clears the snapshot matrix and applies the ratio as the
        /// CompositeTransform's scale with no translation.
        /// </summary>
        private void ResizeContent()
        {
            double unscaledContentWidth = _size.Width;
            double unscaledContentHeight = _size.Height;
            double maxScaler = _currentZoomRatio;

            var newWidth = Math.Round(unscaledContentWidth * maxScaler);
            var newHeight = Math.Round(unscaledContentHeight * maxScaler);

            _zoomableContent.MaxWidth = newWidth;
            _zoomableContent.MaxHeight = newHeight;

            _previousTransform.Matrix = Matrix.Identity;
            _contentTransform.ScaleX = _currentZoomRatio;
            _contentTransform.ScaleY = _currentZoomRatio;
            _contentTransform.TranslateX = _contentTransform.TranslateY = 0;
        }

        /// <summary>
        /// Copies the desired size only when it changes, keeping the bounds used by
        /// OnManipulationDelta current.
        /// </summary>
        private void OnZoomableContentLayoutUpdated(object sender, object e)
        {
            if (_zoomableContent.DesiredSize.Height != _actualContentSize.Height || _zoomableContent.DesiredSize.Width != _actualContentSize.Width)
            {
                _actualContentSize = _zoomableContent.DesiredSize;

            }
        }
    }
}
