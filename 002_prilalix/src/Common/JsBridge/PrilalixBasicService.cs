/*
 * Exposes native operations to web pages hosted in the app's web viewer. Each public method takes
 * a JsonRPCInfo whose Params dictionary carries the call's arguments, and it answers through the
 * inherited NotifyExecResult methods, keyed by the call's ID. UI methods find the current
 * PrilalixWebViewer by casting Window.Current.Content to a Frame and the frame's Content to the
 * page, and do nothing when another page is shown. Network methods forward requests and shape the
 * reply into a dictionary carrying a code or a body, while storage methods keep JSON strings in
 * per-user settings chosen by the current uid. Dialog-based calls send their result later, from
 * button or dismissal events, rather than when the method returns.
 */
using prilalix.Common.Controls;
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;
using prilalix.Resources;
using prilalix.Data;
using prilalix.Service.Helpers;
using System.Net;
using Windows.UI.Xaml;
using prilalix.Common.Utilities;
using System.Diagnostics;
using Windows.UI.Xaml.Media;
using Windows.Globalization;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Http;

namespace prilalix.Common.JsBridge
{
    internal class PrilalixBasicService : BridgeService
    {
        /// <summary>
        /// The as-cast on the frame content makes this a no-op unless the web viewer page is the
        /// one currently shown.
        /// </summary>
        public void HideApplicationBar()
        {
            var prilalixFrame = Window.Current.Content as Frame;

            var prilalixWebViewPage = prilalixFrame.Content as PrilalixWebViewer;
            if (prilalixWebViewPage != null)
                prilalixWebViewPage.HideApplicationBar();
        }

        public void ShowApplicationBar()
        {
            var prilalixFrame = Window.Current.Content as Frame;

            var prilalixWebViewPage = prilalixFrame.Content as PrilalixWebViewer;
            if (prilalixWebViewPage != null)
                prilalixWebViewPage.ShowApplicationBar();
        }

        /// <summary>
        /// Reads pid from the params; a missing, null or empty pid returns without any reply to the
        /// page. The confirmation dialog is created through the main view's dispatcher so its UI
        /// objects are built on the UI thread. Success is reported only from the left button; the
        /// right button sends no reply.
        /// </summary>
        public async void UnsubscribePaMsg(JsonRPCInfo param)
        {
            var json = param.Params as IDictionary<string, object>;

            object value;
            string pid = null;
            if (json != null && json.TryGetValue("pid", out value) && value != null)
            {
                pid = value.ToString();
            }

            if (string.IsNullOrEmpty(pid))
                return;

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                () =>
                {
                    var dialog = new CommonMessageBox()
                    {
                        Caption = "退订",
                        Message = "退订后将不再收到公众号推送的内容",
                        LeftButtonContent = "退订",
                        RightButtonContent = "取消"
                    };
                    dialog.OnLeftButtonClicked += async (s, e) =>
                    {
                        // pid arrives as Base64 of UTF-8 text, and the account id is the part
                        // before the first '-'; for example, decoded text "abc-1" yields "abc",
                        // which then replaces pid.
                        var data = Convert.FromBase64String(pid);
                        var url = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
                        var items = url.Split('-');
                        pid = items[0];
                        PublicAccountProvider.InvokeUpdateFollow(pid,PaUpdateTag.Unsubscrible,true);
                        await NotifyExecResultSucceedAsync(param.ID);
                    };
                    dialog.Show();
                });
        }

        public async void GetNetworkType(JsonRPCInfo param)
        {
            // The reply carries the ToString form of NetworkUtil.NetDetailState under the
            // NetworkType key.
            var state = NetworkUtil.NetDetailState.ToString();

            Dictionary<string, object> d = new Dictionary<string, object>
                        {
                            { NativeResultParamKey.NetworkType, state }
                        };

            await NotifyExecResult(param.ID, d);

        }

