/*
 * Renders sessions whose Object is a Friend, PublicAccount or FoldAccountItem with a template
 * named after that object's type. It falls back to the Default key if no such template exists. A
 * null item gets no template, and other items go to the base selector.
 */
using nbiz.provider;
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// session上显示单行的individual样式
    /// </summary>
    public class SessionDataTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            if (item is Session &&
                (((Session) item).Object is Friend || ((Session) item).Object is PublicAccount ||
                 ((Session) item).Object is FoldAccountItem))
            {
                // GetType gives the runtime type, so a session holding a subclass of Friend looks
                // up the subclass's own name.
                DataTemplate itemTemplate = TryGetResources(((Session) item).Object.GetType().Name);


                if (itemTemplate == null)
                {
                    itemTemplate = TryGetResources(Default);
                }
                return itemTemplate;
            }

            return base.SelectTemplateCore(item, container);
        }
    }
}
