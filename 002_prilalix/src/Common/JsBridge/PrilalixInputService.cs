/*
 * Handles a script bridge request to record audio and answers it after an upload response arrives.
 * RecordAudio stores the request ID in a shared field, and OnUploadStreamFinished later sends the
 * parsed URL with code 200 back under that ID.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;


namespace prilalix.Common.JsBridge
{
    internal class PrilalixInputService : BridgeService
    {
        /// <summary>
        /// Holds only the latest request ID, so a second RecordAudio call before the upload
        /// finishes makes the result go out under the newer ID.
        /// </summary>
        private int _jsID = 0;

        public async void RecordAudio(JsonRPCInfo param)
        {
            _jsID = param.ID;

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
            });
        }

        private async void OnUploadStreamFinished(string response)
        {
            string responseUrl = Utilities.Utils.PraseUploadResponseString(response);
            // An empty or unparsable response sends no reply at all.
            if (!string.IsNullOrEmpty(responseUrl))
            {
                var result = new Dictionary<string, object>();
                result["url"] = responseUrl;
                result[NativeResultParamKey.Code] = 200;
               await this.NotifyExecResult(_jsID, result);
            }
        }
    }
}
