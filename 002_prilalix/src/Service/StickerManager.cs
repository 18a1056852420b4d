using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Json;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Http;
using prilalix.Service.Helpers;

namespace prilalix.Service
{
    /// <summary>
    /// 贴图商店：服务地址、服务器应答的解析、贴图信息的查询。
    /// </summary>
    public static class StickerManager
    {
        private const int kResponseCodeSuccess = 200;

        /// <summary>
        /// The shop's addresses come from the ChartletShop service of the product address file:
        /// the ChartletShop address is the host, and every other entry is that host joined with
        /// the sub-page of the same name. Returns null when the file has no such entry.
        /// </summary>
        public static string GetChartletUrl(ChartletUrl type)
        {
            string host = ChartletUrl.ChartletShop.ToString();
            if (type == ChartletUrl.ChartletShop)
            {
                return ServiceAddressManager.GetRemoteAddress(ServiceAddrType.ChartletShop, host);
            }
            return ServiceAddressManager.GetUrlWithSubpage(ServiceAddrType.ChartletShop, host, type.ToString());
        }

        /// <summary>
        /// The value under contentKey of a successful shop reply, or null when the request
        /// failed, the reply is not JSON, its code is not 200 or it has no such key. An encrypted
        /// reply is DES-decrypted first.
        /// </summary>
        public static object RetrieveContentFromResponse(HttpCustomResponse response, string contentKey, bool encrypted)
        {
            if (response == null || !response.IsSuccessStatusCode || response.ContentStream == null)
            {
                return null;
            }

            string text;
            try
            {
                if (encrypted)
                {
                    text = YxWebClientHelper.DecryptStreamDES(response.ContentStream);
                }
                else
                {
                    using (StreamReader reader = new StreamReader(response.ContentStream))
                    {
                        text = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.LogErr("RetrieveContentFromResponse read failed : {0}", e.Message);
                return null;
            }

            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            IDictionary<string, object> bag = JsonParser.FromJson(text);
            if (bag == null)
            {
                return null;
            }

            object code;
            if (!bag.TryGetValue("code", out code) || code == null || Convert.ToInt32(code) != kResponseCodeSuccess)
            {
                return null;
            }

            object content;
            bag.TryGetValue(contentKey, out content);
            return content;
        }

        /// <summary>
        /// A pack's metadata from one entry of a shop reply, with its links completed
        /// (PrepareData). A null entry gives a pack with no fields set.
        /// </summary>
        public static StickerInfoData ParseChartletFromJSONData(Dictionary<string, object> jsonBag)
        {
            StickerInfoData data = null;
            if (jsonBag != null)
            {
                data = JsonUtil.CreateObjectFromJson(jsonBag, typeof(StickerInfoData)) as StickerInfoData;
            }
            if (data == null)
            {
                data = new StickerInfoData();
            }
            data.PrepareData();
            return data;
        }

        /// <summary>
        /// Whether the pack is on the device.
        /// </summary>
        public static bool IsChartletInLocal(string name)
        {
            StickerService service = DataCenter.GetService<StickerService>();
            return service != null && service.StickerExist(name);
        }

        /// <summary>
        /// The shop row of a pack: from the packs already known, else asked of the shop server.
        /// Null when neither knows the name.
        /// </summary>
        public static async Task<StickerShopListItemData> GetChartletDataByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            StickerService service = DataCenter.GetService<StickerService>();
            if (service == null)
            {
                return null;
            }

            StickerInfoData data;
            if (!service.StickerInfoQueryMap.TryGetValue(name, out data) || data == null)
            {
                data = await service.RequestChartletInfoFromServer(name);
            }
            return data == null ? null : new StickerShopListItemData(data);
        }
    }
}
