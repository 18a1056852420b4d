/*
 * Picks a team member's icon template. Member types 0 and 1 use "Admin", and every other type uses
 * "CommonUser".
 */
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// 根据用户身份判断图标
    /// </summary>
    public class TeamMemberIconTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            TeamUser user = item as TeamUser;
            // The null test is on item, not on the cast result, so a null item returns no
            // template.
            if (item == null)
            {
                return null;
            }
            
            DataTemplate itemTemplate = null;
            // TeamUserType is compared as unsigned, so only the values 0u and 1u take the Admin
            // template.
            if (user.Member.TeamUserType == 1u || user.Member.TeamUserType == 0u)
            {
                // Reads Resources directly by fixed keys, not through TryGetResources.
                itemTemplate = Resources["Admin"] as DataTemplate;
            }
            else
            {
                itemTemplate = Resources["CommonUser"] as DataTemplate;
            }                   
            return itemTemplate;
        }
    }
}
