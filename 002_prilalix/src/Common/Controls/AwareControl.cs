/*
 * Lays out its content in a space enlarged by ZoomFactor, then shrinks the drawing by the same
 * factor, so the content works with a larger virtual size while filling its real slot.
 * MeasureOverride and ArrangeOverride both scale the incoming size up, let the base ContentControl
 * work with it, and scale the result back down. ArrangeOverride also sets the shrinking render
 * transform. Changing ZoomFactor invalidates measure, so both passes run again.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Host for popup content: lays its content out at the same 480-wide zoom as AwarePage and
    /// draws it scaled back to the screen, so a popup matches the pages under it.
    /// </summary>
    public class AwareControl : ContentControl
    {
        /// <summary>
        /// The default of 1 means no scaling; the constructor then replaces it with the value from
        /// SizeHelpers.CalcZoomFactor().
        /// </summary>
        public static readonly DependencyProperty ZoomFactorProperty =
           DependencyProperty.Register("ZoomFactor", typeof(double), typeof(AwareControl),
               new PropertyMetadata(1d, new PropertyChangedCallback(OnZoomFactorPropertyChanged)));

        readonly ScaleTransform transform = new ScaleTransform();

        public AwareControl()
        {
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
            ZoomFactor = SizeHelpers.CalcZoomFactor();
        }

        public double ZoomFactor
        {
            get { return (double)GetValue(ZoomFactorProperty); }
            set { SetValue(ZoomFactorProperty, value); }
        }

        private static void OnZoomFactorPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var uc = (AwareControl)source;
            // A zoom of NaN, zero or below would make 1 / zoomFactor meaningless. The old value is
            // restored first, which runs this callback again with a valid value, and then the
            // exception is thrown.
            if (double.IsNaN((double)e.NewValue) || (double)e.NewValue <= 0)
            {
                uc.ZoomFactor = (double)e.OldValue;
                throw new ArgumentOutOfRangeException("ZoomFactor", "must be a positive number");
            }
            uc.InvalidateMeasure();
        }

        protected override Size ArrangeOverride(Size finalSizeInHostCoordinates)
        {
            var zoomFactor = ZoomFactor;
            var finalSizeInScreenCoordinates = finalSizeInHostCoordinates.Scale(zoomFactor);
            var arrangeBoundsInScreenCoordinates = base.ArrangeOverride(finalSizeInScreenCoordinates);
            var desiredSizeInHostCoordinates = arrangeBoundsInScreenCoordinates.Scale(1 / zoomFactor);
            var content = Content as UIElement;
            if (content != null)
            {
                if (zoomFactor != 1)
                {
                    // Example: with ZoomFactor 1.5 and a 320×480 slot, the content is arranged at
                    // 480×720 and drawn at about 0.667 scale, which fills 320×480 again. At a zoom
                    // of 1 the transform is removed, which also replaces any RenderTransform the
                    // content set itself.
                    transform.ScaleY = transform.ScaleX = 1 / zoomFactor;
                    content.RenderTransform = transform;
                }
                else
                {
                    content.RenderTransform = null;
                }
            }
            return desiredSizeInHostCoordinates;
        }

        protected override Size MeasureOverride(Size availableSizeInHostCoordinates)
        {
            var zoomFactor = ZoomFactor;
            var availableSizeInScreenCoordinates = availableSizeInHostCoordinates.Scale(zoomFactor);
            var desiredSizeInScreenCoordinates = base.MeasureOverride(availableSizeInScreenCoordinates);
            return desiredSizeInScreenCoordinates.Scale(1.0 / zoomFactor);
        }
    }
}
