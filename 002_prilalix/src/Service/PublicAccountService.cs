/*
 * Keeps the client's public-account state in one PaDataSet: subscribed accounts loaded from the
 * provider into a dictionary keyed by pid plus a bound collection, recommended categories read
 * from a local cache file and refreshed over HTTP, and follow statuses mirrored into the
 * recommended and search-result collections. Onload wires DataCenter document-change events and
 * provider callbacks. OnUnload detaches them and drops the loaded lists, so a later
 * LoadPublicAccountsList rebuilds them. Handlers that change bound collections marshal the change
 * through the main view's dispatcher. Subscribe and unsubscribe failures become localized message
 * boxes, and some provider notifications about an account can navigate away from its open chat
 * page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Common.Controls;
using Json;
using Windows.Storage;
using prilalix.Common;
using prilalix.Http;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Core;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service.Helpers;



namespace prilalix.Service
{
    /// <summary>
    /// Implements IService through Onload and OnUnload. DataSet returns the same PaDataSet instance
    /// for the object's whole lifetime, so a binding taken from it still points at live data after
    /// OnUnload nulls the collections inside it.
    /// </summary>
    public class PublicAccountService : IService
    {
        /// <summary>
        /// Guards LoadPublicAccountsList so the provider is queried only once. It is set true after
        /// a load and reset by OnUnload, and both DataCenter account handlers ignore change events
        /// while it is false.
        /// </summary>
        private bool isDataLoaded = false;

        /// <summary>
        /// Created once here and never replaced; only its member collections are swapped.
        /// </summary>
        private PaDataSet pa_data_set_ = new PaDataSet();
        public PaDataSet DataSet
        {
            get 
            {
                return pa_data_set_;
            }
        }

        /// <summary>
        /// A public delegate field rather than an event. PrasePACommomCallback invokes it after its
        /// own error handling, with this service as sender, on the thread that delivered the
        /// provider callback.
        /// </summary>
        public EventHandler<PublicAccountCommonParam> PACommonCallbackHandler;

        public PublicAccountService()
        {
            // Gives FindPAccount a dictionary to query before the first load; OnUnload sets it
            // back to null and only LoadPublicAccountsList creates it again.
            pa_data_set_.PADictionary = new Dictionary<string, PublicAccount>();
        }


        #region 公众账号/订阅本地数据处理

        /// <summary>
        /// Builds both lookups from the provider's snapshot, where each entry carries a base-info
        /// Property under DN_PLIST and a detail Property under DN_PINFO. Entries whose Pid is null
        /// or empty after both Create calls are dropped, and a repeated pid leaves the last account
        /// in the dictionary. Once loaded, it does nothing until OnUnload resets the flag.
        /// </summary>
        public void LoadPublicAccountsList()
        {
            if (!isDataLoaded)
            {
                // Fresh instances rather than Clear, so a collection that a view bound to before
                // an unload is not modified here.
                pa_data_set_.PublicAccountCollection = new PublicAccountCollection();
                pa_data_set_.PADictionary = new Dictionary<string, PublicAccount>();

                List<IDictionary<string, Property>> pa_list = new List<IDictionary<string, Property>>();
                // Fills pa_list in place; each element is one account's property map.
                PublicAccountProvider.GetPublicAccountsInfo(pa_list);

                foreach (var data in pa_list)
                {
                    Property plist = Utils.TryGetValue(data, Constant.DN_PLIST);
                    Property pinfo = Utils.TryGetValue(data, Constant.DN_PINFO);
                    PublicAccount account = new PublicAccount();
                    account.CreateBaseInfo(plist);
                    account.CreateDetailInfo(pinfo);
                    if (!string.IsNullOrEmpty(account.Pid))
                    {
                        pa_data_set_.PADictionary[account.Pid] = account;
                        pa_data_set_.PublicAccountCollection.Add(account);
                    }
                }
                isDataLoaded = true;
            }
        }
        #endregion

        #region Recommand Categories
        /// <summary>
        /// These three names are joined with Path.Combine into a path under the local user folder.
        /// The same path is used to read the cache in LoadRecommendCategories and to write it in
        /// SavePaCategory.
        /// </summary>
        private readonly string PublicAccountDirName = "publicaccount";
        private readonly string RecommendCategoryDir = "category";
        private readonly string CategoryFileName = "category.txt";
        /// <summary>
        /// Taken only by the merge in UpdateRecommendCollection; no other code in this class locks
        /// on it.
        /// </summary>
        private object _categoryLockObj = new object();

        /// <summary>
        /// Appends every parsed category to RecommendPACollection in the dictionary's enumeration
        /// order. It does not look for entries already present, so callers decide when a full
        /// append is wanted. A null parse result adds nothing.
        /// </summary>
        private void PraseCategoriesJson(string responseString)
        {
            Dictionary<Int32, PACategory> categoryDic = ConvertJsonToCategories(responseString);
            if (categoryDic != null)
            {
                foreach (KeyValuePair<Int32, PACategory> kv in categoryDic)
                {
                    pa_data_set_.RecommendPACollection.Add(kv.Value);
                }
            }
        }

        /// <summary>
        /// Cache-first loading. If the cached category file exists, its contents fill the
        /// collection and a network request then refreshes it; otherwise the request is made
        /// directly. Because the method is async void, callers cannot await it and the collection
        /// fills later.
        /// </summary>
        public async void LoadRecommendCategories()
        {
            string[] dirs = { PublicAccountDirName, RecommendCategoryDir, CategoryFileName };
            string categoryFilePath = Path.Combine(dirs);

            // Created only if absent, so a repeated call keeps existing items and appends the file
            // contents after them.
            if (pa_data_set_.RecommendPACollection == null)
            {
                pa_data_set_.RecommendPACollection = new RecommendPACollection();
            }

            bool isCategoryFileExist = await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(categoryFilePath);
            if (isCategoryFileExist)
            {
                LoadCategoryFromFile(categoryFilePath);
            }
            else
            {
                RequestRecommentCategory();
            }
        }

        /// <summary>
        /// Shows cached categories before the network round trip. The parse runs first, then
        /// RequestRecommentCategory, whose response passes through SavePaCategory and, since the
        /// file exists, through the merge in UpdateRecommendCollection.
        /// </summary>
        private async void LoadCategoryFromFile(string path)
        {
            StorageFile file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(path);
            string responseString = await FileIO.ReadTextAsync(file);
            
            // Runs on the context that resumed the await. When LoadRecommendCategories is started
            // from the UI thread, that is the UI thread, which the bound collection requires.
            PraseCategoriesJson(responseString);

            RequestRecommentCategory();
        }

        /// <summary>  
        /// 将json解析为Json对象  
        /// </summary>  
        /// <param name="jsonStr">json字符串</param>  
        private Dictionary<Int32,PACategory> ConvertJsonToCategories(string jsonStr)
        {
             if(String.IsNullOrEmpty(jsonStr))
             {
                 return null;
             }

             Dictionary<Int32, PACategory> categoryDic = new Dictionary<int, PACategory>();
             IDictionary<string, object> responseResult = JsonParser.FromJson(jsonStr);
             object resultObj;
             if (responseResult == null || !responseResult.TryGetValue("result", out resultObj))
             {
                 return null;
             }
             IDictionary<string, object> category = resultObj as IDictionary<string, object>;
             object listObj;
             if (category == null || !category.TryGetValue("list", out listObj))
             {
                 return null;
             }
             IList<object> categoryList = listObj as IList<object>;
             if (categoryList == null)
             {
                 return null;
             }

             int categoryCount = categoryList.Count;
             for (int i = 0; i < categoryCount; i++)
             {
                 // The cast and the four parses throw on an element that is not an object, that
                 // lacks a key, or that holds a non-numeric value. Nothing here catches, so one
                 // bad element aborts the whole conversion.
                 IDictionary<string, object> dic = (IDictionary<string, object>)categoryList[i];
                 PACategory categoryItem = new PACategory();
                 categoryItem.Cid = Int32.Parse(dic["cid"].ToString());
                 categoryItem.Name = dic["name"].ToString();
                 categoryItem.Weight = Int32.Parse(dic["weight"].ToString());
                 // UInt32.Parse rejects negative values and anything above 4294967295 with an
                 // exception.
                 categoryItem.CreateTime = UInt32.Parse(dic["createTime"].ToString());
                 // Keyed by Cid, so a later element with the same cid replaces an earlier one.
                 categoryDic[categoryItem.Cid] = categoryItem;
             }
             return categoryDic;
        }

        /// <summary>
        /// The HTTP response handler attached in RequestRecommentCategory. It ensures the category
        /// folder exists and then picks a path: with no existing file it posts a plain parse to the
        /// UI dispatcher, and with an existing file it merges into the current collection. Only
        /// after that is the file rewritten with the new response, which the next
        /// LoadRecommendCategories then reads. A null or empty response leaves both the cache and
        /// the collection untouched.
        /// </summary>
        private async void SavePaCategory(string category)
        {
            if(!String.IsNullOrEmpty(category))
            {
                string[] dirs = { PublicAccountDirName, RecommendCategoryDir };
                string saveFileDir = Path.Combine(dirs);
                // OpenIfExists leaves an existing folder and its contents in place.
                await StoreFolderAccess.LocalUserFolder.CreateFolderAsync(saveFileDir, CreationCollisionOption.OpenIfExists);

                string[] fileDirs = { saveFileDir, CategoryFileName };
                string fileSavePath = Path.Combine(fileDirs);

                StorageFile storageFile = await StoreFolderAccess.LocalUserFolder.GetFileAsync(fileSavePath);
                if (storageFile == null)
                {
                    // The dispatcher task is not awaited, so the file write below can finish
                    // before the parse has run on the UI thread.
                    var parseTask = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => PraseCategoriesJson(category));
                }
                else
                {
                    UpdateRecommendCollection(category);/*加载更新*/
                }

                // ReplaceExisting overwrites the whole cache with the latest response; no merging
                // happens at the file level.
                storageFile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(fileSavePath, CreationCollisionOption.ReplaceExisting);
                await FileIO.WriteTextAsync(storageFile, category);
            }
        }

        /*
         * 方法执行在callback线程，取消时操作RecommendPACollection线程不安全
         */
        private void UpdateRecommendCollection(string newCategory)
        {
            // Merges a fresh server list into RecommendPACollection by Cid. Items found on both
            // sides are updated in place and removed from the server dictionary, items found only
            // in the collection are scheduled for removal, and whatever remains in the dictionary
            // is appended. Example: collection cids 1 and 2 with server cids 2 and 3 leaves 2
            // updated, 1 removed and 3 added. It returns early when the response does not parse.
            Dictionary<Int32, PACategory> categoryDic = ConvertJsonToCategories(newCategory);
            if (categoryDic == null)
            {
                return;
            }
            // The merge runs on the UI dispatcher, where the bound collection lives. Removals and
            // additions are posted to the UI dispatcher again, so they run after this loop has finished.
            var mergeTask = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
            lock(_categoryLockObj)
            {
                if (pa_data_set_.RecommendPACollection != null && pa_data_set_.RecommendPACollection.Count > 0)
                {
                    for(int i = 0; i < pa_data_set_.RecommendPACollection.Count; ++i){
                        // Captured fresh on each iteration, so each deferred removal closes over
                        // its own item rather than over the index.
                        PACategory fromFile = pa_data_set_.RecommendPACollection[i];
                        if (categoryDic.ContainsKey(fromFile.Cid))
                        {
                            PACategory fromServer = categoryDic[fromFile.Cid];

                            // The existing object is kept and given the server copy, so its
                            // position in the collection does not change.
                            fromFile.Update(fromServer);

                            // Dropping matched cids leaves only new categories in categoryDic for
                            // the add step.
                            categoryDic.Remove(fromFile.Cid);
                        }
                        else
                        {
                            //remove invalid item
                            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>{
                                // Removes by reference, so the exact object captured in the loop
                                // is the one taken out.
                                pa_data_set_.RecommendPACollection.Remove(fromFile);
                            });
                        }
                    }
                    //Add new item
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        // Reads categoryDic only after the loop has removed every matched cid from
                        // it.
                        foreach (KeyValuePair<Int32, PACategory> kv in categoryDic)
                        {
                            pa_data_set_.RecommendPACollection.Add(kv.Value);
                        }
                    });
                    
                }
                else
                {
                    // With nothing to merge against, the same string is parsed again and appended
                    // in full.
                    PraseCategoriesJson(newCategory);
                }
            }
            });
        }
        #endregion


        #region 关注相关操作
        /// <summary>
        /// 该公众账号是否已经关注
        /// </summary>
        /// <param name="pid">公众账号Id</param>
        public bool IsAccountSubscribed(string pid)
        {
            // Subscription is judged only by presence in PublicAccountCollection. While that
            // collection is null, before a load or after OnUnload, every pid reports false.
            return (pa_data_set_.PublicAccountCollection != null) ? (pa_data_set_.PublicAccountCollection.FindPublicAccountByID(pid) != null) : false;
        }

        /// <summary>
        /// Attaches the three DataCenter handlers and registers the four provider callbacks, and
        /// OnUnload undoes each one. Calling it twice attaches the DataCenter handlers twice, since
        /// += adds another delegate. Always returns true.
        /// </summary>
        public bool Onload()
        {
            DataCenter.PublicAccountsListHandler += PublicAccountsListChangedHanlder;
            DataCenter.PublicAccountInfoHandler += PublicAccountInfoChangedHandler;
            DataCenter.PhotoHandler += OnPaHeadIconChanged;

            PublicAccountProvider.SetDownloadRecommendPAlistCallback(OnDownloadRecommendCategoryList);
            PublicAccountProvider.SetPATeamsChangedCallback(OnGetPATeamsFinished);
            PublicAccountProvider.SetPANotifyCallback(PANotifyHandler);
            PublicAccountProvider.SetCommomCallback(PrasePACommomCallback);         
            return true;
        }

        /// <summary>
        /// Reverses Onload, then clears and nulls the subscribed collection and dictionary and
        /// resets isDataLoaded, so the next LoadPublicAccountsList rebuilds both from the provider.
        /// Recommended categories and search results are left as they are. Always returns true.
        /// </summary>
        public bool OnUnload()
        {
            DataCenter.PublicAccountsListHandler -= PublicAccountsListChangedHanlder;
            DataCenter.PublicAccountInfoHandler -= PublicAccountInfoChangedHandler;
            DataCenter.PhotoHandler -= OnPaHeadIconChanged;

            PublicAccountProvider.SetDownloadRecommendPAlistCallback(null);
            PublicAccountProvider.SetPATeamsChangedCallback(null);
            PublicAccountProvider.SetPANotifyCallback(null);
            PublicAccountProvider.SetCommomCallback(null);

            if(pa_data_set_ != null && pa_data_set_.PublicAccountCollection != null)
            {
                // Clearing before nulling means a view still holding the old collection instance
                // sees it empty.
                pa_data_set_.PublicAccountCollection.Clear();
                pa_data_set_.PublicAccountCollection = null;
            }
            if (pa_data_set_ != null && pa_data_set_.PADictionary != null)
            {
                pa_data_set_.PADictionary.Clear();
                pa_data_set_.PADictionary = null;
            }
            isDataLoaded = false;
            return true;
        }

        #endregion

        public PublicAccount FindPAccount(string pid)
        {
            // Looks only in PADictionary, not in the collection, and returns null for an unknown
            // pid. A null pid makes Dictionary.ContainsKey throw ArgumentNullException.
            if (pa_data_set_.PADictionary.ContainsKey(pid))
            {
                return pa_data_set_.PADictionary[pid];
            }

            return null;
        }

        /// <summary>
        /// Refreshes a loaded account's detail info on the UI thread when DataCenter reports a
        /// change. Changes that arrive before the load, or for ids not in the dictionary, are
        /// ignored. CreateDetailInfo is called here without a Property, unlike in
        /// LoadPublicAccountsList.
        /// </summary>
        private async void PublicAccountInfoChangedHandler(object sender, DocChangedEventArgs e)
        {
            if (!isDataLoaded)
            {
                return;
            }

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    PublicAccount target = FindPAccount(e.ItemId);
                    if( target == null ){
                        return;
                    }
                    target.CreateDetailInfo();
                });
        }

        /// <summary>
        /// Applies list changes on the UI thread. Insert reuses or creates the account, refreshes
        /// its base info, stores it in the dictionary, adds it to the collection when absent, and
        /// marks it PToU_Srv in the recommended and search results. Delete removes it from the
        /// collection and its session and resets that status to NULL. Update propagates a new
        /// follow status only when it differs from the stored one.
        /// </summary>
        private async void PublicAccountsListChangedHanlder(object sender, DocChangedEventArgs e)
        {
            if (!isDataLoaded)
            {
                return;
            }
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                switch (e.DocChangeType)
                {
                    case DocChangeType.InsertItem:
                        {
                            PublicAccount target = FindPAccount(e.ItemId);
                            if (target == null)
                            {
                                target = new PublicAccount(e.ItemId);
                            }
                            target.CreateBaseInfo();
                            pa_data_set_.PADictionary[e.ItemId] = target;
                            PublicAccountBase item = pa_data_set_.PublicAccountCollection.FindPublicAccountByID(e.ItemId);
                            if (item != null)
                            {
                                item = target;
                            }
                            else
                            {
                                pa_data_set_.PublicAccountCollection.Add(target);
                            }

                            UpdateAccountsStatus(e.ItemId, PublicFollowStatusTag.PToU_Srv);
                            break;
                        }
                    case DocChangeType.DeleteItem:
                        {
                            // Only the collection is changed; the PADictionary entry stays, so
                            // FindPAccount still returns the account after deletion.
                            pa_data_set_.PublicAccountCollection.Remove(e.ItemId);

                            //clear the psesion
                            SessionHelper.RemovePASession(e.ItemId, true, true);

                            UpdateAccountsStatus(e.ItemId, PublicFollowStatusTag.NULL);         
                            break;
                        }
                    case DocChangeType.UpdateItem:
                        {

                            //基本信息
                            //UI 绑定
                            PublicAccount target = FindPAccount(e.ItemId);
                            if (target != null)
                            {
                                Property updateProperty = new Property();
                                // Fills updateProperty from the core store for this DataId and
                                // ItemId; the follow status is then read from field 0.
                                PrilalixCoreProvider.GetDataItem(e.DataId, e.ItemId, updateProperty);

                                uint follow_status = updateProperty.get_uint32(0);
                               
                                // When the stored and new values are equal, status propagation is
                                // skipped but CreateBaseInfo below still refreshes the base info.
                                if((uint)target.BaseInfo.FollowStatus != follow_status)
                                {
                                    UpdateAccountsStatus(e.ItemId, (PublicFollowStatusTag)follow_status);
                                }

                                target.CreateBaseInfo();
                            }
                            break;
                        }
                    default:
                        break;
                }

            });
        }

        /// <summary>
        /// Handles only DN_PHOTO changes of Huge type and looks up the account whose pid is decoded
        /// from the photo item id.
        /// </summary>
        private void OnPaHeadIconChanged(object sender, DocChangedEventArgs e)
        {
            if (e.DataId == Constant.DN_PHOTO)
            {
                PhotoInfo info = PhotoProvider.ParsePhotoId(e.ItemId);
                string pid = info.id;
                PhotoType type = info.type;
                if (type == PhotoType.Huge)
                {
                    PublicAccount account = FindPAccount(pid);
                }
            }
        }
        
                
        /// <summary>
        /// Dispatches common provider responses by cid. A failed subscribe response shows a
        /// subscribe failure prompt, and an update request whose type parses as U_CancelFollow_Rsp
        /// with a non-success code shows an unsubscribe failure prompt. PACommonCallbackHandler is
        /// raised afterwards in every case, including success and unrecognized cids.
        /// </summary>
        private void PrasePACommomCallback(PublicAccountCommonParam param)
        {
            //protocol cid = 4为订阅响应，cid = 5，type_ = 1003，为取消订阅响应
            if (param.cid_ == (uint)TagProtocolCmd.TAG_PUB_SUBSCRIBE_RSP)
            {
                if (param.error_code_ != (uint)prilalix.Data.PublicAccountResponseCode.Success)
                {
                    ProcessOnSubscribePAFailed(param.error_code_);
                }
            }else if(param.cid_ == (uint)TagProtocolCmd.TAG_PUB_UPDATE_REQ)
            {
                // Enum.Parse on a numeric string accepts any number, including one with no named
                // PaUpdateTag member. Such values fall through to the default case.
                Object obj = Enum.Parse(typeof(PaUpdateTag), param.type_.ToString(), true);
                if(obj != null)
                {
                    PaUpdateTag type = (PaUpdateTag)obj;
                    switch(type)
                    {
                        case PaUpdateTag.U_CancelFollow_Rsp:
                            {
                                if(param.error_code_ != (uint)prilalix.Data.PublicAccountResponseCode.Success)
                                {
                                    ProcessOnUnsubscribePAFailed(param.error_code_);
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            if(PACommonCallbackHandler != null)
            {
                 PACommonCallbackHandler(this, param);
            }
        }

        /// <summary>
        /// Maps the error code to a localized resource key, with PASubscribeFailed for any code
        /// without its own case. The prompt text is chosen on the calling thread, and only the
        /// message box is posted to the UI dispatcher.
        /// </summary>
        private async void ProcessOnSubscribePAFailed(uint code)
        {
            Object obj = Enum.Parse(typeof(PublicAccountResponseCode), code.ToString(), true);
            string promptTip;

            if (null != obj)
            {
                PublicAccountResponseCode responseCode = (PublicAccountResponseCode)obj;

                switch (responseCode)
                {
                    case PublicAccountResponseCode.OperatorForbidden:
                        {
                            promptTip = AppResources.Current["NotInPAWhitelist"];
                        }
                        break;
                    case PublicAccountResponseCode.InvalidAccount:
                        {
                            promptTip = AppResources.Current["PAIsUnapproved"];
                        }
                        break;
                    case PublicAccountResponseCode.AlreadySubscribed:
                        {
                            promptTip = AppResources.Current["PAAlreadySubscribed"];
                        }
                        break;
                    case PublicAccountResponseCode.AccountsOverLimit:
                        {
                            promptTip = AppResources.Current["SubscribedPAOverLimit"];
                        }
                        break;
                    default:
                        {
                            promptTip = AppResources.Current["PASubscribeFailed"];
                        }
                        break;
                }
            }
            else
            {
                promptTip = AppResources.Current["PASubscribeFailed"];
            }

            
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                YxMessageBox.Show(promptTip, "", CustomMessageBoxButton.Ok);
            });
        }

        /// <summary>
        /// Follows the same pattern as the subscribe failure handler. Only OperatorForbidden has
        /// its own text; every other code shows PAUnsubscribeFailed.
        /// </summary>
        private async void ProcessOnUnsubscribePAFailed(uint code)
        {
            Object obj = Enum.Parse(typeof(PublicAccountResponseCode), code.ToString(), true);
            string promptTip;
            if (null != obj)
            {
                PublicAccountResponseCode responseCode = (PublicAccountResponseCode)obj;

                switch (responseCode)
                {
                    case PublicAccountResponseCode.OperatorForbidden:
                        {
                            promptTip = AppResources.Current["PACannotBeUnsubscribed"];
                        }
                        break;
                    
                    default:
                        {
                            promptTip = AppResources.Current["PAUnsubscribeFailed"];
                        }
                        break;
                }
            }
            else
            {
                promptTip = AppResources.Current["PAUnsubscribeFailed"];
            }

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                YxMessageBox.Show(promptTip, "", CustomMessageBoxButton.Ok);
            });
        }
        #region 回调函数
        /// <summary>
        /// Converts each provider category to a PACategory on the callback thread, then appends
        /// them all on the UI thread, creating the collection if none exists. A failed download
        /// returns without changing anything. The new items are not compared with ones already
        /// loaded from the cache.
        /// </summary>
        private void OnDownloadRecommendCategoryList(bool result, IList<PublicAccountCategory> list)
        {
            if (!result)
            {
                return;
            }

            List<PACategory> categoryItems = new List<PACategory>();
            foreach (PublicAccountCategory item in list)
            {
                PACategory categoryItem = new PACategory();
                categoryItem.CreateFromProviderCategory(item);

                categoryItems.Add(categoryItem);
            }

            var addTask = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (pa_data_set_.RecommendPACollection == null)
                {
                    pa_data_set_.RecommendPACollection = new RecommendPACollection();
                }
                foreach (PACategory categoryItem in categoryItems)
                {
                    pa_data_set_.RecommendPACollection.Add(categoryItem);
                }
            });

           
        }

        private void UpdateRecommendAccoutStatus(string pid, PublicFollowStatusTag status)
        {
            if (pa_data_set_.RecommendPACollection != null)
            {
                // FindAccountByID returns a list, so every matching recommended entry is updated.
                // Each match is treated as a RecommendAccount, and its PrasingRequest flag is
                // cleared along with the status change.
                List<PublicAccountBase> pas = pa_data_set_.RecommendPACollection.FindAccountByID(pid);

                if (pas.Count > 0)
                {
                    foreach(PublicAccountBase pa in pas){
                        RecommendAccount recommendAccount = pa as RecommendAccount;
                        recommendAccount.PrasingRequest = false;
                        pa.BaseInfo.FollowStatus = status;
                    }
                }
            }
        }

        private void UpdateSearchedAccountStatus(string pid, PublicFollowStatusTag status)
        {
            if (pa_data_set_.PASearchResulesCollection != null)
            {
                // Only the one account returned by FindPublicAccountByID is updated; nothing
                // happens while the search collection is null.
                PublicAccountBase target = pa_data_set_.PASearchResulesCollection.FindPublicAccountByID(pid);

                if (target != null)
                {
                    target.BaseInfo.FollowStatus = status;
                }
            }   
        }

        /// <summary>
        /// Keeps the follow status shown in the recommended and search collections in step. The
        /// subscribed collection itself is maintained by the list-change handler.
        /// </summary>
        private void UpdateAccountsStatus(string pid, PublicFollowStatusTag status)
        {
            UpdateRecommendAccoutStatus(pid, status);
            UpdateSearchedAccountStatus(pid, status);
        }

        private async void OnGetPATeamsFinished(PublicAccountTeamsChangedParam param)
        {

            // Only accounts already in PADictionary receive team updates. The list is fetched on
            // the callback thread and applied on the UI thread, and a null or empty list leaves
            // the existing teams unchanged.
            PublicAccount target = FindPAccount(param.pid_);
            if (target != null)
            {
                var teams = PublicAccountProvider.GetPATeamList(param.pid_);
                if (teams != null && teams.Count > 0)
                {/*teams数据可能为空对象*/
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        target.UpdatePATeamsInfo(teams);
                    });
                }
            }
        }

        private async void PANotifyHandler(PublicAccountNotifyParam param)
        {
            // Runs entirely on the UI thread because it inspects the window's Frame. For cids 8
            // and 9 it acts only when the open session belongs to this pid and the current page is
            // SessionPage, replacing the chat with the account card. Cids other than 7, 8 and 9
            // are ignored.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (param.cid_ == 8 || param.cid_ == 9)
                {/*删除公众账号或取消关注， 判断Chatpage为当前被删除账号的对话框*/
                    SessionService sessionService = DataCenter.GetService<SessionService>();
                    if (sessionService.DataSet.CurrentSession != null && sessionService.DataSet.CurrentSession.Sid == param.pid_)
                    {
                        Frame frame = Window.Current.Content as Frame;
                        if (frame != null)
                        {
                            Page page = frame.Content as Page;
                            // Page types are resolved by name through TypeExtensions.GetType, so
                            // renaming those view classes makes this comparison fail without any
                            // error.
                            if (page.GetType() == TypeExtensions.GetType("prilalix.View.SessionPage"))
                            {
                                /* 公众账号Chat页面， 跳转到详情页 */
                                PaCardNavigationParam navigationParam = new PaCardNavigationParam();
                                navigationParam.Pid = param.pid_;
                                // Source is set to SessionPage, the page being navigated away
                                // from.
                                navigationParam.Source = PACardPageNavigateSource.SessionPage;
                                frame.Navigate(TypeExtensions.GetType("prilalix.View.PublicAccountCard"), navigationParam);
                            }
                        }
                    }
                }else if(param.cid_ == 7)
                {/*从白名单移除通知， 公众账号白名单移除，直接移除关注*/
                    HandleRemoveFromWhitelistNotify(param.pid_);
                }
            });
             
        }

        /// <summary>
        /// Chooses its behaviour by the current page. On the account card it shows a confirm box
        /// whose callback runs the local removal, the cancel-follow call and the info refresh. On
        /// the chat page for the same pid, those three steps run immediately and the box's callback
        /// navigates to the card. On any other page nothing happens.
        /// </summary>
        private void HandleRemoveFromWhitelistNotify(string pid)
        {
            Frame frame = (Windows.UI.Xaml.Window.Current.Content as Frame);
            Page page = (frame as ContentControl).Content as Page;
            if(page == null)
            {
                return;
            }

            SessionService sessonSerivce = DataCenter.GetService<SessionService>();

            //公账帐号卡片页
            if (page.GetType() == TypeExtensions.GetType("prilalix.View.PublicAccountCard"))
            {
                string promptMessage = AppResources.Current["BeRemovedFromPAWhiitelistTip"];
                String caption = "";
                Action<bool> confirmCallback = delegate(bool confirm)
                {
                    if (DataSet.PublicAccountCollection != null)
                    {
                        // The pid is removed from the collection only; its PADictionary entry
                        // remains.
                        DataSet.PublicAccountCollection.Remove(pid);
                        PublicAccountProvider.InvokeCancelFollow(pid);

                        /*要重新获取一下公账信息，看一下2-service是否修改了对应的null_follow的账号*/
                        PublicAccountProvider.InvokeGetPublicUinfo(pid);  
                    }
                };
                YxMessageBox.ShowConfirmBox(promptMessage, caption, confirmCallback);
            }

            if(page.GetType() == TypeExtensions.GetType("prilalix.View.SessionPage")){
                if(sessonSerivce.DataSet.CurrentSession != null && sessonSerivce.DataSet.CurrentSession.Sid == pid){
                    if (DataSet.PublicAccountCollection != null)
                    {
                        DataSet.PublicAccountCollection.Remove(pid);
                        PublicAccountProvider.InvokeCancelFollow(pid);

                        /*要重新获取一下公账信息，看一下2-service是否修改了对应的null_follow的账号*/
                        PublicAccountProvider.InvokeGetPublicUinfo(pid);
                    }

                    string promptMessage = AppResources.Current["BeRemovedFromPAWhiitelistTip"];
                    String caption = "";
                    Action<bool> confirmCallback = delegate(bool confirm)
                    {
                        PaCardNavigationParam navigationParam = new PaCardNavigationParam();
                        navigationParam.Pid = pid;
                        navigationParam.Source = PACardPageNavigateSource.SessionPage;
                        NavigationUtil.Navigate(TypeExtensions.GetType("prilalix.View.PublicAccountCard"), navigationParam);
                    };

                    YxMessageBox.ShowConfirmBox(promptMessage, caption, confirmCallback);
                }
            }
        } 
        #endregion


        public void RequestRecommentCategory()
        {
            // Both branches of LoadRecommendCategories end here. Each call builds a new
            // HttpRequestHelper with SavePaCategory attached as its response handler, so every
            // category response goes through the cache-writing and merge path.
            string requestCategoryURL = PublicAccountProvider.GetPublicAccountURL(PublicAccountURLType.CATEGORY);

            HttpRequestHelper httpHelper = new HttpRequestHelper();
            httpHelper.ParseResponseStringMethod += SavePaCategory;

            httpHelper.HttpGet(requestCategoryURL, null);
        }
        
    }
}
