/*
 * Pins a friend's profile to the Start screen as a secondary tile and recognizes app launches that
 * come from such a tile. The constructor picks the 150x150 logo: an app-data URI built from the
 * friend's photo file path, or a packaged default face when no photo URL is known. CreateUserTile
 * fills in the tile id, name, launch arguments and small logo, then requests creation. It does so
 * at once when there is no photo URL or the photo file is already stored; otherwise it downloads
 * the photo first and OnHeadIconDownloaded saves it before requesting creation. Static helpers
 * build, test and parse the "UserCardTile:uid" argument string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.StartScreen;
using prilalix.Data;
using nbiz.provider;
using prilalix.Http;
using System.IO;
using Windows.Storage;
using prilalix.Common;
using Windows.Foundation;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.ApplicationModel.Core;

namespace prilalix.ViewModel
{
    class ShellTileTool
    {
        /// <summary>
        /// Prefix of the tile's launch arguments; IsLanuchedFormUserCardTile tests for it and
        /// GetUserCardTileID reads the text after its colon.
        /// </summary>
        private const string UserCardTileFlag = @"UserCardTile";
        private SecondaryTile _friendSecondaryTile;
        private Friend _friend;
        private string _userHeadIconPath;
        private string _relativeIconPath;
        private string _headIconUrl;
        private Uri _square150x150UserLogo;

        //构造函数
        public ShellTileTool(Friend friend)
        {
            _friendSecondaryTile = new SecondaryTile();
            _friend = friend;

            // A null or empty URL leaves _userHeadIconPath and _relativeIconPath null, which is
            // why CreateUserTile checks _headIconUrl before touching the path.
            _headIconUrl = UsersProvider.GetUserPhotoURL(_friend.Uid);

            if (!string.IsNullOrEmpty(_headIconUrl))
            {
                _userHeadIconPath = FileUtil.CalcPhotoFilePath(_headIconUrl);
                _relativeIconPath = GetRelativePath(_userHeadIconPath);
                _square150x150UserLogo = new Uri("ms-appdata:///local/" + _relativeIconPath);
            }
            else
            {
                _square150x150UserLogo = new Uri("ms-appx:///Assets/Faces/default/male_big.png");
            }

            _friendSecondaryTile.VisualElements.Square150x150Logo = _square150x150UserLogo;
        }



        /// <summary>
        /// CreateUserTile
        /// </summary>
        public async void CreateUserTile()
        {
            Uri wide310x150Logo = new Uri("ms-appx:///Assets/wide310x150Tile-sdk.png");
            Uri square310x310Logo = new Uri("ms-appx:///Assets/square310x310Tile-sdk.png");
            Uri square30x30Logo = new Uri("ms-appx:///Assets/square30x30Tile-sdk.png");
            // Example: a Uid of "123" gives "UserCardTile:123".
            string args = string.Format("{0}:{1}", UserCardTileFlag, _friend.Uid);

            _friendSecondaryTile.TileId = _friend.Uid;

            // The signature is shown in place of the name whenever it is non-empty.
            _friendSecondaryTile.DisplayName = string.IsNullOrEmpty(_friend.UserInfo.Signature) ? _friend.Name : _friend.UserInfo.Signature;
            _friendSecondaryTile.Arguments = args;

            _friendSecondaryTile.VisualElements.Square30x30Logo = square30x30Logo;

            _friendSecondaryTile.VisualElements.ShowNameOnSquare150x150Logo = true;
            _friendSecondaryTile.RoamingEnabled = false;

            // Checks run in this order so the file-existence test never receives the null path
            // left by a missing photo URL.
            if (string.IsNullOrEmpty(_headIconUrl))
            {
                //有些朋友头像信息api是没有返回的
                await _friendSecondaryTile.RequestCreateAsync();
            }
            else if (await StoreFolderAccess.AppLocalDataFolder.IsFileExistAsync(_userHeadIconPath))
            {
                await _friendSecondaryTile.RequestCreateAsync();
            }
            else
            {
                HttpRequestHelper request = new HttpRequestHelper();
                // Tile creation for this branch continues in OnHeadIconDownloaded once the
                // response stream arrives.
                request.ParseResponseStreamMethod = OnHeadIconDownloaded;
                request.HttpGet(_headIconUrl, null);
            }

        }

        private async void OnHeadIconDownloaded(Stream stream)
        {
            if (stream != null)
            {
                // The response is copied to memory and rewound so the buffer conversion reads from
                // the first byte.
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                ms.Seek(0, SeekOrigin.Begin);
                // ReplaceExisting overwrites any earlier file at the same path, so the tile logo
                // URI set in the constructor points at fresh data.
                StorageFile file = await StoreFolderAccess.AppLocalDataFolder.CreateFileAsync(_userHeadIconPath, CreationCollisionOption.ReplaceExisting);
                IBuffer buffer = await ms.ConvertStreamToIBuffer();
                await FileIO.WriteBufferAsync(file, buffer);
                await _friendSecondaryTile.RequestCreateAsync();
                ms.Dispose();
            }
            else
            {
                // A null stream means the download gave nothing, so the packaged default face
                // replaces the app-data logo and the tile is still created.
                _friendSecondaryTile.VisualElements.Square150x150Logo = new Uri("ms-appx:///Assets/Faces/default/male_big.png");
                await _friendSecondaryTile.RequestCreateAsync();
            }
        }

        public static bool TileExists(string tileID)
        {
            // Tile ids are friend Uids, as set in CreateUserTile.
            return SecondaryTile.Exists(tileID);
        }

        public static void UpdateTilebkContent(string uid, string sig)
        {
        }

        private void SetTileData()
        {
            // The alias is preferred over the name whenever it is non-empty.
            if (!string.IsNullOrEmpty(_friend.Alias))
            {
                _friendSecondaryTile.DisplayName = _friend.Alias;
            }
            else
            {
                _friendSecondaryTile.DisplayName = _friend.Name;
            }
        }

        /// <summary>
        /// 拿本地头像作为Tile图片
        /// </summary>
        private async void CreateTileUseLocalImg()
        {
            // Runs CreateTileFromLocalIcon on the main view's UI thread; its own comment says
            // running it elsewhere raises ArgumentException about an invalid image file.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, CreateTileFromLocalIcon);
        }

        private void SetTileBkImage(Stream stream)
        {
        }

        private void CreateTile()
        {
        }

        private string GetRelativePath(string absolutePath) //"C:/Path/file.txt"
        {
            string installedPath = ApplicationData.Current.LocalFolder.Path;
            // absolutePath must begin with the local folder path. Example: folder "C:\Local", path
            // "C:\Local\photos\a.jpg" gives "\photos\a.jpg", trimmed to "photos\a.jpg".
            string relativePath = absolutePath.Substring(installedPath.Length); //下标为0 正确
            return relativePath.TrimStart('\\', '/'); //"Css/file.txt"
        }

        /// <summary>
        /// 这个开始不在线程里边跑 会ArguementException      
        /// 会提示非法的图片文件
        /// </summary>
        private async void CreateTileFromLocalIcon()
        {
            try
            {
                // Any failure in finding or opening the icon file goes to the catch, where only
                // the message is logged.
                StorageFile userInfoIconFile = await StoreFolderAccess.LocalUserFolder.GetFileAsync(_friend.UserInfo.Icon);
                Stream streamUserinfoIcon = await StoreFileAccess.OpenStreamForReadAsync(userInfoIconFile);
                SetTileBkImage(streamUserinfoIcon);
                CreateTile();
            }
            catch (Exception ex)
            {
                LogHelper.LogApp(ex.Message);//本地备份图片失败，用默认Tile
            }

        }

        /// <summary>
        /// 从卡片Tile进入应用
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static bool IsStartFromCardTile(Uri uri)
        {
            var uriStr = uri.ToString();
            bool fromTile = false;
            // Both the UserCard page prefix and the DeepLink flag must be present for the URI to
            // count as a tile launch.
            if (uriStr.StartsWith("/View/UserCard/UserCard.xaml") && uriStr.Contains("DeepLink=true"))
            {
                fromTile = true;
            }
            return fromTile;
        }

        public static bool IsLanuchedFormUserCardTile(string args)
        {
            // Only the prefix is checked; the uid part is not validated here.
            return (!string.IsNullOrEmpty(args) && args.StartsWith(UserCardTileFlag));
        }

        /// <summary>
        /// 从用户卡片Tile跳入时，获取tileID
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string GetUserCardTileID(string args)
        {
            // Example: "UserCardTile:123" splits to ["UserCardTile", "123"], returning "123"; a
            // string with no colon makes index 1 throw IndexOutOfRangeException.
            var strings = args.Split(':');
            return strings[1];
        }
    }
}
