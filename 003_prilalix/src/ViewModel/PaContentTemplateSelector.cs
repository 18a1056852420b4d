/*
 * Picks a template for a public account from its status. The item's text is parsed as PaStatus:
 * Close maps to "ClosedPublicAccount", Freeze maps to "CaceledPublicAccount", and every other
 * status maps to "NormalAccount". A null item yields no template.
 */
using nbiz.provider;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Data;

namespace prilalix.ViewModel
{
    public class PaContentTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // Enum.Parse throws ArgumentException when the text is neither a PaStatus name nor a
            // numeric value.
            PaStatus status = (PaStatus)Enum.Parse(typeof(PaStatus), item.ToString());
            DataTemplate content = Resources[Default] as DataTemplate;

            if (status == PaStatus.Close)
            {
                content = Resources["ClosedPublicAccount"] as DataTemplate;
            }
            else if (status == PaStatus.Freeze)
            {
                content = Resources["CaceledPublicAccount"] as DataTemplate;
            }
            else
            {
                content = Resources["NormalAccount"] as DataTemplate;
            }

            return content;
        }
    }
}
