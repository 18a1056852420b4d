using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// LINQ-style walks down the visual tree, built on VisualTreeAdapter.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// Every element below item, depth first, each parent before its children; item itself is
        /// not included.
        /// </summary>
        public static IEnumerable<DependencyObject> Descendants(this DependencyObject item)
        {
            ILinqTree<DependencyObject> adapter = new VisualTreeAdapter(item);
            foreach (var child in adapter.Children())
            {
                yield return child;
                foreach (var grandChild in child.Descendants())
                {
                    yield return grandChild;
                }
            }
        }

        public static IEnumerable<DependencyObject> Descendants<T>(this DependencyObject item)
        {
            return item.Descendants().Where(i => i is T);
        }
    }
}
