/*
 * Handles star-coin actions dispatched from the JavaScript bridge. Each handler reads its
 * JsonRPCInfo Params as a string-keyed dictionary, then refreshes the user's coin balance, opens a
 * sticker detail view, or navigates a web viewer.
 */
using System;
using System.Collections.Generic;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Common;
using System.Reflection;
using prilalix.Data;
using prilalix.Common.Controls;

namespace prilalix.Common.JsBridge
{
    class StarCoinService : BridgeService
    {
        public void UpdateStarCoin()
        {
            prilalix.Service.Helpers.UsersHelper.InvokeGetUserStarCoin();
        }

        public async void NavigateToChatfaceDetailInfo(JsonRPCInfo callinfo)
        {
            IDictionary<string, object> Params = callinfo.Params as IDictionary<string, object>;
            object objId;
            // A missing or null id ends the call silently, with no result sent back.
            if (!Params.TryGetValue("id", out objId) || objId == null)
            {
                return;
            }
            // The view type is found by its assembly-qualified name and ShowStickerInfo is called
            // by reflection, so renaming either fails only at run time.
            Type viewType = Type.GetType("prilalix.View.StickerDetailShow,prilalix.WindowsPhone");
            TypeInfo viewInfo = viewType.GetTypeInfo();
            object v = Activator.CreateInstance(viewType);
            var Data = await StickerManager.GetChartletDataByName(objId.ToString());
            if (Data != null)
            {
                MethodInfo viewPage = viewInfo.GetDeclaredMethod("ShowStickerInfo");
                viewPage.Invoke(v, new object[] { Data });
            }
            else
            {
                SlidePrompt.Toast("数据加载失败，请重试");
            }
        }

        public void NavigateToStarCoinWebview(JsonRPCInfo callinfo)
        {
            IDictionary<string, object> Params = callinfo.Params as IDictionary<string, object>;
            string url = Params["url"].ToString();
            string starCoinPrefix = ServiceAddressManager.GetProductPageUrlPrefix(ServiceAddrType.StarCoin);
            // The url parameter is relative; the prefix is joined directly with no separator
            // added, so prefix plus "a.html" gives the prefix followed by a.html.
            url = starCoinPrefix + url;
            var webViewPage = GetCurrentWebViewPage();
            // Navigates the viewer already on screen; nothing happens if the root frame shows
            // another page.
            if (webViewPage != null && webViewPage.WebViewComponent != null)
            {
                webViewPage.WebViewComponent.NavigateToUrl(url);
            }
        }

        public void NavigateToNewWebviewFromStarCoin(JsonRPCInfo callinfo)
        {
            IDictionary<string, object> Params = callinfo.Params as IDictionary<string, object>;
            // Unlike the method above, the url is used as given and opened through a new
            // WebViewerController.
            string url = Params["url"].ToString();
            WebViewerController webviewCtl = new WebViewerController();
            webviewCtl.Navigate(url.ToString());
        }
    }
}
