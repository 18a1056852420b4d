/*
 * Backs the user's own profile detail page. Each Modify method opens a dialog, picker or flyout
 * seeded from the shared user data set, and sends only changed values to
 * UsersProvider.InvokeUpdateUInfo as a tagged Property. A photo change goes through the file
 * picker's continuation model: OpenPhotoSelector hands control to the picker,
 * ContinueFileOpenPicker receives the chosen file, and UploadHeadIcon posts its bytes before
 * sending the returned address as the icon. Update results arrive through the callback set in
 * OnLoaded and cleared in OnUnload, and are shown only while the detail page is current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Windows.ApplicationModel.Activation;
using Windows.Storage;
using Windows.Storage.Pickers;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Http;
using prilalix.Resources;
using prilalix.Service;
using prilalix.View;
using nbiz.provider;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace prilalix.ViewModel
{
    public class MyDetailInfoVM
    {
        #region BaseData
        /// <summary>
        /// Created on the first photo request and reused afterwards, so the file type filters are
        /// added only once.
        /// </summary>
        private FileOpenPicker _filePicker;

        /// <summary>
        /// Taken from UserService at construction; Self holds the current values each edit compares
        /// against.
        /// </summary>
        public UsersDataSet DataSet { get; private set; }
        private readonly int MaxSignatureLength = 30;

        /// <summary>
        /// Built on the first ModifyGender call with male at index 0 and female at index 1; the
        /// flyout index maps to a gender by this order.
        /// </summary>
        private List<GenderItem> _genderListSource = new List<GenderItem>();
        #endregion
        public MyDetailInfoVM()
        {
            var userService = DataCenter.GetService<UserService>();
            this.DataSet = userService.DataSet;
        }

        public void OpenPhotoSelector()
        {
            if (null == this._filePicker)
            {
                this._filePicker = new FileOpenPicker();
                this._filePicker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
                this._filePicker.FileTypeFilter.Add(".jpg");
                this._filePicker.FileTypeFilter.Add(".jpeg");
                this._filePicker.FileTypeFilter.Add(".png");
            }
            // The picked file is delivered later as FileOpenPickerContinuationEventArgs, which
            // ContinueFileOpenPicker consumes.
            this._filePicker.PickSingleFileAndContinue();
        }

        async public void ContinueFileOpenPicker(FileOpenPickerContinuationEventArgs args)
        {
            // Cancelling the picker leaves the file list empty, so nothing is uploaded; only the
            // first file is used.
            if (args.Files.Count > 0)
            {
                var file = args.Files[0];
                var iStream = await file.OpenReadAsync();
                // The helper posts a .NET Stream, so the WinRT stream is converted first.
                var stream = iStream.ConvertIRandomAccessStreamToStream();
            
                UploadHeadIcon(stream);
            }
        }

        private void UploadHeadIcon(Stream stream)
        {
            var url = Utils.GetNosUploadUrl();
            HttpRequestHelper humanAttrHttp = new HttpRequestHelper
            {
                ParseResponseStringMethod = (responseString) =>
                {
                    // An empty response is treated as a failed upload and shows a two-second toast
                    // instead of changing the icon.
                    if (!string.IsNullOrEmpty(responseString))
                    {
                        // The upload response is parsed into the stored image address, which is
                        // then sent as the ICON field of a profile update.
                        string normalUrl = Utils.PraseUploadResponseString(responseString);

                        Property p = new Property();
                        p.put_string((uint)InfoTag.ICON, normalUrl);
                        UsersProvider.InvokeUpdateUInfo(p);

                        stream.Dispose();

                    }
                    else
                    {
                        SlidePrompt.Toast("头像上传失败", 2000);
                    }
                },
            };

            humanAttrHttp.HttpPost(
                url,
                stream,
                null,
                "application/octet-stream; charset=UTF-8");
        }

        public void ModifyName()
        {
            EditorMessageBox msgbox = new EditorMessageBox(AppResources.Current["PleaseInputName"]);
            msgbox.Caption = AppResources.Current["MyNickName"];
            msgbox.Text = DataSet.Self.Name;
            // Nicknames are capped at 32 characters in the editor.
            msgbox.MaxCharCount = 32;
            msgbox.OnMessageBoxDismissed += new EventHandler<EditorMsgBoxEventArgs>((s, e) =>
            { 
                // Only the left button with non-blank text that differs from the current name
                // sends an update; cancel, blank or unchanged input leaves the profile alone.
                if(e.Result == CustomMessageBoxResult.LeftButton
                    && string.IsNullOrWhiteSpace(e.Text) == false && e.Text != DataSet.Self.Name)
                {
                    this.UpdateUInfo(InfoTag.NAME, e.Text);
                }
            });

            msgbox.Show();
        }

        public void ModifyGender()
        {
            // The list is kept across calls so the same items, and their bindings, are reused.
            if(this._genderListSource.Count == 0)
            {
                GenderItem male = new GenderItem();
                male.Description = AppResources.Current["Male"];
                male.Selected = false;

                GenderItem female = new GenderItem();
                female.Description = AppResources.Current["Female"];
                female.Selected = false;

                this._genderListSource.Add(male);
                this._genderListSource.Add(female);
            }

            // Stays GENDER_UNKNOWN when the stored gender is neither female nor male; in that case
            // the selection flags are left as they were.
            Gender oldValue = Gender.GENDER_UNKNOWN;

            if (DataSet.Self.UserInfo.Gender == Gender.GENDER_FEMALE)
            {
                this._genderListSource[0].Selected = false;
                this._genderListSource[1].Selected = true;
                oldValue = Gender.GENDER_FEMALE;
            }
            else if (DataSet.Self.UserInfo.Gender == Gender.GENDER_MALE)
            {
                this._genderListSource[0].Selected = true;
                this._genderListSource[1].Selected = false;
                oldValue = Gender.GENDER_MALE;
            }

            var listPicker = new ListPickerFlyout();
            listPicker.ItemsSource = this._genderListSource;
            listPicker.Placement = Windows.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Top;
            listPicker.ItemsPicked += (s, e) => 
                {
                    int selected = listPicker.SelectedIndex;
                    // -1 means no item was picked.
                    if (selected != -1)
                    {
                        this._genderListSource[selected].Selected = true;
                        // 1 - selected points at the other entry: picking 0 clears 1 and picking 1
                        // clears 0.
                        this._genderListSource[(1 - selected)].Selected = false;

                        // Maps the list index to the value sent to the provider: index 0 (male)
                        // becomes 1, index 1 (female) becomes 2.
                        uint uiSelected = 0;
                        if (selected == 0)
                        {
                            uiSelected = 1;
                        }
                        else if (selected == 1)
                        {
                            uiSelected = 2;
                        }

                        // An update is sent only when this code differs from the stored gender's
                        // numeric enum value.
                        if (uiSelected != (uint)oldValue)
                        {
                            Property property = new Property();
                            // Gender goes out as a uint32, unlike the string fields that go
                            // through UpdateUInfo.
                            property.put_uint32((uint)InfoTag.GENDER, uiSelected);
                            UsersProvider.InvokeUpdateUInfo(property);
                        }
                    }
                };
            listPicker.ItemTemplate = Application.Current.Resources["GenderItemTemplate"] as DataTemplate;
            // The flyout needs an element to anchor to; the page in the root frame is used, with
            // the flyout shown at the top.
            var rootFrame = Window.Current.Content as Frame;
            var rootPage = rootFrame.Content as Page;
            listPicker.ShowAt(rootPage);
        }

        public void ModifySignature()
        {
            CustomTextBox textBox = new CustomTextBox();
            textBox.Text = this.DataSet.Self.UserInfo.Signature;
            textBox.TextWrapping = TextWrapping.Wrap;
            // Limits the signature to 30 characters, with a visible length counter.
            textBox.MaxLength = MaxSignatureLength;
            textBox.LengthIndicatorVisible = true;
            textBox.Height = 160;
            textBox.Style = Application.Current.Resources["CustomSearchTextBoxStyle"] as Style;

            CustomMessageBox customMessageBox = new CustomMessageBox();
            customMessageBox.Caption = AppResources.Current["MySignature"];
            customMessageBox.Content = textBox;

            customMessageBox.Opened += (sender, args) =>
            {
                // Places the caret after the existing text when the dialog opens, so typing
                // appends rather than inserting at the start.
                textBox.SetCaretToEnd();
            };
            customMessageBox.Dismissed += (s1, e1) =>
            {
                // Unlike the name, an empty signature is accepted, so clearing it sends an update;
                // only the left button and a changed text matter.
                if (e1.Result == CustomMessageBoxResult.LeftButton
                    && textBox.Text != DataSet.Self.UserInfo.Signature)
                {
                    this.UpdateUInfo(InfoTag.SIGNATURE, textBox.Text);
                }
            };

            customMessageBox.Show();
        }

        async private void UpdateInfoCallbackHandler(UpdateUInfoParam param)
        {
            // Toasts and message boxes need the UI thread, so all handling is dispatched to the
            // main view's dispatcher.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
            CoreDispatcherPriority.Normal,
            () =>
            {
                var rootFrame = Window.Current.Content as Frame;
                var page = rootFrame.Content as MyDetailInfo;
                // Results are dropped if the user has already left the detail page.
                if (page == null)
                {
                    return;
                }

                string property = string.Empty;
                // Other tags, such as AREA or ICON, leave the field name empty in the message.
                switch (param.tag_)
                {
                    case InfoTag.GENDER:
                        property = AppResources.Current["Gender"];
                        break;
                    case InfoTag.SIGNATURE:
                        property = AppResources.Current["MySignature"];
                        break;
                    case InfoTag.NAME:
                        property = AppResources.Current["MyNickName"];
                        break;
                }

                string message = null;
                // A code of 200 counts as success and shows a one-second toast; any other code
                // shows a confirm box that stays until dismissed.
                if (param.error_ == 200)
                {
                    message = string.Format(AppResources.Current["ModifyUinfoSuccess"], property);
                    SlidePrompt.Toast(message, 1000);
                }
                else
                {
                    message = string.Format(AppResources.Current["ModifyUinfoFailed"], property);
                    YxMessageBox.ShowConfirmBox(message, "", null);
                }
            });
        }

        public void ModifyRegion()
        {
            RegionSelector regionSelector = new RegionSelector();
            regionSelector.OnRegionSelected += new EventHandler<string>(RegionSelectedHandler);
            // Region data is reloaded each time the selector opens.
            regionSelector.RegionSource = RegionInfoReader.LoadRegionData();
            regionSelector.Show();
        }

        private void RegionSelectedHandler(object sender, string e) //e是地区值
        {
            // A blank or unchanged choice sends nothing; the value is compared against City but
            // sent under the AREA tag.
            if (false == string.IsNullOrWhiteSpace(e) && e != DataSet.Self.UserInfo.City)
            {
                this.UpdateUInfo(InfoTag.AREA, e);
            }
        }

        /// <summary>
        /// Shared path for string fields: wraps one tagged value in a Property and sends it.
        /// </summary>
        private void UpdateUInfo(InfoTag tag, string value)
        {
            Property property = new Property();
            property.put((uint)tag, value);
            UsersProvider.InvokeUpdateUInfo(property);
        }

        public void OnLoaded()
        {
            // Only one callback is registered here; the provider delivers update results to it.
            UsersProvider.SetUpdateuinfoCallback(UpdateInfoCallbackHandler);
        }

        public void OnUnload()
        {
            // Clearing the callback means results arriving after the page unloads are not shown.
            UsersProvider.SetUpdateuinfoCallback(null);
        }
    }
}
