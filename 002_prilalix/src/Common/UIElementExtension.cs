using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace prilalix.Common
{
    public static class UIElementExtension
    {
        /// <summary>
        /// The element's own bounds (origin, RenderSize) expressed in the coordinates of
        /// relativeTo; a null relativeTo gives the bounds relative to the root visual.
        /// </summary>
        public static Rect GetBoundingRect(this UIElement element, UIElement relativeTo)
        {
            GeneralTransform transform = element.TransformToVisual(relativeTo);
            return transform.TransformBounds(new Rect(new Point(0, 0), element.RenderSize));
        }
    }
}
