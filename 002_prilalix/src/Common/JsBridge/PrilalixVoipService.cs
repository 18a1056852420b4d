/*
 * Serves two script bridge calls about call time. GetAmountOfCallTime reads the inland, overseas
 * and voice conference quotas from the VoIP service's data set and returns each quota and balance
 * pair under fixed JSON keys. GotoRemainingDetailVCOfPrilalixCall joins a URL prefix with a path
 * from the request and opens the result in a web viewer.
 */
using System.Collections.Generic;
using prilalix.Common.Controls;
using prilalix.Service.Helpers;

namespace prilalix.Common.JsBridge
{
    internal class PrilalixVoipService : BridgeService
    {
        public void GetAmountOfCallTime(JsonRPCInfo callInfo)
        {
            var voipService = prilalix.Service.DataCenter.GetService<prilalix.Service.VoipService>();
            var voipDataset = voipService.DataSet;

            Dictionary<string, object> resultDic = new Dictionary<string, object>();
            // Each of the three quota objects yields two keys, six entries in all: Ecp carries the
            // inland figures, Voip the overseas ones and Conf the voice conference ones.
            resultDic[VoipEcpAmountJSKey] = voipDataset.VoipQuotaInland.Quota;
            resultDic[VoipEcpBalanceJSKey] = voipDataset.VoipQuotaInland.Balance;

            resultDic[VoipVoipAmountJSKey] = voipDataset.VoipQuotaOverseas.Quota;
            resultDic[VoipVoipBalanceJSKey] = voipDataset.VoipQuotaOverseas.Balance;

            resultDic[VoipConfAmountJSKey] = voipDataset.VoipQuotaVoiceConf.Quota;
            resultDic[VoipConfBalanceJSKey] = voipDataset.VoipQuotaVoiceConf.Balance;

            this.JsBridge.NotifyExecResultAsync(callInfo.ID, resultDic);
        }

        public void GotoRemainingDetailVCOfPrilalixCall(JsonRPCInfo callInfo)
        {
            string preUrl = VoipHelper.GetPrilalixCallPreUrl();
            var requestInfo = callInfo.Params as IDictionary<string, object>;
            // Params must be a string-keyed dictionary with a detailurl entry; otherwise the call
            // returns without navigating or replying.
            if (requestInfo != null && requestInfo.ContainsKey("detailurl"))
            { 
                // Plain concatenation, so any separator must come from one of the parts: prefix
                // "P/" and detailurl "d" give "P/d".
                string targetUrl = preUrl + requestInfo["detailurl"].ToString();
                WebViewerNavigationParam param = new WebViewerNavigationParam();
                param.TargetUrl = targetUrl;
                param.ShowBottomAppbar = false;
                WebViewerController controller = new WebViewerController();
                controller.Navigate(param);
            }
        }

        /// <summary>
        /// Key names the script side reads from the GetAmountOfCallTime result.
        /// </summary>
        private readonly string VoipEcpAmountJSKey = "EcpAmount";
        private readonly string VoipEcpBalanceJSKey = "EcpBalance";
        private readonly string VoipVoipAmountJSKey = "VoipAmount";
        private readonly string VoipVoipBalanceJSKey = "VoipBalance";
        private readonly string VoipConfAmountJSKey = "ConfAmount";
        private readonly string VoipConfBalanceJSKey = "ConfBalance";
    }
}
