/*
 * Wraps a DependencyObject so the generic ILinqTree interface can walk the XAML visual tree, with
 * children and parent read through VisualTreeHelper.
 */
namespace prilalix.Common.Utilities
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Media;
    using System.Collections.Generic;

    public class VisualTreeAdapter : ILinqTree<DependencyObject>
    {
        private DependencyObject _item;

        public VisualTreeAdapter(DependencyObject item)
        {
            _item = item;
        }

        #region ILinqTree<DependencyObject> 成员
        /// <summary>
        /// Lazy: children are read only when enumerated, with the count taken once when enumeration
        /// starts.
        /// </summary>
        public IEnumerable<DependencyObject> Children()
        {
            int count = VisualTreeHelper.GetChildrenCount(_item);
            for (int i = 0; i < count; i++)
            {
                yield return VisualTreeHelper.GetChild(_item, i);
            }
        }

        public DependencyObject Parent
        {
            get { return VisualTreeHelper.GetParent(_item); }
        }
        #endregion
    }
}
