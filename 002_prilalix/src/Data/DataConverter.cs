/*
 * Converts bound values for XAML bindings into team photos, brushes, icons, visibility values,
 * margins, parameter dictionaries and trimmed comment lists. The team photo converter splits the
 * bound string into a team id and member icon names. It returns a cached bitmap held through a
 * weak reference, then starts a background check that recomposes or refreshes that image in place
 * when member photos change. The team photo and dictionary converters split their parameter
 * strings on Constant.kSeparator into positional fields. None of the converters convert back; each
 * ConvertBack throws.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Graphics.Imaging;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Data;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Service;

namespace prilalix.Data
{
    /// <summary>
    ///     数据转换类
    /// </summary>
    public class TeamPhotoConverter : IValueConverter
    {
        /// <summary>
        /// Cached once so each Convert call can split the bound team string without rebuilding the
        /// array.
        /// </summary>
        private static readonly char[] seperator_chararray_ = Constant.kSeparator.ToCharArray();
        private static List<string> photos_default = null;

        /// <summary>
        /// Builds the list lazily on first call with Constant.kTeamPhotoLimit empty strings, then
        /// returns that same shared instance on every later call.
        /// </summary>
        private static List<string> GetPhotosDefault()
        {
            if (photos_default == null)
            {
                photos_default = new List<string>();
                for (int i = 0; i < Constant.kTeamPhotoLimit; ++i)
                {
                    photos_default.Add(string.Empty);
                }
            }
            return photos_default;
        }


        /// <summary>
        /// Returns the PhotoManager entry for the team id. A missing entry is created around the
        /// default image. An existing entry whose bitmap was collected is reloaded from the file
        /// named by its PhotoId, falling back to the default image if building the bitmap throws.
        /// </summary>
        private static CachedPhotoInfo GetTeamPhoto(string tid, string file_default)
        {
            BitmapImage bm = null;
            WeakReference<BitmapImage> wr = null;
            CachedPhotoInfo tp = PhotoManager.GetPhoto(tid, PhotoInfoType.kPhotoTeam);
            if (tp == null)
            {
                bm = new BitmapImage(new Uri(file_default, UriKind.RelativeOrAbsolute));
                bm.CreateOptions = BitmapCreateOptions.None;
                wr = new WeakReference<BitmapImage>(bm);
                string uid = tid;
                // The team id is passed as both the key and the uid of the new entry.
                PhotoManager.AddPhoto(tid, uid, wr, PhotoInfoType.kPhotoTeam);
                // Re-reads from the manager so the caller gets the entry the manager actually
                // stores, not a local object.
                tp = PhotoManager.GetPhoto(tid, PhotoInfoType.kPhotoTeam);
            }
            else
            {
                wr = tp.Source;
                if (!wr.TryGetTarget(out bm))
                {
                    string path = FileUtil.CalcPhotoFilePathByName(tp.PhotoId);
                    try
                    {
                        bm = new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
                    }
                    catch (Exception)
                    {
                        //默认图片给个好点的错
                        bm = new BitmapImage(new Uri(file_default, UriKind.RelativeOrAbsolute));
                    }
                    bm.CreateOptions = BitmapCreateOptions.None;
                    // Refills the weak reference held by the cached entry, so later lookups reuse
                    // this bitmap instead of reloading it.
                    wr.SetTarget(bm);
                }
            }
            return tp;
        }

        /// <summary>
        /// Decides whether the cached team image is stale and regenerates it. It is stale when the
        /// file name computed from the member paths differs from the cached PhotoId, or when any
        /// member icon is still pending. A full rebuild is done only when nothing is pending;
        /// otherwise each pending icon is refreshed individually.
        /// </summary>
        public async Task CheckTeamPhotoAsync(CachedPhotoInfo tp, string format, string tid, List<string> real_icons, string user_photo_default, int offset, int width, int height)
        {         
               List<string> needUpdateList = new List<string>();
               string photo_id = string.Empty;
               bool isNeedUpdate = false; 
               WeakReference<BitmapImage> wr = tp.Source;
               // Besides returning the resolved member paths, this call fills needUpdateList with
               // the icons that still need updating.
               List<string> photo_tmp = await ImageHelper.CalcPhotosFilePath(format, real_icons, needUpdateList);
               photo_id = ImageHelper.CalcTeamPhotoFileName(tid, photo_tmp);
               if (tp.PhotoId != photo_id || needUpdateList.Count > 0)
               {
                   isNeedUpdate = true;
              
               }

                    //刷新部分头像
                     if (isNeedUpdate)
                     {
                     List<string> photos = photo_tmp;
                              // With no pending icons, the whole image is recomposed and the
                              // still-alive bitmap is pointed at the new file. If the bitmap was
                              // collected or the path is blank, nothing is assigned.
                              if (needUpdateList.Count == 0)
                              {
                                    string path = await ImageHelper.CreateTeamPhoto(tid, photos, user_photo_default, offset, width, height);
                                   BitmapImage image = null;
                                   if (wr.TryGetTarget(out image) && !string.IsNullOrWhiteSpace(path))
                                   {
                                        Uri uri = FileUtil.CreateApplicationUri(path);
                                        image.UriSource = uri;
                                   }
                              }
                              else
                              {
                                    // Each pending entry is refreshed with the same format, layout
                                    // sizes and default face used for a full rebuild.
                                    for (int i = 0; i < needUpdateList.Count; i++)
                                   {
                                        string over_return = needUpdateList[i];
                                        await ImageHelper.RefreshTeamPhoto(tp, format, over_return, tid, real_icons, user_photo_default, offset, width, height);


                                   }
                    }
            }
    
       


                    
        }

        /// <summary>
        /// The bound value is the team id followed by member icon names, joined by the separator.
        /// The parameter holds, in order, the format, the default file, the offset, the height and
        /// the width. For example, a parameter of five fields ending in 10, 60 and 70 gives offset
        /// 10, height 60 and width 70; note that height comes before width.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var tid = string.Empty;
            var file_default = string.Empty;
            var uid = value == null ? string.Empty : value.ToString();
            string format = null;
            // These defaults apply when the parameter supplies fewer than three, four or five
            // fields.
            int offset = 15;
            int height = 80;
            int width = 80;
            if (parameter != null)
            {
                var param = (parameter as string).Split(Constant.kSeparator.ToCharArray());
                if (param.Length >= 1)
                {
                    format = param[0];
                }
                if (param.Length >= 2)
                {
                    file_default = param[1];
                }
                if (param.Length >= 3)
                {
                    // A non-numeric field makes ToInt32 throw a FormatException, which escapes the
                    // converter.
                    offset = System.Convert.ToInt32(param[2]);
                }

                if (param.Length >= 4)
                {
                    height = System.Convert.ToInt32(param[3]);
                }

                if (param.Length >= 5)
                {
                    width = System.Convert.ToInt32(param[4]);
                }
            }
            // Made absolute before both early returns, so the fallback value is always a full path
            // string.
            file_default = FileUtil.GetAbsoluteFilePath(file_default);
            // An empty bound value yields the default image path instead of a bitmap.
            if (string.IsNullOrWhiteSpace(uid))
            {
                return file_default;
            }

            List<string> teamarray = uid.Split(seperator_chararray_).ToList();
            // The first element is the team id and the rest are member icons; a value holding only
            // an id gives an empty member list.
            List<string> teamphotos = teamarray.GetRange(1, teamarray.Count - 1);
            tid = teamarray[0];
            string user_photo_default = Package.Current.InstalledLocation.Path + "\\Assets\\Faces\\default\\male_small.png";
            CachedPhotoInfo tp = GetTeamPhoto(tid, file_default);
            BitmapImage info = null;
            WeakReference<BitmapImage> wr = tp.Source;
            // The bitmap may be collected between the lookup and this point, in which case the
            // default path is shown instead.
            if (!wr.TryGetTarget(out info))
            {
                return file_default;
            }
            // The check is started but not awaited. The binding gets the cached bitmap at once,
            // and any later rebuild updates that same bitmap's UriSource.
            CheckTeamPhotoAsync(tp, format, tid, teamphotos, user_photo_default, offset, width, height).ConfigureAwait(false);

          
            return info;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    ///     数据转换类
    /// </summary>
    public class SingleParameterDictionaryConverter : IValueConverter
    {
        /// <summary>
        ///     1. 单参数转字典。 2. 字符串转字典。
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // With no parameter the binding receives null.
            if (parameter == null)
            {
                return null;
            }
            var parameterString = parameter.ToString();
            var array = parameterString.Split(Constant.kSeparator.ToCharArray());
            if (string.IsNullOrWhiteSpace(parameterString) || array.Length == 0)
            {
                throw new ArgumentOutOfRangeException("SingleParameterDictionaryConverter out of range");
            }

            var ret = new ParameterDictionary();
            // An odd field count means the first field is a key for the bound value, and the rest
            // pair up as key and value. For example, fields k, a, 1 give {k: value, a: 1}, while
            // a, 1, b, 2 give {a: 1, b: 2}.
            int skip = array.Length%2;
            if(skip==1)
            {
                ret[array[0]] = value.ToString();
            }
            for (int i = skip; i < array.Length; i=i+2)
            {
                // Pairs are read from position skip onward, so i + 1 stays in range because the
                // remaining count is even.
                ret[array[i]] = array[i+1];
            }

            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class ChatMsgBrushConverter : IValueConverter
    {
        #region IValueConverter 成员
        public Brush LeftBubbleBrush { get; set; }
        public Brush MidBubbleBrush { get; set; }
        public Brush RightBubbleBrush { get; set; }

        /// <summary>
        /// Maps the message position to one of the brushes set from XAML; any unrecognised position
        /// falls back to the left bubble brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Unboxing cast: the bound value must be a MsgPos, or an InvalidCastException is
            // thrown.
            MsgPos pos = (MsgPos)value;

            if (pos == MsgPos.kMsgPosRight)
            {
                return RightBubbleBrush;
            }
            else if (pos == MsgPos.kMsgPosLeft)
            {
                return LeftBubbleBrush;
            }
            else if (pos == MsgPos.kMsgPosMid)
            {
                return MidBubbleBrush;
            }
            else
            {
                return LeftBubbleBrush;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    public class AudioIconConverter : IValueConverter
    {
        #region IValueConverter 成员
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Only right-side messages get the self icon; left, mid and any other position get the
            // other-party icon.
            MsgPos pos = (MsgPos)value;

            if (pos == MsgPos.kMsgPosRight)
            {
                // Looked up by key in application resources; the as cast yields null if that
                // resource is not a BitmapImage.
                return Application.Current.Resources["AudioSelfIcon"] as BitmapImage;
            }
            else
            {
                //由于在语音播放动态效果那里需要将左右分开。所以这里就不管中间了
                return Application.Current.Resources["AudioOtherIcon"] as BitmapImage;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    public class VoiceIconConverter : IValueConverter
    {
        #region IValueConverter 成员
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Same right versus other split as the audio icon, using the phone icon resources.
            MsgPos pos = (MsgPos)value;

            if (pos == MsgPos.kMsgPosRight)
            {
                return Application.Current.Resources["PhoneSelfIcon"] as BitmapImage;
            }
            else
            {
                //由于在语音播放动态效果那里需要将左右分开。所以这里就不管中间了
                return Application.Current.Resources["PhoneOtherIcon"] as BitmapImage;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
        #endregion
    }


    public class FileShowProgressBarConverter : IValueConverter
    {
        #region IValueConverter 成员
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The bound value must be a boxed int, or the unboxing cast throws.
            int progress = (int)value;
            string para = (string)parameter;
            Visibility visibility = Visibility.Visible;
            // Progress -1 and 100 both hide the bar; for example, 40 gives Visible and 100 gives
            // Collapsed.
            if (progress == -1 || progress == 100)
            {
                visibility = Visibility.Collapsed;
            }

            // A parameter of Inverse, in any letter case, flips the result so the same progress
            // can drive a complementary element.
            if (string.Compare(para, "Inverse", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (visibility == Visibility.Visible)
                {
                    visibility = Visibility.Collapsed;
                }
                else if (visibility == Visibility.Collapsed)
                {
                    visibility = Visibility.Visible;

                }
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    public class FileExistVisibilityConverter : IValueConverter
    {
        #region IValueConverter 成员
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string md5 = (string)value;
            string para = (string)parameter;
            string game_url;
            Visibility visibility = Visibility.Collapsed;
            // Visible only when the provider maps the MD5 to a path, the path is non-empty and the
            // file exists on disk.
            if (FileTransferProvider.GetFilepathByMD5(md5, out game_url) && !string.IsNullOrEmpty(game_url) && FileUtil.IsFileExist(game_url, false))
            {
                visibility = Visibility.Visible;
            }

            // Inverse works as in the progress converter, showing the element only when the file
            // is absent.
            if (string.Compare(para, "Inverse", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (visibility == Visibility.Visible)
                {
                    visibility = Visibility.Collapsed;
                }
                else if (visibility == Visibility.Collapsed)
                {
                    visibility = Visibility.Visible;

                }
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    //群组消息最前面变频区域下移
    public sealed class TeamMsgStatusMarginConverter : FrameworkElement, IValueConverter
    {

        /// <summary>
        /// Gives a 20-unit top margin only for card messages; other log types and values of any
        /// other runtime type get a zero margin.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                //可能出现的场景：这只是第一响应行为。当主界面删除对应的命名片信息，或者命名片发生任何更改，触发了这个函数，那么value将会是一个null值。
                return new Thickness(0, 0, 0, 0);
            }

            // The exact runtime type is compared, so only a boxed MsgLogType reaches the card
            // check.
            Type typeArg = value.GetType();

            if (typeArg == typeof(MsgLogType))
            {
                MsgLogType logType = (MsgLogType)value;
                //TypeTextView 补偿位置（上外边距） 仅在命名片时生效
                if (logType == MsgLogType.MsgLogTypeCard)
                {
                    return new Thickness(0, 20, 0, 0);
                }
            }
            return new Thickness(0, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }

    }


    public class FeedCommentLimitConverter : IValueConverter
    { 
        /// <summary>
        /// Collections within the limit are returned unchanged; longer ones are cut to their most
        /// recent entries.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
                return null;
            var comments = value as ObservableCollection<SnsFeedComment>;
            if (comments.Count <= Constant.kSnsCommentShowLimit)
                return value;
            // Keeps the last kSnsCommentShowLimit items. For example, 7 comments with a limit of 3
            // give GetRange(4, 3), which is items 4 to 6. The result is a plain List copy, so
            // later changes to the source collection do not reach it.
            List<SnsFeedComment> sorted = comments.ToList().GetRange(comments.Count - Constant.kSnsCommentShowLimit, Constant.kSnsCommentShowLimit);
            return sorted;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
