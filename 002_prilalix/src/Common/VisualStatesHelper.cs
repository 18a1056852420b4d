using System.Linq;
using Windows.UI.Xaml;

namespace prilalix.Common
{
    public static class VisualStatesHelper
    {
        /// <summary>
        /// The visual state group of that name declared on element (a template's root), or null
        /// when element is null or declares no such group.
        /// </summary>
        public static VisualStateGroup TryGetVisualStateGroup(FrameworkElement element, string groupName)
        {
            if (element == null)
            {
                return null;
            }
            return VisualStateManager.GetVisualStateGroups(element).FirstOrDefault(g => g.Name == groupName);
        }
    }
}
