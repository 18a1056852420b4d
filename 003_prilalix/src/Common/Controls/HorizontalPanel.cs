using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.Foundation;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Gives every child an equal slice of the width last captured in MeasureOverride, so three
    /// children in 300 px each get 100 px starting at 0, 100 and 200.
    /// </summary>
    public class HorizontalPanel:StackPanel
    {
        private Size? _availableSize = null;
        private void MyPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
           var NewSize = e.NewSize;
        }
        protected override Size ArrangeOverride(Size finalSize)
        {
            var childrenCount = this.Children.Count;

            if (childrenCount == 0)
                return base.ArrangeOverride(finalSize);

            // Assumes a measure pass has already stored a size; arrange reads it without checking
            // HasValue here.
            double itemWidth = this._availableSize.Value.Width/childrenCount;

            for (int i = 0; this._availableSize.HasValue && i < childrenCount; i++)
            {
                this.Children[i].Arrange(new Rect(itemWidth * i, 0, itemWidth, this._availableSize.Value.Height));
            }

            // Claims the whole remembered size rather than the summed desired sizes of the
            // children.
            return this._availableSize.Value;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
             // The latest measure is kept, so a resize or rotation gives the slices the new width.
             this._availableSize = availableSize;
            return base.MeasureOverride(availableSize);
        }
    }
}
