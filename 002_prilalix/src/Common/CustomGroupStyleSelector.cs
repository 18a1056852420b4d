/*
 * Chooses the group header style for a grouped list: the group whose key is "@" gets Star, and
 * every other group gets Default.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace prilalix.Common
{
    public class CustomGroupStyleSelector : GroupStyleSelector
    {
        public GroupStyle Default { get; set; }
        public GroupStyle Star { get; set; }

        protected override GroupStyle SelectGroupStyleCore(object group, uint level)
        {
            // If Star is not set, Default is returned for every group without inspecting it.
            if (group != null && Star != null)
            {
                ICollectionViewGroup collecionViewGroup = group as ICollectionViewGroup;
                // Assumes the group is an ICollectionViewGroup whose Group implements IGroupKey.
                IGroupKey groupKey = collecionViewGroup.Group as IGroupKey;
                if (groupKey.Key == "@")
                    return Star;
            }
            return Default;
        }
    }
}
