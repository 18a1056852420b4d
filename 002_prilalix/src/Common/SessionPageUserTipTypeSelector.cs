/*
 * Chooses the user-tip template named after the UserTipTypeEnum value; a null item gets Default.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    public class SessionPageUserTipTypeSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return Resources[Default] as DataTemplate;
            }
            UserTipTypeEnum type = (UserTipTypeEnum) item;
            // No fallback here: an unmatched name returns whatever the lookup yields.
            return TryGetResources(type.ToString());
        }
    }
}
