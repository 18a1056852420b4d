/*
 * Lets the user view, reorder and delete installed sticker packs, then writes the resulting order
 * back to the shared sticker service. On arrival, OnNavigatedTo copies one logo per pack from the
 * service's logo list into StickerDatas, leaving out the emoji and recent groups. DeleteCommand
 * removes a pack from StickerDatas and from the service, but refuses built-in packs. On leaving,
 * OnNavigatedFrom rebuilds the service's logo list in the order of StickerDatas, then refreshes
 * and saves the service data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.View;

namespace prilalix.ViewModel
{
    class StickerManagePageVM : BaseViewModel
    {
        public StickerLogoCollection StickerDatas { get; set; }

        private DelegateCommand<StickerLogoData> _listItemClickCommand;

        public StickerManagePageVM()
        {
            this.StickerDatas = new StickerLogoCollection();
        }

        public ICommand DeleteCommand
        {
            get
            {
                // A new command instance is built on every read of this property. Built-in packs
                // are refused with a toast and left untouched; other packs are removed from the
                // page list first and then deleted through the service.
                return new DelegateCommand<StickerLogoData>((StickerLogoData p) =>
                {
                    if (StickerUtil.IsLocalChartlet(p.StickerName))
                    {
                       SlidePrompt.Toast("不能删除默认贴图", 
                           2000, null);
                        return;
                    }

                    StickerDatas.Remove(p);
                    StickerService stickerService = DataCenter.GetService<StickerService>();
                    stickerService.DeleteSticker(p.StickerName);
                });
            }
        }    

        public override void OnNavigatedFrom(NavigationEventArgs e)
        {                                   
            base.OnNavigatedFrom(e);
            StickerService stickerService = DataCenter.GetService<StickerService>();
            Dictionary<string, StickerLogoCollection> logo = 
                         new Dictionary<string, StickerLogoCollection>();

            // Groups every logo by pack name and keeps the order the logos had within each pack.
            // Example: [Recent, Emoji, A1, A2, B1] gives Recent→[Recent], Emoji→[Emoji], A→[A1,
            // A2] and B→[B1].
            foreach (var item in stickerService.StickerDataSet.StickerLogoDatas)
            {
                if (!logo.ContainsKey(item.StickerName) ||
                     logo[item.StickerName] == null)
                {
                    logo[item.StickerName] = new StickerLogoCollection();
                }
                logo[item.StickerName].Add(item);
            }

            // The list is rebuilt as the recent group, then the emoji group, then the group of
            // each page entry in page order. With StickerDatas = [B1, A1], the example above
            // becomes [Recent, Emoji, B1, A1, A2]. Packs deleted on this page have no page entry,
            // so they are not added back. The recent and emoji keys must be present, because the
            // dictionary indexer throws for a missing key.
            stickerService.StickerDataSet.StickerLogoDatas.Clear();
            stickerService.StickerDataSet.StickerLogoDatas.AddRange(logo[Constant.kRecentStickerName]);
            stickerService.StickerDataSet.StickerLogoDatas.AddRange(logo[Constant.kEmojiStickerName]);
            foreach (var item in StickerDatas)
            {                
                stickerService.StickerDataSet.StickerLogoDatas.AddRange(logo[item.StickerName]);
            }

            // The data is refreshed for the current keyboard type before the new logo order is
            // persisted.
            stickerService.UpdateData(stickerService.CurrentEmojiKBType);
            stickerService.SaveStickerLogo();
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            string curName = null;
            StickerService stickerService = DataCenter.GetService<StickerService>();
            // curName holds the name of the last pack added, so only the first logo of each
            // consecutive run with the same name is added; [A1, A2, B1] yields [A1, B1].
            foreach (var logo in stickerService.StickerDataSet.StickerLogoDatas)
            {
                if (logo.StickerName != Constant.kEmojiStickerName
                    && logo.StickerName != Constant.kRecentStickerName
                    && logo.StickerName != curName)
                {
                    curName = logo.StickerName;
                    StickerDatas.Add(logo);
                }
            }
        }

        public DelegateCommand<StickerLogoData> ListItemClickCommand
        {
            get
            {
                if (_listItemClickCommand == null)
                {
                    _listItemClickCommand = new DelegateCommand<StickerLogoData>((item) =>
                    {
                        this.ShowStickerDetailInfo(item.StickerName);
                    });
                }
                return _listItemClickCommand;
            }
        }

        /// <summary>
        /// Runs as async void from the click command; the detail view is shown only when a pack
        /// with that name is found.
        /// </summary>
        private async void ShowStickerDetailInfo(string name)
        {
            StickerDetailShow stickerDetailShow = new StickerDetailShow();
            var data = await StickerManager.GetChartletDataByName(name);
            StickerShopListItemData sticker = data;
            if (sticker != null)
            {
                stickerDetailShow.ShowStickerInfo(sticker);
            }
        }
    }
}
