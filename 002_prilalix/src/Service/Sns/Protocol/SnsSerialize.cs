/*
 * Converts SNS feed objects (content, media, location, SDK share data, rich text and forward
 * source) to and from string-keyed dictionaries, and builds feed, comment and like lists from
 * parsed response arrays. Each Serialize extension writes its fields under SnsConstant keys and
 * nests child dictionaries produced by the other overloads. Each Deserialize reads those keys back
 * with TryGetValue or the indexer and fills freshly created child objects. SnsFeedContent is the
 * root: it fans out to every other type and stamps a version number, and Deserialize compares that
 * number with SnsHelper.CurrentSupportVersion before reading anything else. GetFeeds sits on top
 * of this: it parses each feed's content string with Json.JsonParser, deserializes it, and hands
 * the nested comment and like arrays to GetFeedComments and GetFeedLikes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using prilalix.Resources;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.Service.Sns.Protocol
{
    /// <summary>
    /// sns json序列化工具类
    /// </summary>
    static class SnsSerialize
    {
        /// <summary>
        /// Builds the content dictionary for a feed, adding a key only when the field is set, so a
        /// content with nothing set gives an empty dictionary. Media children, share data and audio
        /// all receive is_local. The version key is written in rising order: audio sets 1, emoticon
        /// 2, rich text or forward source 3. The final value is therefore the highest feature
        /// present; audio plus rich text ends at 3, and audio alone stays at 1.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedContent content, bool is_local = false)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (content.Text.IsNotNullOrEmptyString())
            {
                dict[SnsConstant.SNS_CONTENT_TEXT] = content.Text;
            }
            // Images are written as a list of child dictionaries, and the list key is left out
            // entirely when there are no images.
            if (content.Images.IsNotNullOrEmpty())
            {
                List<IDictionary<string, object>> list = new List<IDictionary<string, object>>();
                foreach (var item in content.Images)
                {
                    // Resolves to the SnsFeedMedia overload, which adds width and height for
                    // SnsFeedImage items and adds the local upload path only when is_local is
                    // true.
                    IDictionary<string, object> image = item.Serialize(is_local);
                    list.Add(image);
                }

                dict[SnsConstant.SNS_CONTENT_IMAGES] = list;
            }

            // Location serialization reads Coordinate.Position, so a location that is present must
            // carry a coordinate.
            if (content.Location.IsNotNull())
            {
                dict[SnsConstant.SNS_CONTENT_LOCATION] = content.Location.Serialize();
            }

            // The paste flag is written only when true; Deserialize reads a missing key as false,
            // so the flag survives a round trip.
            if (content.IsPaste)
            {
                dict[SnsConstant.SNS_CONTENT_PASTE] = content.IsPaste;
            }

            // Share data is nested through the SnsFeedSDKShare overload with is_local passed down.
            if (content.Share.IsNotNull())
            {
                dict[SnsConstant.SNS_CONTENT_SHAREDATA] = content.Share.Serialize(is_local);
                // This runs after the text assignment and replaces any user text with the
                // localized share tip, so shared content always carries that tip as its text.
                dict[SnsConstant.SNS_CONTENT_TEXT] = AppResources.Current["FeedShareDataTip"];
            }
            // A plain null check is used here, so unlike Text an empty postscript string is still
            // written.
            if (content.PostScript != null)
            {
                dict[SnsConstant.SNS_CONTENT_PS] = content.PostScript;
            }

            if (content.Audio.IsNotNull())
            {
                // Audio goes through the same media serializer as images, so it gets the duration
                // key instead of dimensions.
                dict[SnsConstant.SNS_CONTENT_AUDIO] = content.Audio.Serialize(is_local);
                dict[SnsConstant.SNS_CONTENT_VERSION] = 1;
            }

            if (content.Emoticon.IsNotNull())
            {
                dict[SnsConstant.SNS_CONTENT_EMOTICON] = content.Emoticon.Serialize();
                dict[SnsConstant.SNS_CONTENT_VERSION] = 2;
            }

            if (content.RichText.IsNotNull())
            {
                dict[SnsConstant.SNS_CONTENT_RICHTEXT] = content.RichText.Serialize();
                dict[SnsConstant.SNS_CONTENT_VERSION] = 3;
            }
            if (content.ForwardSource.IsNotNull())
            {
                dict[SnsConstant.SNS_CONTENT_SOURCE] = content.ForwardSource.Serialize();
                dict[SnsConstant.SNS_CONTENT_VERSION] = 3;
            }
            // The caller receives a fresh Dictionary and owns it; nothing here keeps a reference
            // to it.
            return dict;
        }

        /// <summary>
        /// Fills content from a dictionary written by Serialize or taken from a parsed feed. A null
        /// content or null dict leaves everything untouched. Text, IsPaste and PostScript are
        /// always overwritten, and become null or false when their keys are missing. The child
        /// objects are assigned only when their key holds a value.
        /// </summary>
        public static void Deserialize(this SnsFeedContent content, IDictionary<string, object> dict)
        {
            if (content.IsNull() || dict.IsNull())
            {
                return;
            }

            object obj = null;
            // A missing version key leaves obj null, which is read as version 0, so older content
            // without the key is always accepted.
            dict.TryGetValue(SnsConstant.SNS_CONTENT_VERSION, out obj);
            // Convert.ToInt32 accepts any boxed integer width or a numeric string. Example:
            // version 3 with a supported version of 2 marks the content unsupported and returns
            // before any field is read.
            int version = (obj.IsNull() ? 0 : Convert.ToInt32(obj));
            // IsSupported is reset to true first, so a content object that was marked unsupported
            // earlier becomes supported again when it is deserialized with a compatible version.
            content.IsSupported = true;
            if (version > SnsHelper.CurrentSupportVersion())
            {
                content.IsSupported = false;
                return;
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_TEXT, out obj);
            // The as cast gives null for a non-string value, so a numeric text value is dropped
            // rather than converted.
            content.Text = (obj.IsNotNull() ? obj as string : null);
            dict.TryGetValue(SnsConstant.SNS_CONTENT_IMAGES, out obj);
            // The images value must be a List<object> exactly; another IList type is skipped and
            // leaves Images unchanged.
            if (obj.IsNotNull() && obj is List<object>)
            {
                IList<object> list = obj as IList<object>;
                List<SnsFeedMedia> images = new List<SnsFeedMedia>();
                foreach (var item in list)
                {
                    // Items that are not dictionaries are skipped silently, so the result can be
                    // shorter than the source list.
                    var image_dict = item as IDictionary<string, object>;
                    if (image_dict.IsNotNull())
                    {
                        // Every entry is rebuilt as an SnsFeedImage, which lets the media
                        // deserializer read width and height into Dimensions.
                        var image = new SnsFeedImage();
                        image.Deserialize(image_dict);
                        images.Add(image);
                    }
                }
                content.Images = images;
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_LOCATION, out obj);
            if (obj.IsNotNull())
            {
                var location = new SnsFeedLocation();
                location.Deserialize(obj as IDictionary<string, object>);
                content.Location = location;
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_PASTE, out obj);
            // Convert.ToBoolean accepts a boxed bool or strings such as "true"; a missing key
            // yields false.
            content.IsPaste = (obj.IsNotNull() && Convert.ToBoolean(obj));
            dict.TryGetValue(SnsConstant.SNS_CONTENT_SHAREDATA, out obj);
            if (obj.IsNotNull())
            {
                var share_dict = obj as IDictionary<string, object>;
                // Share data is kept only when its dictionary has entries. An empty or
                // non-dictionary value leaves content.Share as it was.
                if (share_dict.IsNotNull() && share_dict.Count > 0)
                {
                    var share = new SnsFeedSDKShare();
                    share.Deserialize(share_dict);
                    content.Share = share;
                }
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_PS, out obj);
            // Unlike Text, PostScript is kept as an empty string when the stored value is empty.
            content.PostScript = (obj.IsNull() ? null : obj as string);
            dict.TryGetValue(SnsConstant.SNS_CONTENT_AUDIO, out obj);
            if (obj.IsNotNull())
            {
                var audio = new SnsFeedAudio();
                audio.Deserialize(obj as IDictionary<string, object>);
                content.Audio = audio;
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_EMOTICON, out obj);
            if (obj.IsNotNull())
            {
                var facefeelink = new SnsFeedEmoticon();
                facefeelink.Deserialize(obj as IDictionary<string, object>);
                content.Emoticon = facefeelink;
            }
            // This flag is checked after the text key, so it can force Text to an empty string
            // where the text key alone would have left null. The value must be a boxed bool for
            // the cast to succeed.
            dict.TryGetValue(SnsConstant.SNS_CONTENT_TEXT_EMPTY, out obj);
            if(obj.IsNotNull() && (bool)obj)
            {
                content.Text = string.Empty;
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_RICHTEXT, out obj);
            if (obj.IsNotNull())
            {
                var richtext = new SnsFeedRichText();
                // Rich text is decoded by the SnsFeedRichText overload, which keeps the previous
                // field values for any missing keys.
                richtext.Deserialize(obj as IDictionary<string, object>);
                content.RichText = richtext;
            }
            dict.TryGetValue(SnsConstant.SNS_CONTENT_SOURCE, out obj);
            if (obj.IsNotNull())
            {
                var forward_source = new SnsFeedForwardSource();
                // Forward source reads its uid, feed id and type through the indexer, so those
                // keys must be present in the nested dictionary.
                forward_source.Deserialize(obj as IDictionary<string, object>);
                content.ForwardSource = forward_source;
            }
        }

        /// <summary>
        /// Writes the shared media keys for images and audio; a null media returns null. Url, Md5
        /// and FileName are written only when not blank, while FileSize is always written, even
        /// when it is 0.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedMedia media, bool is_local = false)
        {
            if (media.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (!string.IsNullOrWhiteSpace(media.Url))
            {
                dict[SnsConstant.SNS_CONTENT_URL] = media.Url;
            }
            if (!string.IsNullOrWhiteSpace(media.Md5))
            {
                dict[SnsConstant.SNS_CONTENT_MD5] = media.Md5;
            }
            if (!string.IsNullOrWhiteSpace(media.FileName))
            {
                dict[SnsConstant.SNS_CONTENT_FILENAME] = media.FileName;
            }
            dict[SnsConstant.SNS_CONTENT_FILESIZE] = media.FileSize;

            // The audio check comes first, and only one subtype branch runs; a media object that
            // is neither type gets just the shared keys.
            if (media is SnsFeedAudio)
            {
                dict[SnsConstant.SNS_CONTENT_DURATION] = (media as SnsFeedAudio).Duration;
            }
            else if (media is SnsFeedImage)
            {
                dict[SnsConstant.SNS_CONTENT_IMAGE_WIDTH] = (media as SnsFeedImage).Dimensions.Width;
                dict[SnsConstant.SNS_CONTENT_IMAGE_HEIGHT] = (media as SnsFeedImage).Dimensions.Height;
            }

            // The local path is written only for local copies, so dictionaries built with is_local
            // false never include a device path.
            if (is_local && !string.IsNullOrWhiteSpace(media.LocalUploadFilePath))
            {
                dict[SnsConstant.SNS_CONTENT_LOCALFILEPATH] = media.LocalUploadFilePath;
            }
            return dict;
        }

        /// <summary>
        /// Reverses the media Serialize. Neither media nor dict is null-checked, so both must be
        /// non-null. Url, Md5, FileName and the local path are always overwritten, and become null
        /// when their keys are missing.
        /// </summary>
        public static void Deserialize(this SnsFeedMedia media, IDictionary<string, object> dict)
        {
            object obj = null;
            dict.TryGetValue(SnsConstant.SNS_CONTENT_URL, out obj);
            media.Url = (obj.IsNull() ? null : obj as string);

            dict.TryGetValue(SnsConstant.SNS_CONTENT_MD5, out obj);
            media.Md5 = (obj.IsNull() ? null : obj as string);

            dict.TryGetValue(SnsConstant.SNS_CONTENT_FILENAME, out obj);
            media.FileName = (obj.IsNull() ? null : obj as string);

            dict.TryGetValue(SnsConstant.SNS_CONTENT_LOCALFILEPATH, out obj);
            media.LocalUploadFilePath = (obj.IsNull() ? null : obj as string);
            // When both are present, the file name is rebuilt from the hash while the original
            // extension is kept. Example: Md5 "abc" and FileName "photo.jpg" give "abc.jpg"; a
            // FileName with no extension gives just "abc", because Path.GetExtension returns an
            // empty string in that case.
            if (!string.IsNullOrWhiteSpace(media.Md5) && !string.IsNullOrWhiteSpace(media.FileName))
            {
                string ext = Path.GetExtension(media.FileName);
                media.FileName = media.Md5;
                if (ext.IsNotNull())
                {
                    media.FileName += ext;
                }
            }
            // If no file name came in, the hash is used as the name, and FileName stays null or
            // blank when Md5 is missing too.
            if (string.IsNullOrWhiteSpace(media.FileName))
            {
                media.FileName = media.Md5;
            }

            dict.TryGetValue(SnsConstant.SNS_CONTENT_FILESIZE, out obj);
            // FileSize keeps its previous value when the key is absent, rather than being reset to
            // 0.
            if (obj.IsNotNull())
            {
                media.FileSize = Convert.ToInt32(obj);
            }

            // Only one branch runs, chosen by the runtime type, which matches the branches
            // Serialize used to write the keys.
            if (media is SnsFeedAudio)
            {
                dict.TryGetValue(SnsConstant.SNS_CONTENT_DURATION, out obj);
                if (obj.IsNotNull())
                {
                    (media as SnsFeedAudio).Duration = Convert.ToInt32(obj);
                }
            }
            else if (media is SnsFeedImage)
            {
                // A missing width or height defaults to 0, and Dimensions is always replaced for
                // images, so an image with neither key gets a 0 by 0 size.
                double w = 0, h = 0;
                dict.TryGetValue(SnsConstant.SNS_CONTENT_IMAGE_WIDTH, out obj);
                if (obj.IsNotNull())
                {
                    w = Convert.ToDouble(obj);
                }
                dict.TryGetValue(SnsConstant.SNS_CONTENT_IMAGE_HEIGHT, out obj);
                if (obj.IsNotNull())
                {
                    h = Convert.ToDouble(obj);
                }
                (media as SnsFeedImage).Dimensions = new Size() { Width = w, Height = h };
            }
        }

        /// <summary>
        /// 图片序列化:图片信息扩展键值,目前只供SDK的图片分享时使用
        /// </summary>
        /// <param name="media"></param>
        /// <param name="is_local"></param>
        /// <returns></returns>
        public static IDictionary<string, object> SerializeEx(this SnsFeedMedia media, bool is_local = false)
        {
            // A null media returns null; Serialize for SnsSDKShareData checks for this and then
            // omits the thumb key.
            if (media.IsNull())
            {
                return null;
            }

            // Uses the SDK thumb key set instead of the media keys. Unlike Serialize, FileSize is
            // written only when it is positive, and no dimensions or duration are written, so an
            // image round trip through this pair loses its size.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (!string.IsNullOrWhiteSpace(media.Url))
            {
                dict[SnsConstant.kSDKContentThumbURLKey] = media.Url;
            }
            if (!string.IsNullOrWhiteSpace(media.Md5))
            {
                dict[SnsConstant.kSDKContentThumbMD5Key] = media.Md5;
            }
            if (!string.IsNullOrWhiteSpace(media.FileName))
            {
                dict[SnsConstant.kSDKContentThumbNameKey] = media.FileName;
            }
            if (media.FileSize > 0)
            {
                dict[SnsConstant.kSDKContentThumbSizeKey] = media.FileSize;
            }
            // The local path is added only for local copies, which mirrors the media serializer.
            if (is_local && !string.IsNullOrWhiteSpace(media.LocalUploadFilePath))
            {
                dict[SnsConstant.kSDKContentThumbLocalFilePathKey] = media.LocalUploadFilePath;
            }
            return dict;
        }

        /// <summary>
        /// 图片反序列化:图片信息扩展键值,目前只供SDK的图片分享时使用
        /// </summary>
        /// <param name="media"></param>
        /// <param name="dict"></param>
        public static void DeserializeEx(this SnsFeedMedia media, IDictionary<string, object> dict)
        {
            // Mirrors SerializeEx with the same thumb keys and the same file name rebuild as the
            // media deserializer. For example, a thumb with Md5 "abc" and FileName "x.png" comes
            // back as "abc.png". dict must be non-null.
            object obj = null;
            dict.TryGetValue(SnsConstant.kSDKContentThumbURLKey, out obj);
            media.Url = (obj.IsNull() ? null : obj as string);

            dict.TryGetValue(SnsConstant.kSDKContentThumbMD5Key, out obj);
            media.Md5 = (obj.IsNull() ? null : obj as string);

            dict.TryGetValue(SnsConstant.kSDKContentThumbNameKey, out obj);
            media.FileName = (obj.IsNull() ? null : obj as string);

            dict.TryGetValue(SnsConstant.kSDKContentThumbLocalFilePathKey, out obj);
            media.LocalUploadFilePath = (obj.IsNull() ? null : obj as string);
            if (!string.IsNullOrWhiteSpace(media.Md5) && !string.IsNullOrWhiteSpace(media.FileName))
            {
                string ext = Path.GetExtension(media.FileName);
                media.FileName = media.Md5;
                if (ext.IsNotNull())
                {
                    media.FileName += ext;
                }
            }
            if (string.IsNullOrWhiteSpace(media.FileName))
            {
                media.FileName = media.Md5;
            }

            // A missing size leaves FileSize unchanged; SerializeEx omits the key for sizes of 0
            // or below.
            dict.TryGetValue(SnsConstant.kSDKContentThumbSizeKey, out obj);
            if (obj.IsNotNull())
            {
                media.FileSize = Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// Both keys are always written, even when the value is null, and they reuse the media file
        /// name and url keys.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedEmoticon emoticon)
        {
            if (emoticon.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.SNS_CONTENT_FILENAME] = emoticon.Name;
            dict[SnsConstant.SNS_CONTENT_URL] = emoticon.Url;
            return dict;
        }

        /// <summary>
        /// Only the emoticon is null-checked. Both values are read through the indexer, so dict
        /// must be non-null and contain both keys, or the lookup throws.
        /// </summary>
        public static void Deserialize(this SnsFeedEmoticon emoticon, IDictionary<string, object> dict)
        {
            if (emoticon.IsNull())
            {
                return;
            }

            emoticon.Name = dict[SnsConstant.SNS_CONTENT_FILENAME] as string;
            emoticon.Url = dict[SnsConstant.SNS_CONTENT_URL] as string;
        }

        public static IDictionary<string, object> Serialize(this SnsFeedLocation location)
        {
            if (location.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();
            // Stores the coordinate as "latitude,longitude" in the invariant culture; for example
            // 39.9 and 116.4 become "39.9,116.4". The invariant culture keeps '.' as the decimal
            // mark, so the comma stays the only separator.
            string coord = string.Format(CultureInfo.InvariantCulture, "{0},{1}", location.Coordinate.Position.Latitude, location.Coordinate.Position.Longitude);
            dict[SnsConstant.SNS_CONTENT_COORDINATE] = coord;
            dict[SnsConstant.SNS_CONTENT_TITLE] = location.Title;
            // IsSync is always written, and Deserialize reads a missing value as false.
            dict[SnsConstant.SNS_CONTENT_SYNC] = location.IsSync;

            return dict;
        }

        /// <summary>
        /// Only location is null-checked, so dict must be non-null. The title and sync flag are
        /// always overwritten; the coordinate is replaced only when it parses.
        /// </summary>
        public static void Deserialize(this SnsFeedLocation location, IDictionary<string, object> dict)
        {
            if (location.IsNull())
            {
                return;
            }

            object obj = null;
            dict.TryGetValue(SnsConstant.SNS_CONTENT_COORDINATE, out obj);
            if (obj.IsNotNull())
            {
                string coordstr = obj as string;
                const string spe = ",";
                // The separator string becomes a char array through LINQ. Empty pieces are dropped
                // and pieces after the second are ignored. With fewer than two pieces, the old
                // Coordinate is kept.
                string[] parts = coordstr.Split(spe.ToArray(), StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2)
                {
                    BasicGeoposition pos = new BasicGeoposition();
                    // Parsing uses the invariant culture, matching the format written by
                    // Serialize; a piece that is not a number throws FormatException.
                    pos.Latitude = Convert.ToDouble(parts[0], CultureInfo.InvariantCulture);
                    pos.Longitude = Convert.ToDouble(parts[1], CultureInfo.InvariantCulture);
                    location.Coordinate = new Geopoint(pos);
                }
            }

            dict.TryGetValue(SnsConstant.SNS_CONTENT_TITLE, out obj);
            // The title is read again through the indexer once TryGetValue has shown it is
            // present, so the value matches obj.
            location.Title = (obj.IsNull()? null : dict[SnsConstant.SNS_CONTENT_TITLE] as string);

            dict.TryGetValue(SnsConstant.SNS_CONTENT_SYNC, out obj);
            location.IsSync = (obj.IsNotNull() && Convert.ToBoolean(dict[SnsConstant.SNS_CONTENT_SYNC]));
        }

        /// <summary>
        /// Source is always written, even when null; every other string is written only when not
        /// blank. The optional feed image is nested through SerializeEx under the thumb key, which
        /// is separate from the thumb key that SnsFeedSDKShare writes one level up.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsSDKShareData sharedata, bool is_local)
        {
            if (sharedata.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();

            dict[SnsConstant.kSDKContentSourceKey] = sharedata.Source;
            if (!string.IsNullOrWhiteSpace(sharedata.PlainText))
            {
                dict[SnsConstant.kSDKContentTextKey] = sharedata.PlainText;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.Description))
            {
                dict[SnsConstant.kSDKContentDescriptionKey] = sharedata.Description;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.Title))
            {
                dict[SnsConstant.kSDKContentTitleKey] = sharedata.Title;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.Url))
            {
                dict[SnsConstant.kSDKContentURLKey] = sharedata.Url;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.AppId))
            {
                dict[SnsConstant.kSDKContentAppIDKey] = sharedata.AppId;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.LowbandUrl))
            {
                dict[SnsConstant.kSDKContentLowBandURLKey] = sharedata.LowbandUrl;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.MusicUrl))
            {
                dict[SnsConstant.kSDKContentMusicURLKey] = sharedata.MusicUrl;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.MusicLowbandUrl))
            {
                dict[SnsConstant.kSDKContentMusicLowBandURLKey] = sharedata.MusicLowbandUrl;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.ExtInfo))
            {
                dict[SnsConstant.kSDKContentExternInfoKey] = sharedata.ExtInfo;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.ExtFileData))
            {
                dict[SnsConstant.kSDKContentExternFileDataKey] = sharedata.ExtFileData;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.Pid))
            {
                dict[SnsConstant.kSDKContentPAID] = sharedata.Pid;
            }
            if (!string.IsNullOrWhiteSpace(sharedata.PaIcon))
            {
                dict[SnsConstant.kSDKContentPAIconURL] = sharedata.PaIcon;
            }
            // is_local is passed on so that a local copy of the share keeps the thumbnail's upload
            // path.
            if(sharedata.FeedImage.IsNotNull())
            {
                IDictionary<string, object> thumb = sharedata.FeedImage.SerializeEx(is_local);
                if(thumb.IsNotNull())
                {
                    dict[SnsConstant.kSDKContentThumbKey] = thumb;
                }
            }
            return dict;
        }

        /// <summary>
        /// Every field is overwritten, becoming null when its key is missing. ToString is used
        /// instead of an as cast, so numeric or boolean values are kept as text, while the other
        /// deserializers here would drop them.
        /// </summary>
        public static void Deserialize(this SnsSDKShareData sharedata, IDictionary<string, object> dict)
        {
            if (sharedata.IsNull() || dict.IsNull())
            {
                return;
            }

            object obj = null;
            dict.TryGetValue(SnsConstant.kSDKContentSourceKey, out obj);
            sharedata.Source = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentTextKey, out obj);
            sharedata.PlainText = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentDescriptionKey, out obj);
            sharedata.Description = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentTitleKey, out obj);
            sharedata.Title = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentURLKey, out obj);
            sharedata.Url = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentAppIDKey, out obj);
            sharedata.AppId = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentLowBandURLKey, out obj);
            sharedata.LowbandUrl = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentMusicURLKey, out obj);
            sharedata.MusicUrl = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentMusicLowBandURLKey, out obj);
            sharedata.MusicLowbandUrl = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentExternInfoKey, out obj);
            sharedata.ExtInfo = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentExternFileDataKey, out obj);
            sharedata.ExtFileData = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentPAID, out obj);
            sharedata.Pid = (obj.IsNull() ? null : obj.ToString());
            dict.TryGetValue(SnsConstant.kSDKContentPAIconURL, out obj);
            sharedata.PaIcon = (obj.IsNull() ? null : obj.ToString());
            // The thumbnail is read with DeserializeEx, the counterpart of the SerializeEx call
            // that wrote it.
            dict.TryGetValue(SnsConstant.kSDKContentThumbKey, out obj);
            if (obj.IsNotNull())
            {
                SnsFeedImage image = new SnsFeedImage();
                image.DeserializeEx(obj as IDictionary<string, object>);
                sharedata.FeedImage = image;
            }
        }

        /// <summary>
        /// Wraps share data and an optional thumbnail. ShareData is nested under the content key
        /// only when its dictionary has entries. SubType is always written as an int, so even an
        /// empty share gives a one-key dictionary.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedSDKShare share, bool is_local)
        {
            if (share.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (share.ShareData.IsNotNull())
            {
                IDictionary<string, object> r = share.ShareData.Serialize(is_local);
                if (r.IsNotNull() && r.Count > 0)
                {
                    dict[SnsConstant.kSDKContentKey] = r;
                }
            }

            //SDK分享图文只需要带share content，分享小视频额外需要发送image信息
            if (share.ThumbMedia.IsNotNull())
            {
                // SerializeEx is called without is_local here, so this thumbnail never carries a
                // local upload path, even for a local copy.
                IDictionary<string, object> r = share.ThumbMedia.SerializeEx();
                if (r.IsNotNull() && r.Count > 0)
                {
                    dict[SnsConstant.kSDKContentThumbKey] = r;
                }
            }

            // The enum is stored as its integer value; Deserialize turns it back with Enum.Parse
            // on the string form.
            dict[SnsConstant.kSDKSubTypeKey] = (int)(share.SubType);
            return dict;
        }

        /// <summary>
        /// Reads the three keys back; a null share or null dict returns without changes, and
        /// missing keys leave the matching properties as they were.
        /// </summary>
        public static void Deserialize(this SnsFeedSDKShare share, IDictionary<string, object> dict)
        {
            if (share.IsNull() || dict.IsNull())
            {
                return;
            }

            object obj = null;
            dict.TryGetValue(SnsConstant.kSDKContentKey, out obj);
            if (obj.IsNotNull())
            {
                var sharedata = new SnsSDKShareData();
                sharedata.Deserialize(obj as IDictionary<string, object>);
                share.ShareData = sharedata;
            }

            dict.TryGetValue(SnsConstant.kSDKContentThumbKey, out obj);
            if (obj.IsNotNull())
            {
                SnsFeedImage image = new SnsFeedImage();
                image.DeserializeEx(obj as IDictionary<string, object>);
                share.ThumbMedia = image;
            }

            dict.TryGetValue(SnsConstant.kSDKSubTypeKey, out obj);
            if (obj != null)
            {
                // Enum.Parse accepts either a number string such as "2" or a member name. A number
                // that no member defines still parses without error, while an unknown name throws
                // ArgumentException.
                share.SubType = (SDKShareSubType)Enum.Parse(typeof(SDKShareSubType), obj.ToString());
            }
        }
        /// <summary>
        /// SubType and the time tag are always written, with the time converted by Utils.ToTicks.
        /// Items are nested two levels deep, under the items key inside a data dictionary, and the
        /// whole data key is left out when the list is null or empty.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedRichText rich_text)
        {
            if (rich_text.IsNull())
            {
                return null;
            };

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kSubTypeKey] = rich_text.SubType;
            dict[SnsConstant.kDateKey] = Utils.ToTicks(rich_text.Timetag);
            if (rich_text.RichTextItems.IsNotNull() && rich_text.RichTextItems.Count > 0)
            {
                List<object> list = new List<object>();
                foreach (var item in rich_text.RichTextItems)
                {
                    // Each item goes through the SnsFeedRichTextItem overload, which writes its
                    // range and subtype even when the strings are null.
                    IDictionary<string, object> content = item.Serialize();
                    list.Add(content);
                }
                Dictionary<string, object> content_dict = new Dictionary<string, object>();
                content_dict[SnsConstant.kDataItemKey] = list;
                dict[SnsConstant.kDataKey] = content_dict;
            }

            return dict;
        }
        /// <summary>
        /// Each field is assigned only when its key is present, so missing keys keep the values the
        /// object already had. Both the data wrapper and its item list must be present for
        /// RichTextItems to be replaced.
        /// </summary>
        public static void Deserialize(this SnsFeedRichText rich_text, IDictionary<string, object> dict)
        {
            if (rich_text.IsNull() || dict.IsNull())
            {
                return;
            }

            object obj = null;
            dict.TryGetValue(SnsConstant.kSubTypeKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text.SubType = Convert.ToInt32(obj);
            }

            dict.TryGetValue(SnsConstant.kDateKey, out obj);
            if (obj.IsNotNull())
            {
                // The stored value must fit in a UInt32, or Convert throws OverflowException;
                // ToDateTime then turns it into the time tag.
                rich_text.Timetag = Convert.ToUInt32(obj).ToDateTime();
            }
            dict.TryGetValue(SnsConstant.kDataKey, out obj);
            if (obj.IsNotNull())
            {
                var content_dict = obj as IDictionary<string, object>;
                if (content_dict.IsNotNull() && content_dict.Count > 0)
                {
                    content_dict.TryGetValue(SnsConstant.kDataItemKey, out obj);
                    if (obj.IsNotNull())
                    {
                        List<SnsFeedRichTextItem> richTextItems = new List<SnsFeedRichTextItem>();
                        // A value that is not an IList becomes null here, and the wrapper must be
                        // a dictionary with entries for this point to be reached.
                        IList<object> list = obj as IList<object>;
                        foreach (var item in list)
                        {
                            SnsFeedRichTextItem richTextItem = new SnsFeedRichTextItem();
                            // A non-dictionary item passes null, and the item Deserialize returns
                            // at once, so the list still gains a default item at that position.
                            richTextItem.Deserialize(item as IDictionary<string, object>);
                            richTextItems.Add(richTextItem);
                        }
                        rich_text.RichTextItems = richTextItems;
                    }
                }
            }
        }

        /// <summary>
        /// Title, subtitle, description and link are written when not null, so empty strings are
        /// kept. Start, End and SubSubType are always written. The image uses its own nested key
        /// set, separate from the media and SDK thumb keys.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedRichTextItem rich_text_item)
        {
            if (rich_text_item.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (rich_text_item.Title != null)
            {
                dict[SnsConstant.kTitleKey] = rich_text_item.Title;
            }
            if (rich_text_item.SubTitle != null)
            {
                dict[SnsConstant.kSubTitleKey] = rich_text_item.SubTitle;
            }
            if (rich_text_item.Description != null)
            {
                dict[SnsConstant.kDescKey] = rich_text_item.Description;
            }
            if (rich_text_item.Url != null)
            {
                dict[SnsConstant.kLinkURLKey] = rich_text_item.Url;
            }
            dict[SnsConstant.kStartKey] = rich_text_item.Start;
            dict[SnsConstant.kEndKey] = rich_text_item.End;
            dict[SnsConstant.kSubsubtypeKey] = rich_text_item.SubSubType;

            if (rich_text_item.Image != null)
            {
                Dictionary<string, object> image_dict = new Dictionary<string, object>();
                if (rich_text_item.Image.Url != null)
                {
                    image_dict[SnsConstant.kImageURLKey] = rich_text_item.Image.Url;
                }
                if (rich_text_item.Image.Md5 != null)
                {
                    image_dict[SnsConstant.kImageMD5Key] = rich_text_item.Image.Md5;
                }
                if (rich_text_item.Image.FileName != null)
                {
                    image_dict[SnsConstant.kImageNameKey] = rich_text_item.Image.FileName;
                }
                // File size is always written inside the image dictionary, even when it is 0.
                image_dict[SnsConstant.kImageSizeKey] = rich_text_item.Image.FileSize;
                dict[SnsConstant.kImageKey] = image_dict;
            }

            return dict;
        }
        /// <summary>
        /// Returns early for an empty dict as well as for null, so an empty item dictionary leaves
        /// the item at its defaults.
        /// </summary>
        public static void Deserialize(this SnsFeedRichTextItem rich_text_item, IDictionary<string, object> dict)
        {
            if (rich_text_item.IsNull() || dict.IsNull() || dict.Count == 0)
            {
                return;
            }

            object obj = null;
            dict.TryGetValue(SnsConstant.kTitleKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text_item.Title = obj as string;
            }
            dict.TryGetValue(SnsConstant.kSubTitleKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text_item.SubTitle = obj as string;
            }
            dict.TryGetValue(SnsConstant.kDescKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text_item.Description = obj as string;
            }
            dict.TryGetValue(SnsConstant.kLinkURLKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text_item.Url = obj as string;
            }
            dict.TryGetValue(SnsConstant.kStartKey, out obj);
            if (obj.IsNotNull())
            {
                // Start and End are converted with Convert.ToInt32, so boxed longs or numeric
                // strings are accepted as long as they fit in an int.
                rich_text_item.Start = Convert.ToInt32(obj);
            }

            dict.TryGetValue(SnsConstant.kEndKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text_item.End = Convert.ToInt32(obj);
            }
            dict.TryGetValue(SnsConstant.kSubsubtypeKey, out obj);
            if (obj.IsNotNull())
            {
                rich_text_item.SubSubType = Convert.ToInt32(obj);
            }

            dict.TryGetValue(SnsConstant.kImageKey, out obj);
            if (obj.IsNotNull())
            {
                // The image dictionary is read without a null check, so the image value must be a
                // dictionary. Only md5, name, size and url are read, and unlike the media
                // deserializer the file name is not rebuilt from the hash.
                var image_dict = obj as IDictionary<string, object>;
                SnsFeedImage image = new SnsFeedImage();
                image_dict.TryGetValue(SnsConstant.kImageMD5Key, out obj);
                if (obj.IsNotNull())
                {
                    image.Md5 = obj as string;
                }
                image_dict.TryGetValue(SnsConstant.kImageNameKey, out obj);
                if (obj.IsNotNull())
                {
                    image.FileName = obj as string;
                }
                image_dict.TryGetValue(SnsConstant.kImageSizeKey, out obj);
                if (obj.IsNotNull())
                {
                    image.FileSize = Convert.ToInt32(obj);
                }
                image_dict.TryGetValue(SnsConstant.kImageURLKey, out obj);
                if (obj.IsNotNull())
                {
                    image.Url = obj as string;
                }

                // A new SnsFeedImage replaces any existing image whenever the key is present, even
                // if none of its inner keys were found.
                rich_text_item.Image = image;
            }
        }

        /// <summary>
        /// The uid and user name are written only when not null, while the source type, as an int,
        /// and the feed id are always written.
        /// </summary>
        public static IDictionary<string, object> Serialize(this SnsFeedForwardSource forward_source)
        {
            if (forward_source.IsNull())
            {
                return null;
            }

            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (forward_source.SourceUid != null)
            {
                dict[SnsConstant.SNS_CONTENT_SOURCE_ID] = forward_source.SourceUid;
            }
            if (forward_source.SourceUserName != null)
            {
                dict[SnsConstant.SNS_CONTENT_SOURCE_NAME] = forward_source.SourceUserName;
            }
            dict[SnsConstant.SNS_CONTENT_SOURCE_TYPE] = (int)forward_source.FeedSourceType;
            dict[SnsConstant.SNS_CONTENT_SOURCE_FEEDID] = forward_source.SourceFid;

            return dict;
        }
        public static void Deserialize(this SnsFeedForwardSource forward_source, IDictionary<string, object> dict)
        {
            if (forward_source.IsNull() || dict.IsNull() || dict.Count == 0)
            {
                return;
            }

            // The uid, feed id and type are read through the indexer, so those three keys must
            // exist; only the user name is optional.
            forward_source.SourceUid = dict[SnsConstant.SNS_CONTENT_SOURCE_ID] as string;
            forward_source.SourceFid = Convert.ToInt64(dict[SnsConstant.SNS_CONTENT_SOURCE_FEEDID]);
            // Any integer is cast to the enum without a check, so values not defined in
            // FeedSourceType are kept as they are.
            forward_source.FeedSourceType = (Data.FeedSourceType)Convert.ToInt32(dict[SnsConstant.SNS_CONTENT_SOURCE_TYPE]);

            object obj = null;
            dict.TryGetValue(SnsConstant.SNS_CONTENT_SOURCE_NAME, out obj);
            if (obj.IsNotNull())
            {
                forward_source.SourceUserName = obj as string;
            }
        }

        /// <summary>
        /// Builds comments from a response array; a null input returns null. Cid, fid, uid, user
        /// type, nick, time and comment type are read through the indexer and must be present,
        /// while icon, reply target, content and audio are optional.
        /// </summary>
        public static List<SnsFeedComment> GetFeedComments(IList<object> comments)
        {
            if (comments.IsNull())
            {
                return null;
            }
            // LINQ Reverse gives a reversed sequence and leaves the input list unchanged; for
            // example [c1, c2, c3] comes out as [c3, c2, c1].
            IEnumerable<object> comments_list = comments.Reverse();
            List<SnsFeedComment> list = new List<SnsFeedComment>();
            foreach (var item in comments_list)
            {
                object obj = null;
                var comment_dict = item as IDictionary<string, object>;
                SnsFeedComment comment = new SnsFeedComment();
                // This default is always overwritten below from the comment type key, which must
                // be present.
                comment.FeedCommentType = Data.FeedCommentType.kCommentTypeNormal;
                comment.Cid = Convert.ToInt64(comment_dict[SnsConstant.kResponseJsonKeyCid]);
                comment.Fid = Convert.ToInt64(comment_dict[SnsConstant.kResponseJsonKeyFid]);
                comment_dict.TryGetValue(SnsConstant.kResponseJsonKeyIcon, out obj);
                // obj still holds the icon from the TryGetValue just above; a missing icon becomes
                // an empty string.
                comment.Snser = SnsHelper.CreateSnser(Convert.ToString(comment_dict[SnsConstant.kResponseJsonKeyUid]), (Data.SnserType)(Convert.ToInt32(comment_dict[SnsConstant.kResponseJsonKeyUType])), comment_dict[SnsConstant.kResponseJsonKeyNick] as string, (obj == null ? string.Empty : obj as string));
                // Reply fields are read only when a reply target exists, and then the reply user
                // type and nick must also be present. obj is reused to hold the reply icon.
                comment_dict.TryGetValue(SnsConstant.kResponseJsonKeyReplyto, out obj);
                if (obj.IsNotNull())
                {
                    comment_dict.TryGetValue(SnsConstant.kResponseJsonKeyReplyicon, out obj);
                    comment.SnserReplyTo = SnsHelper.CreateSnser(Convert.ToString(comment_dict[SnsConstant.kResponseJsonKeyReplyto]), (Data.SnserType)(Convert.ToInt32(comment_dict[SnsConstant.kResponseJsonKeyReplyUType])), comment_dict[SnsConstant.kResponseJsonKeyReplynick] as string, (obj == null ? string.Empty : obj as string));
                }
                comment_dict.TryGetValue(SnsConstant.kResponseJsonKeyContent, out obj);
                // A missing content key leaves Text null, for example when a comment carries only
                // audio.
                comment.Text = (obj == null ? null : obj as string);
                comment.Timetag = Convert.ToUInt32(comment_dict[SnsConstant.kResponseJsonKeyTime]).ToDateTime();
                comment.FeedCommentType = (Data.FeedCommentType)Convert.ToInt32(comment_dict[SnsConstant.kResponseJsonKeyCommentType]);
                comment_dict.TryGetValue(SnsConstant.kResponseJsonKeyAudio, out obj);
                if (obj.IsNotNull())
                {
                    SnsFeedAudio audio = new SnsFeedAudio();
                    audio.Deserialize(obj as IDictionary<string, object>);
                    comment.Audio = audio;
                }
                list.Add(comment);
            }
            return list;
        }
        /// <summary>
        /// Builds like entries in reverse order, with no icon and with the type fixed to like.
        /// mylike is the entry whose user SnsHelper.IsSelf reports as the current user. If several
        /// match, the one that is found last wins, which is the earliest in the input. mylike stays
        /// null for null input or when no entry matches.
        /// </summary>
        public static List<SnsFeedComment> GetFeedLikes(IList<object> likes, out SnsFeedComment mylike)
        {
            mylike = null;
            if (likes.IsNull())
            {
                return null;
            }

            IEnumerable<object> like_list = likes.Reverse();
            List<SnsFeedComment> list = new List<SnsFeedComment>();
            foreach (var item in like_list)
            {
                var comment_dict = item as IDictionary<string, object>;
                SnsFeedComment comment = new SnsFeedComment();
                comment.FeedCommentType = Data.FeedCommentType.kCommentTypeLike;
                comment.Cid = Convert.ToInt64(comment_dict[SnsConstant.kResponseJsonKeyCid]);
                comment.Fid = Convert.ToInt64(comment_dict[SnsConstant.kResponseJsonKeyFid]);
                comment.Snser = SnsHelper.CreateSnser(Convert.ToString(comment_dict[SnsConstant.kResponseJsonKeyUid]), (Data.SnserType)Convert.ToInt32(comment_dict[SnsConstant.kResponseJsonKeyUType]), comment_dict[SnsConstant.kResponseJsonKeyNick] as string, string.Empty);
                comment.Timetag = Convert.ToUInt32(comment_dict[SnsConstant.kResponseJsonKeyTime]).ToDateTime();
                // The Snser from CreateSnser is read here, so this check relies on it returning an
                // object.
                if (SnsHelper.IsSelf(comment.Snser.Uid,comment.Snser.SnserType))
                {
                    mylike = comment;
                }
                list.Add(comment);
            }
            return list;
        }
        /// <summary>
        /// Unlike the comment and like lists, feeds keep the order of the input. Fid, uid, user
        /// type, nick and time are required; the other keys are optional and counts default to 0.
        /// </summary>
        public static List<SnsFeed> GetFeeds(IList<object> feeds)
        {
            if (feeds.IsNull())
            {
                return null;
            }

            List<SnsFeed> list = new List<SnsFeed>();
            foreach (var item in feeds)
            {
                object obj = null;
                var feed_dict = item as IDictionary<string, object>;
                int comment_count = 0, like_count = 0;
                SnsFeed feed = new SnsFeed();
                feed.Fid = Convert.ToInt64(feed_dict[SnsConstant.kResponseJsonKeyFid]);
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyIcon, out obj);
                feed.Snser = SnsHelper.CreateSnser(Convert.ToString(feed_dict[SnsConstant.kResponseJsonKeyUid]), (Data.SnserType)(Convert.ToInt32(feed_dict[SnsConstant.kResponseJsonKeyUType])), feed_dict[SnsConstant.kResponseJsonKeyNick] as string, (obj == null ? string.Empty : obj as string));
                feed.Timetag = Convert.ToUInt32(feed_dict[SnsConstant.kResponseJsonKeyTime]).ToDateTime();
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyContent, out obj);
                if (obj != null)
                {
                    // The content field is a JSON string, not a nested object, so it is parsed
                    // first and then handed to SnsFeedContent.Deserialize, which may mark it
                    // unsupported.
                    var content_dict = Json.JsonParser.FromJson(obj as string);
                    SnsFeedContent content = new SnsFeedContent();
                    content.Deserialize(content_dict);
                    feed.FeedContent = content;
                }
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyShareCount, out obj);
                if (obj != null)
                {
                    feed.Shares = Convert.ToInt32(obj);
                }
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyReadCount, out obj);
                if (obj != null)
                {
                    feed.Reads = Convert.ToInt32(obj);
                }

                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyCcount, out obj);
                if (obj != null)
                {
                    comment_count = Convert.ToInt32(obj);
                }
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyLcount, out obj);
                if (obj != null)
                {
                    like_count = Convert.ToInt32(obj);
                }
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyComments, out obj);
                if (obj != null)
                {
                    // Count comes from the comment count key and can exceed the number of comments
                    // included in the response, since the two are read separately.
                    feed.Comments = new SnsFeedCommentCollection() { Count = comment_count, Comments = new System.Collections.ObjectModel.ObservableCollection<SnsFeedComment>(GetFeedComments(obj as IList<object>)) };
                }

                // The like flag comes from SnsHelper.IsLike for this fid and is set before the
                // likes array is read.
                feed.IsMyLike = SnsHelper.IsLike(feed.Fid);
                feed_dict.TryGetValue(SnsConstant.kResponseJsonKeyLikes, out obj);
                if (obj != null)
                {
                    SnsFeedComment mylike = null;
                    // As with comments, Count comes from the like count key rather than from the
                    // length of the returned list.
                    feed.Likes = new SnsFeedCommentCollection() { Count = like_count, Comments = new System.Collections.ObjectModel.ObservableCollection<SnsFeedComment>(GetFeedLikes(obj as IList<object>, out mylike)) };
                }
                list.Add(feed);
            }
            return list;
        }
        /// <summary>
        /// Builds like records in input order; a null input returns null. Fid and cid are required,
        /// while time and deletion time are optional.
        /// </summary>
        public static List<SnsFeedLike> GetLikes(IList<object> likes)
        {
            if (likes.IsNull())
            {
                return null;
            }

            List<SnsFeedLike> list = new List<SnsFeedLike>();
            foreach (var item in likes)
            {
                var like_dict = item as IDictionary<string, object>;
                SnsFeedLike like = new SnsFeedLike();
                like.Fid = Convert.ToInt64(like_dict[SnsConstant.kResponseJsonKeyFid]);
                like.Cid = Convert.ToInt64(like_dict[SnsConstant.kResponseJsonKeyCid]);
                like.Invalid = false;//默认是赞
                object obj = null;
                like_dict.TryGetValue(SnsConstant.kResponseJsonKeyTime, out obj);
                if (obj != null)
                {
                    like.Timetag = Convert.ToUInt32(obj).ToDateTime();
                }
                like_dict.TryGetValue(SnsConstant.kResponseJsonKeyDelTime, out obj);
                if (obj != null)
                {
                    // Any non-zero deletion time marks the like as withdrawn; for example 0 leaves
                    // Invalid false and 5 sets it to true. A missing key keeps the default of
                    // false.
                    like.Invalid = !(Convert.ToInt32(obj) == 0); //非0就标为取消赞
                }
                list.Add(like);
            }
            return list;
        }
    }
}
