/*
 * Shows a popup list for choosing a region one level at a time. Picking an entry that has
 * sub-regions opens a new selector for them. Picking a leaf reports the full path of names,
 * outermost first and space-separated, and then closes all popups. The path is built in a static
 * stack shared by every selector instance and trimmed to each region's Type level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.View
{
    internal class RegionSelector : SelectorUIBase
    {
        public List<RegionInfo> RegionSource { get; set; }

        private ListView _regionList;

        public event EventHandler<string> OnRegionSelected;

        public RegionSelector()
        {
            DefaultStyleKey = typeof(RegionSelector);
        }

        protected override void OnApplyTemplate()
        {
             base.OnApplyTemplate();
             _regionList = GetTemplateChild("RegionList") as ListView;
             // RegionSource is read only here, so it must be set before the template is applied.
             _regionList.ItemsSource = RegionSource;
             _regionList.SelectionChanged += _regionList_SelectionChanged;
        }

        private void _regionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_regionList.SelectedItem != null)
            {
                RegionInfo region = _regionList.SelectedItem as RegionInfo;

                //某些市、区没有地域编码，如市直辖、省直辖
                while (_fullRegionNameStack.Count > (int)region.Type)
                {
                    // This trims the stack back to the chosen region's level. For example, with
                    // three names stacked and a region of Type 1, two names are popped and one
                    // remains before the push.
                    _fullRegionNameStack.Pop();
                }
                _fullRegionNameStack.Push(region.Name);

                if (region.LowerLevelRegions != null && region.LowerLevelRegions.Count > 0)
                {
                    // The child selector shares the same handler and the static stack, so the path
                    // keeps growing at the next level.
                    new RegionSelector() { RegionSource = region.LowerLevelRegions, OnRegionSelected = OnRegionSelected }.Show(); 
                }
                else
                {
                    if (OnRegionSelected != null)
                    {
                        //item点击事件传出地域string
                        string fullRegionName = string.Empty;
                        // A stack enumerates newest first, so counting down from the last index
                        // gives outermost-to-innermost order.
                        for (int i = _fullRegionNameStack.Count - 1; i >= 0; i--)
                        {
                            fullRegionName += _fullRegionNameStack.ElementAt(i) + " ";
                        }
                        fullRegionName = fullRegionName.Trim();

                        // The stack is cleared only when a handler exists, so the next selection
                        // starts from an empty path.
                        _fullRegionNameStack.Clear();
                        OnRegionSelected(this, fullRegionName);
                    }

                    CloseAllPopup(true);
                }

                //don't forget
                _regionList.SelectedItem = null;
            }
        }

        //剔除多与的地域名称
        private static Stack<string> _fullRegionNameStack = new Stack<string>();
    }
}
