/*
 * Uploads a head icon photo, records its new URL in the user's info and then saves the photo
 * locally. UploadHeadIcon posts a copy of _photoStream. Its response handler parses the new URL
 * into _newHeadIcoUrl, registers UpdateHeadIconCallbackFunc and requests the user info update. On
 * a 200 result for the portrait tag, the callback passes _photoStream to SaveIcon. SaveIcon
 * replaces the old local icon file and points HeadIconImage at the new one.
 */
using System.Collections.ObjectModel;
using System.IO;
using Windows.Storage;
using System;
using nbiz.provider;
using prilalix.Common;
using static prilalix.Common.StoreFolderAccess;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Common.Controls;
using prilalix.Http;

namespace prilalix.ViewModel
{
    public class UpdateHeadIconVM : NotificationObject
    {
        private string _newHeadIcoUrl;
        private ImageInfo _headIconImage;
        private ObservableCollection<object> _imageDataSource;
        private MemoryStream _photoStream;

        public ImageInfo HeadIconImage
        {
            get { return _headIconImage; }
        }

        public ObservableCollection<object> ImageDataSource
        {
            get { return _imageDataSource; }
        }

        public UpdateHeadIconVM()
        {

        }

        public void ChoosePhoto()
        {

        }

        //Upload headicon to nos server
        private void UploadHeadIcon()
        {
            string requestUrl = Utils.GetNosUploadUrl();
            var httpReq = new HttpRequestHelper();
            // Runs when the POST response arrives; the URL it stores is read later by SaveIcon,
            // after the update succeeds.
            httpReq.ParseResponseStringMethod = delegate(string responseString)
            {
                this._newHeadIcoUrl = Utils.PraseUploadResponseString(responseString);

                //更改头像回调
                var param = new Property();
                param.put_string((uint)InfoTag.INFO_TAG_portraitURL, this._newHeadIcoUrl);
                // Registers the callback before invoking the update so the result is routed back
                // to this view model.
                UsersProvider.SetUpdateuinfoCallback(UpdateHeadIconCallbackFunc);
                UsersProvider.InvokeUpdateUInfo(param);
            };

            // The upload reads a rewound copy, so _photoStream stays available for SaveIcon, which
            // seeks back to zero itself.
            var copyMs = new MemoryStream();
            this._photoStream.CopyTo(copyMs);
            copyMs.Seek(0, SeekOrigin.Begin);
            httpReq.HttpPost(requestUrl, copyMs, null, "application/octet-stream; charset=UTF-8");
        }

        //Update Userinfo Callback
        private void UpdateHeadIconCallbackFunc(UpdateUInfoParam param)
        {
            // Clears the registration first so later user info results are not routed here.
            UsersProvider.SetUpdateuinfoCallback(null);
            if (param.tag_ == InfoTag.INFO_TAG_portraitURL)
            {
                // Only error code 200 counts as success; any other code shows the failure message
                // and keeps the old icon.
                if (param.error_ == 200)
                {
                    this.SaveIcon(this._photoStream);
                }
                else
                {
                    YxMessageBox.Show(AppResources.Current["UploadHeadIconFailed"]);
                }
            }
            else
            {
                return;
            }
        }

        private async void SaveIcon(Stream stream)
        {
            if (stream == null || stream.Length == 0)
                return;
            try
            {
                // The old file is deleted before the new URL is checked, so an empty URL leaves no
                // local icon file.
                var file = await LocalUserFolder.GetFileAsync(this._headIconImage.LocalImgPath);
                if (file != null)
                {
                    await file.DeleteAsync();
                }

                if (string.IsNullOrEmpty(this._newHeadIcoUrl))
                    return;
                // The file name comes from the new URL; ReplaceExisting overwrites any file
                // already at that path.
                string localPath = FileUtil.CalcPhotoFilePath(this._newHeadIcoUrl);

                var newFile = await LocalUserFolder.CreateFileAsync(localPath, CreationCollisionOption.ReplaceExisting);
                var saveStream = await newFile.OpenStreamForWriteAsync();
                stream.Seek(0, SeekOrigin.Begin);
                await stream.CopyToAsync(saveStream);
                // The photo stream is disposed here, so it can't be saved or uploaded again.
                stream.Dispose();
                saveStream.Flush();
                saveStream.Dispose();

                this.HeadIconImage.SetLoaclImageFile(localPath);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
