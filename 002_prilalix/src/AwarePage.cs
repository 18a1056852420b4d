/*
 * A Page base class that lays out its content in a scaled coordinate space and passes navigation
 * events on to an IViewModel found in DataContext. MeasureOverride and ArrangeOverride multiply
 * the host size by ZoomFactor before calling the base layout, then divide the result by it again.
 * ArrangeOverride also gives Content a render transform of 1/ZoomFactor, so the scaled layout is
 * drawn at host size. ZoomFactor is set once in the constructor from SizeHelpers.CalcZoomFactor,
 * and any change to it reruns measure. Each navigation override updates Parameter, notifies the
 * view model, and calls the base method last.
 */
using System;
using Windows.Foundation;
using prilalix.Data;
using prilalix.Common.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace prilalix
{
    public class AwarePage : Page
    {
        static Windows.UI.Core.DispatchedHandler animatedSourceHandler;

        public AwarePage()
        {
            // ArrangeOverride reuses this one instance and only changes its scale, so no new
            // transform is made on each arrange pass.
            transform = new ScaleTransform
            {
                ScaleX = 1,
                ScaleY = 1,
            };
            // Nothing in this class recalculates this after construction, so the factor reflects
            // the window bounds and orientation at the time the page was created.
            ZoomFactor = SizeHelpers.CalcZoomFactor();
        }
        public object Parameter { get; set; }

        async private void AwarePage_LayoutUpdated(object sender, object e)
        {
            await AnimatedHelper.CheckAnimatedSource();
        }

        public static readonly DependencyProperty ZoomFactorProperty =
           DependencyProperty.Register("ZoomFactor", typeof(double), typeof(AwarePage),
               new PropertyMetadata(1d, new PropertyChangedCallback(OnZoomFactorPropertyChanged)));

        public double ZoomFactor
        {
            get { return (double)GetValue(ZoomFactorProperty); }
            set { SetValue(ZoomFactorProperty, value); }
        }

        private static void OnZoomFactorPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var uc = (AwarePage)source;
            // NaN, zero and negative factors are rejected. The old value is written back first,
            // which runs this callback again with a valid value, and then the exception is thrown.
            if (double.IsNaN((double)e.NewValue) || (double)e.NewValue <= 0)
            {
                uc.ZoomFactor = (double)e.OldValue;
                throw new ArgumentOutOfRangeException("ZoomFactor", "must be a positive number");
            }
            // Invalidating measure makes MeasureOverride and ArrangeOverride run again with the
            // new factor.
            uc.InvalidateMeasure();
        }

        readonly ScaleTransform transform = new ScaleTransform();

        protected override Size ArrangeOverride(Size finalSizeInHostCoordinates)
        {
            var zoomFactor = ZoomFactor;
            // Example: if the host is 960 wide and ZoomFactor is 0.5, the base layout arranges in
            // 480, the result is scaled back to 960, and Content is drawn at scale 2.
            var finalSizeInScreenCoordinates = finalSizeInHostCoordinates.Scale(zoomFactor);
            var arrangeBoundsInScreenCoordinates = base.ArrangeOverride(finalSizeInScreenCoordinates);
            var desiredSizeInHostCoordinates = arrangeBoundsInScreenCoordinates.Scale(1 / zoomFactor);
            // At a factor of exactly 1 the transform is removed rather than set to identity.
            if (zoomFactor != 1)
            {
                transform.ScaleY = transform.ScaleX = 1 / zoomFactor;
                Content.RenderTransform = transform;
            }
            else
            {
                Content.RenderTransform = null;
            }
            return desiredSizeInHostCoordinates;
        }

        protected override Size MeasureOverride(Size availableSizeInHostCoordinates)
        {
            var zoomFactor = ZoomFactor;
            var availableSizeInScreenCoordinates = availableSizeInHostCoordinates.Scale(zoomFactor);
            var desiredSizeInScreenCoordinates = base.MeasureOverride(availableSizeInScreenCoordinates);
            var desiredSizeInHostCoordinates = desiredSizeInScreenCoordinates.Scale(1.0 / zoomFactor);
            return desiredSizeInHostCoordinates;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            var vm = DataContext as IViewModel;
            if (vm != null)
            {
                vm.OnNavigatedFrom(e);
            }
            base.OnNavigatedFrom(e);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Parameter is set here and cleared in OnNavigatingFrom, so it only holds a value
            // while this page is the navigation target.
            Parameter = e.Parameter;
            var vm = DataContext as IViewModel;
            if (vm != null)
            {
                vm.OnNavigatedTo(e);
            }
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            Parameter = null;
            var vm = DataContext as IViewModel;
            if (vm != null)
            {
                vm.OnNavigatingFrom(e);
            }
            base.OnNavigatingFrom(e);
        }


        static async private void RefreshAnimatedSource()
        {
            await AnimatedHelper.CheckAnimatedSource();
        }
    }
}
