/*
 * Turns a bound value, either a URL or a local path, into something a XAML image can show: null, a
 * Uri, a path string or a BitmapImage. An optional parameter string gives a URL format, a default
 * image, a cache folder type and a decode width and height. A URL is mapped to a local cache path.
 * If that file is missing, a BitmapImage showing the default image is returned at once, and
 * ImageHelper.RefeshImage downloads the file and then repoints the image. ImageHelper also builds
 * group photos: it resolves member icons to cached files, hashes them into a file name and merges
 * them into one picture when that file does not exist yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;
using static prilalix.Common.StoreFolderAccess;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using nbiz.provider;
namespace prilalix.Data
{
    public class ImageConverter : IValueConverter
    {
        /// <summary>
        /// 本地文件URL（如：Resource/images/newrecord_play_normal.png）中包含的标识
        /// </summary>
        private const string kResourceFileTag = ";component/";

        /// <summary>
        /// Each early return below picks one result kind, so callers must accept Uri, string,
        /// BitmapImage or null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string file_path = string.Empty;
            string default_image = string.Empty;
            // A null value becomes an empty string, which is not a URL and leaves file_path empty,
            // so only the default image or null can come back.
            string s_url = value == null ? string.Empty : value.ToString();
            bool need_download = false;
            string format = null;
            bool is_photo = true;
            int width = 0;
            int height = 0;
            // Stays kPhoto unless the parameter has a third item.
            UserCacheDirectoryType directory_type = UserCacheDirectoryType.kPhoto;            
            // 解析附加参数数据
            if (parameter != null)
            {
                var s_parameter = parameter as string;
                // Items are positional: format, default image, folder type, width, height; any
                // trailing items may be left out.
                string[] items = s_parameter.Split(Constant.kSeparator.ToCharArray());
                if (items.Length >= 1)
                {
                    // 如果URL是多张图片（例如：群组头像），那么format则提供URL格式规则的格式
                    format = items[0];
                }
                if (items.Length >= 2)
                {
                    // 默认图片
                    default_image = items[1];
                }
                if (items.Length >= 3)
                {
                    // 缓存到本地的文件夹类型
                    directory_type = (UserCacheDirectoryType)Enum.Parse(typeof(UserCacheDirectoryType), items[2]);
                    // Giving a folder type switches the cache path from the photo thumbnail path
                    // to CalcFilePath for that folder.
                    is_photo = false;
                }                
                if (items.Length >= 4)
                {
                    var s_width = items[3];
                    // Width and height stay 0 when absent, and 0 means no decode size is applied
                    // further down.
                    width = System.Convert.ToInt32(s_width);
                }
                if (items.Length >= 5)
                {
                    var s_height = items[4];
                    height = System.Convert.ToInt32(s_height);
                }                
            }
            if (Utils.IsUrl(s_url))
            {
                if (!string.IsNullOrEmpty(format))
                {
                    // The format's {0} placeholder receives the original bound value.
                    s_url = string.Format(format, value);
                }
                if (is_photo)
                {
                    //计算缩略图的文件名
                    file_path = FileUtil.CalcPhotoFilePath(s_url);
                }
                else
                {
                    file_path = FileUtil.CalcFilePath(directory_type, s_url);
                }
                // Only URLs can start a download; a bound local path is never fetched.
                need_download = true;
            }
            else
            {
                file_path = s_url;
            }
            // 处理默认路径文件名
            if (!string.IsNullOrWhiteSpace(default_image))
            {
                // The default is made absolute once here, so every fallback below uses the same
                // absolute form.
                default_image = FileUtil.GetAbsoluteFilePath(default_image);
            }
            // An empty path at this point can only come from a null or empty value that is not a
            // URL.
            if (string.IsNullOrWhiteSpace(file_path))
            {
                if (!string.IsNullOrWhiteSpace(default_image))
                {
                    return new Uri(default_image, UriKind.RelativeOrAbsolute);
                }
                else
                {
                    return null;
                }
            }
            // Resource paths, marked by kResourceFileTag, go straight back as a Uri; if the Uri
            // cannot be built, the default image is used instead.
            if (FileUtil.IsResourceFile(file_path))
            {
                try
                {
                    return new Uri(file_path, UriKind.RelativeOrAbsolute);
                }
                catch (Exception)
                {
                    return string.IsNullOrWhiteSpace(default_image) ? null : new Uri(default_image, UriKind.RelativeOrAbsolute);
                }
            }
            // A relative file is returned as an absolute path string, and no size options are
            // applied.
            if (FileUtil.IsRelativeFile(file_path))
            {
                return FileUtil.GetAbsoluteFilePath(file_path);
            }
            // The cached copy is missing, so the placeholder is returned now and filled in after
            // the download.
            if (need_download && !FileUtil.IsFileExist(file_path, false))
            {
                BitmapImage image = null;
                if (!string.IsNullOrWhiteSpace(default_image))
                {
                    image = new BitmapImage(new Uri(default_image, UriKind.RelativeOrAbsolute));
                }
                else
                {
                    image = new BitmapImage();
                }
                if (width > 0)
                {
                    image.DecodePixelWidth = width;
                }
                if (height > 0)
                {
                    image.DecodePixelHeight = height;
                }
                image.CreateOptions = BitmapCreateOptions.None;
                // The weak reference keeps the pending download from holding the image alive; if
                // the image is collected first, the downloaded file is simply not shown.
                WeakReference<BitmapImage> wb = new WeakReference<BitmapImage>(image);
                // The task is not awaited, so Convert returns before the download finishes.
                ImageHelper.RefeshImage(wb, s_url, file_path).ConfigureAwait(true);
                return image;
            }
            // An existing file with a requested size is decoded at that size; a 0 for one side
            // leaves that side unset.
            if (width > 0 || height > 0)
            {
                try
                {
                    var temp_image = new BitmapImage(new Uri(file_path, UriKind.RelativeOrAbsolute));
                    temp_image.CreateOptions = BitmapCreateOptions.None;
                    temp_image.DecodePixelWidth = width;
                    temp_image.DecodePixelHeight = height;
                    return temp_image;
                }
                catch (Exception)
                {
                    return string.IsNullOrWhiteSpace(default_image) ? null : new Uri(default_image, UriKind.RelativeOrAbsolute);
                }
            }
            // Any other existing local file is returned as its path string.
            return file_path;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // The binding is one-way only.
            throw new NotSupportedException();
        }
    }

    static class ImageHelper
    {
        /// <summary>
        /// On success the image's UriSource moves to the downloaded file; on failure the
        /// placeholder stays.
        /// </summary>
        public static async Task RefeshImage(WeakReference<BitmapImage> wb, string url, string file_path)
        {
            YxDownLoadResult result = await SnsDownloader.Download(url, file_path);
            BitmapImage image;
            // The image was already collected, so there is nothing to update.
            if (!wb.TryGetTarget(out image))
            {
                return;
            }
            if (result.SnsError == SnsError.kSuccess)
            {
                // The local cache path is turned into an application URI that the BitmapImage can
                // load.
                Uri image_source = FileUtil.CreateApplicationUri(file_path);
                image.UriSource = image_source;
            }            
        }

        /// <summary>
        /// Downloads url first and stops if that fails. It then resolves the member icons, builds
        /// the merged photo and points the image held in tp.Source at it.
        /// </summary>
        public static async Task RefreshTeamPhoto(CachedPhotoInfo tp, string format, string url, string tid, List<string> real_icons, string user_photo_default, int offset, int width, int height)
        {
            string file_path_temp = FileUtil.CalcPhotoFilePath(url);
            // 下载
            YxDownLoadResult result = await SnsDownloader.Download(url, file_path_temp);
            if (result.SnsError != SnsError.kSuccess)
            {
                return;
            }
            WeakReference<BitmapImage> wb = tp.Source;
            // 计算路径并生成图片
            List<string> need_download_urls = new List<string>();
            // Members without a cached icon come back as empty strings, and CreateTeamPhoto later
            // fills those with the default photo.
            var icons = await CalcPhotosFilePath(format, real_icons, need_download_urls);
            string name = string.Empty;
            icons = await Task<List<string>>.Factory.StartNew(() =>
            {
                name = CalcTeamPhotoFileName(tid, icons);
                return icons;
            }, TaskCreationOptions.HideScheduler);
            var file_path = await CreateTeamPhoto(tid, icons, user_photo_default, offset, width, height);

            BitmapImage image;
            // Nothing changes when the image is gone or the merge gave no path.
            if (!wb.TryGetTarget(out image) || string.IsNullOrWhiteSpace(file_path))
            {
                return;
            }
            Uri image_source = FileUtil.CreateApplicationUri(file_path);
            image.UriSource = image_source;
        }

        /// <summary>
        /// Returns a list the same length as icons. Entry i is the cached path when it exists,
        /// otherwise empty; blank input entries are copied unchanged. For example, ["a","","b"]
        /// with only a cached gives [pathA,"",""], and b's URL is added to need_download_urls.
        /// </summary>
        public static async Task<List<string>> CalcPhotosFilePath(string format, List<string> icons, List<string> need_download_urls)
        {
            var list = icons.GetRange(0, icons.Count);
            for(int i=0; i<icons.Count; i++)
            {
                string icon = icons[i];
                if (string.IsNullOrWhiteSpace(icon))
                {
                    continue;
                }
                
                string need_download = icon;
                if (!string.IsNullOrEmpty(format))
                {
                    need_download = string.Format(format, need_download);
                }
                string file_path = FileUtil.CalcPhotoFilePath(need_download);
                // Each existence check is awaited in turn, so icons are checked one by one in
                // order.
                bool exist = await LocalUserFolder.IsFileExistAsync(file_path);
                if (exist)
                {
                    list[i] = file_path;
                }
                else
                {
                    need_download_urls.Add(need_download);
                    list[i] = string.Empty;                    
                }
            }
            return list;
        }

        /// <summary>
        /// Builds tid, a separator, then each non-blank icon's file name plus a separator, and
        /// hashes that with MD5. For example, tid "t1" with ["x/a.png","","y/b.png"] hashes "t1",
        /// a.png and b.png joined by separators. Changing or reordering the icons therefore gives a
        /// new name, while blank entries leave it unchanged.
        /// </summary>
        public static string CalcTeamPhotoFileName(string tid, List<string> icons)
        {
            string source = tid + Constant.kSeparator;
            for (int i = 0; i < icons.Count; i++)
            {
                var icon = icons[i];
                if (!string.IsNullOrWhiteSpace(icon))
                {
                    string iconName = Path.GetFileName(icon);
                    source = source + iconName + Constant.kSeparator;
                }
            }
            return ToolProvider.GetMD5(source);            
        }

        /// <summary>
        /// 为确定的群组生成群头像图片
        /// </summary>
        /// <param name="tid">群id</param>
        /// <param name="real_icons">群组成人列表</param>
        /// <param name="user_photo_default">群组图片默认值</param>
        /// <param name="offset">图片偏移量</param>
        /// <param name="width">目标图片的宽</param>
        /// <param name="height">目标图片的高</param>
        /// <returns>群头像图片路径</returns>
        public static async Task<string> CreateTeamPhoto(string tid, List<string> real_icons, string user_photo_default, int offset, int width, int height)
        {
            // The name comes from the same icon list, so an existing file for it is reused without
            // merging again.
            var name = CalcTeamPhotoFileName(tid, real_icons);
            string file_path = FileUtil.CalcPhotoFilePathByName(name);
            if (string.IsNullOrWhiteSpace(file_path))
            {
                return null;
            }
            // 后台多次调用DisplayInformation.LogicalDpi时会返回错误的DPI，在调用前线程进行获取
            var temp_exist = await LocalUserFolder.IsFileExistAsync(file_path);
            string file_path_temp = null;
            bool exist = temp_exist;
            string conv_name = name;
            string udflt = user_photo_default;
            // Runs off the calling thread. It always computes the temp path and builds the merge
            // list only when the photo is absent, putting the default photo in blank slots; it
            // returns null when the file already exists.
            var icons = await Task<List<string>>.Factory.StartNew(()=> 
                                    {
                                        file_path_temp = FileUtil.CalcFilePathByName(UserCacheDirectoryType.kTemp, conv_name);
                                        if (!exist)
                                        {
                                            List<string> list = real_icons.ToList<string>();
                                            for(int i=0; i<real_icons.Count; i++)
                                            {
                                                if (string.IsNullOrWhiteSpace(real_icons[i]))
                                                {
                                                    list[i] = udflt;
                                                }
                                            }
                                            return list;
                                        }
                                        return null;
                                    }, TaskCreationOptions.HideScheduler);
            // A null list means the photo already exists, and its path is returned as is.
            if (icons != null)
            {
                // The merger receives the icons in reverse order.
                icons.Reverse();
                float dpi = Windows.Graphics.Display.DisplayInformation.GetForCurrentView().LogicalDpi;                    
                // The merge uses file_path_temp alongside the final file_path and the DPI read
                // above.
                bool result = await ImageMergeUtil.MergeFilesAsync(icons, offset, width, height, file_path_temp, file_path, dpi);
                if (result)
                {
                    // 更新数据库team表的team_icon字段
                    await TeamIconHelper.UpdateTeamPhotoId(tid, conv_name);
                }
                else
                {
                    // An empty result tells RefreshTeamPhoto not to update the image.
                    file_path = string.Empty;
                }
            }
            return file_path;
        }
    }
}
