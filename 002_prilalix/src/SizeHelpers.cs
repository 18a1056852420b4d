/*
 * Helpers for scaled layout. Scale multiplies a Size but leaves infinite dimensions as they are.
 * CalcZoomFactor returns 480 divided by the window width in portrait, or by its height in
 * landscape.
 */
using Windows.Foundation;
using Windows.Graphics.Display;
using Windows.UI.Xaml;




namespace prilalix
{
    static public class SizeHelpers
    {
        static public Size Scale(this Size size, double scaleFactor)
        {
            var result = new Size();
            // Infinite sizes, as measure may pass, are kept as they are instead of being
            // multiplied.
            result.Height = double.IsInfinity(size.Height) ? size.Height : size.Height * scaleFactor;
            result.Width = double.IsInfinity(size.Width) ? size.Width : size.Width * scaleFactor;
            return result;
        }
        static public double CalcZoomFactor()
        {
            var info = DisplayInformation.GetForCurrentView();
            double width = Window.Current.Bounds.Width;
            if (info.CurrentOrientation == DisplayOrientations.Landscape ||
                info.CurrentOrientation == DisplayOrientations.LandscapeFlipped)
            {
                width = Window.Current.Bounds.Height;
            }
            // Example: a portrait window 960 wide gives 480 / 960 = 0.5; a landscape window 800
            // high gives 0.6.
            return 480.0 / width;
        }
    }
}