        /// <summary>
        /// Requires a url entry; data is null when that entry is not a dictionary. On a success
        /// status with a content stream, the body is DES-decrypted to a string and returned as is.
        /// Otherwise the reply is a dictionary holding uid plus a code: 408 for a timeout, 404 for
        /// any other failure. For example, a 500 response yields {uid, code: 404}. A success with
        /// no stream falls through with uid only.
        /// </summary>
        public async void HttpRelay(JsonRPCInfo param)
        {
            System.Collections.Generic.IDictionary<string, object> dic = param.Params as System.Collections.Generic.IDictionary<string, object>;
            string url = dic["url"].ToString();
            var data = dic["data"] as System.Collections.Generic.IDictionary<string, object>;
            var response = await YxWebClientHelper.YxWebRequest(data, url);

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary["uid"] = PrilalixCoreProvider.GetUid();          
            if (response.IsSuccessStatusCode)
            {
                if (response.ContentStream != null)
                {
                    string result = YxWebClientHelper.DecryptStreamDES(response.ContentStream);
                    await NotifyExecResultAsync(param.ID, result);
                    return;
                }
            }
            //HTTP访问失败,和底层沟通后决定HTTP访问失败，返回的错误代码为404应用层显示网络错误
            else if (response.StatusCode == HttpStatusCode.RequestTimeout)
            {
                dictionary["code"] = 408;
            }
            else {
                dictionary["code"] = 404;
            }

            // The failure reply is sent through the main view's dispatcher rather than directly
            // from this method.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                await NotifyExecResult(param.ID, dictionary);
            });

        }


        /// <summary>
        /// Requires a title entry in the params; the title is only changed while the web viewer is
        /// the current page.
        /// </summary>
        public void SetTitle(JsonRPCInfo param)
        {
            var prilalixFrame = Window.Current.Content as Frame;

            var prilalixWebViewPage = prilalixFrame.Content as PrilalixWebViewer;
            if (prilalixWebViewPage != null)
            {
                var jsResult = param.Params as IDictionary<string, object>;
                var newTitle = jsResult["title"].ToString();
                prilalixWebViewPage.WebViewComponent.SetTitle(newTitle);
            }
        }

        /// <summary>
        /// Navigates back only when the web viewer is shown and the frame has a back stack entry;
        /// no result is sent to the page either way.
        /// </summary>
        public void CloseWebView(JsonRPCInfo param)
        {
            var prilalixFrame = Window.Current.Content as Frame;
            var prilalixWebViewPage = prilalixFrame.Content as PrilalixWebViewer;
            if (prilalixWebViewPage != null&& prilalixFrame.CanGoBack)
            {
                prilalixFrame.GoBack();
            }
        }

        /// <summary>
        /// Serializes the data dictionary to JSON and posts it as a UTF-8 stream, with the OpenID
        /// headers attached. Only status 200 counts as success. For example, a 204 response takes
        /// the else branch and returns body {code: 204}.
        /// </summary>
        private async void HttpDispatch(JsonRPCInfo obj)
        {
            System.Collections.Generic.IDictionary<string, object> json = obj.Params as System.Collections.Generic.IDictionary<string, object>;
            string url = json["url"].ToString();
            var jsonData = json["data"] as System.Collections.Generic.IDictionary<string, object>;
            var headers = WebViewUtil.GetOpenIDHeader();
            var data = Json.JsonParser.ToJson(jsonData);
            var _data = System.Text.Encoding.UTF8.GetBytes(data);

            using (var dataStream = new MemoryStream(_data))
            {
                var client = new HttpClient();
                // The headers go on a new client's defaults, so they apply only to this request.
                foreach (var item in headers)
                {
                    client.DefaultRequestHeaders.Add(item.Key, item.Value);
                }

                var content = new StreamContent(dataStream);
                var response = await client.PostAsync(url, content);

                Dictionary<string, object> dictionary = new Dictionary<string, object>();

                // On success the body is parsed back from JSON, and head keeps only the first
                // value of each response header.
                if (response.IsSuccessStatusCode && ((int)response.StatusCode) == 200)
                {
                    string contentString = await response.Content.ReadAsStringAsync();
                    string con = contentString;
                    dictionary["body"] = Json.JsonParser.FromJson(con);
                    var responseHeaders = new Dictionary<string, string>();
                    foreach (var item in response.Headers)
                    {
                        if (item.Value != null && item.Value.Count() > 0)
                        {
                            responseHeaders[item.Key] = item.Value.ElementAt(0);
                        }
                    }
                    dictionary["head"] = responseHeaders;
                }
                else
                {
                    dictionary["body"] = new Dictionary<string, int>()
                        {
                            {"code", (int)response.StatusCode}
                        };
                }
                await NotifyExecResult(obj.ID, dictionary);
            }
        }


        /// <summary>
        /// Logs the call ID as ok or failed, depending only on whether the result string is empty.
        /// </summary>
        private void ParseHttpdispathResult(JsonRPCInfo info, string result)
        {
            if (string.IsNullOrEmpty(result))
                Debug.WriteLine(info.ID + " http failed " + DateTime.Now);
            else
                Debug.WriteLine(info.ID + " http ok " + DateTime.Now);

        }

        public void WebToast(JsonRPCInfo callinfo)
        {
            // Requires a message entry; the toast is fire-and-forget and sends no reply.
            var json = callinfo.Params as IDictionary<string, object>;
            string message = json["message"].ToString();
            SlidePrompt.Toast(message);
        
        }

        public void Alert(JsonRPCInfo callinfo)
        {
            var dic = callinfo.Params as IDictionary<string, object>;
            // TryGetValue sets title and message to null when a key is absent, which is why the
            // Show call below falls back to string.Empty.
            object title = string.Empty, message = string.Empty, buttons = null;
            dic.TryGetValue("title", out title);
            dic.TryGetValue("message", out message);
            dic.TryGetValue("items", out buttons);
            var list = buttons as IList<object>;

            var dialog = new CustomMessageBox();
            // Only the first two entries of items become button labels; an empty or missing list
            // leaves the dialog's defaults.
            if (list != null && list.Count > 0)
            {
                dialog.LeftButtonContent = list[0];
                if (list.Count > 1)
                {
                    dialog.RightButtonContent = list[1];
                }
            }

            dialog.Dismissed += async (s, e) =>
            {
                // The caller's params dictionary is reused for the reply, so it is cleared first
                // and the reply then holds only index, the dismissal result cast to int.
                dic.Clear();
                dic["index"] = (int)e.Result;
                await NotifyExecResult(callinfo.ID, dic);
            };


            dialog.Show((title ?? string.Empty).ToString(), "", (message ?? string.Empty).ToString());
        }

        /// <summary>
        /// Settings are scoped to the current uid. A call without a key entry gets no reply.
        /// </summary>
        public async void StorageRead(JsonRPCInfo callinfo)
        {
            string uid = PrilalixCoreProvider.GetUid();
            UserIsolatedStorageSettings userStorageSetings = new UserIsolatedStorageSettings(uid);

            Dictionary<string, object> json = callinfo.Params as Dictionary<string, object>;
            object key;
            if (json.TryGetValue("key", out key))
            {
                // When the key is absent, the reply is the caller's own params with value set to
                // false, which tells the page the key did not exist.
                if (!userStorageSetings.ExistKey(key.ToString()))
                {
                    //需要返回一个标记判断key是否存在
                    json["value"] = true;
                    var value = Json.JsonParser.ToJson(json);
                    userStorageSetings.SetValue(key.ToString(), value);
                    json["value"] = false;
                    await NotifyExecResult(callinfo.ID, json);
                    return;
                }
                // The stored string is the JSON that StorageWrite saved, so the reply is the whole
                // dictionary that was written, key included.
                var keyValue = userStorageSetings.GetValue(key.ToString()).ToString(); 
                var result = Json.JsonParser.FromJson(keyValue);
             
                await NotifyExecResult(callinfo.ID, result);
            }          

        }

        /// <summary>
        /// Serializes the entire params dictionary, not just its value entry, and stores it under
        /// the key. For example, {key: "a", value: 1} is saved under "a" as that JSON. No result is
        /// sent back.
        /// </summary>
        public void StorageWrite(JsonRPCInfo callinfo)
        {
            string uid = PrilalixCoreProvider.GetUid();
            UserIsolatedStorageSettings userStorageSetings = new UserIsolatedStorageSettings(uid);

            Dictionary<string, object> json = callinfo.Params as Dictionary<string, object>;
            object key;
            if (json.TryGetValue("key", out key))
            {

                var value = Json.JsonParser.ToJson(json);
                userStorageSetings.SetValue(key.ToString(), value);


            }
        }

        /// <summary>
        /// Pushes the whole call onto the viewer's back-action stack so the next back press can be
        /// answered to this call's ID; CancelLastBackActionCapture pops it and
        /// ClearBackActionCapture empties the stack.
        /// </summary>
        public void CaptureNextBackAction(JsonRPCInfo callinfo)
        {
            var prilalixWebViewPage = GetCurrentWebViewPage();
            if (prilalixWebViewPage != null)
            {
                prilalixWebViewPage.WebViewComponent.PushBackAction(callinfo);
            }
        }

        public void CancelLastBackActionCapture(JsonRPCInfo callinfo)
        {
            var prilalixWebViewPage = GetCurrentWebViewPage();
            if (prilalixWebViewPage != null)
            {
                prilalixWebViewPage.WebViewComponent.PopBackAction();
            }
        }

        public void ClearBackActionCapture(JsonRPCInfo callinfo)
        {
            var prilalixWebViewPage = GetCurrentWebViewPage();
            if (prilalixWebViewPage != null)
            {
                prilalixWebViewPage.WebViewComponent.ClearBackAction();
            }
        }

        public void GotoProfileSettingPage()
        {
            // The page type is resolved by name at run time before navigating.
            var type = TypeExtensions.GetType("prilalix.View.MyDetailInfo");
            NavigationUtil.Navigate(type);
        }



        /// <summary>
        /// Params are mapped onto WebShareData; a non-dictionary payload or a failed mapping
        /// returns silently. The page never receives a reply.
        /// </summary>
        public void ShowShareMenuEx(JsonRPCInfo callinfo)
        {
            var json = callinfo.Params as IDictionary<string, object>;
            if (json == null)
                return;

            var data = JsonUtil.CreateObjectFromJson(json, typeof(WebShareData)) as WebShareData;
            if (data == null)
                return;

            var content = new UrlShareContent();
            content.Title = data.FTitle;
            content.Description = data.FContent;
            content.Url = data.SendFriendLink;
            content.Thumb = new ThumbInfo();
            content.Thumb.FileUrl = data.FImageUrl;
            // The share source label comes from the PrilalixShare application resource.
            content.Source = AppResources.Current["PrilalixShare"];

            // The message box is created with no built-in buttons, so the two share buttons in the
            // panel are its only actions.
            var shareMenu = new CustomMessageBox(CustomMessageBoxButton.None);
            var panel = new StackPanel();
            var shareToFriend = new Button
            {
                Content = "分享给好友",
                Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, 16, 0, 0),
                HorizontalContentAlignment = HorizontalAlignment.Center
            };

            var shareToMoments = new Button
            {
                Content = "分享到朋友圈",
                Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, 16, 0, 0),
                HorizontalContentAlignment = HorizontalAlignment.Center
            };

            panel.Children.Add(shareToFriend);
            panel.Children.Add(shareToMoments);

            shareMenu.Content = panel;

            // Each click hands the same UrlShareContent to its share helper and then hides the
            // menu.
            shareToFriend.Click += (s, e) =>
            {
                var shareHelper = new SendUrlShareUtil(content);
                shareHelper.SendShareContent();
                shareMenu.Hide();
            };

            shareToMoments.Click += (s, e) =>
            {
                var shareToSns = new WebViewShareHelper();
                shareToSns.ShareWebViewContentToSNS(content);
                shareMenu.Hide();
            };

            shareMenu.Show();
        }
    }
}
