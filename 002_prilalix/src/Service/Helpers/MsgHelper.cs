/*
 * Classifies chat message content types for media handling and builds one-line session previews.
 * The three predicates decide from a MsgLogContentType whether a message needs an upload, a
 * download or an HTTP transfer. SimplifySessionMsg maps a numeric content type to either the raw
 * content or a bracketed, localized label. Two small classes carry the metadata of photo and video
 * files.
 */
using System;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using nbiz.provider;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.Service.Helpers
{
    public static class MsgHelper
    {
        public static bool IsMediaUrlValid(string url)
        {
            if (!string.IsNullOrEmpty(url) && url.StartsWith("http", StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Audio, image, video and photo types return true.
        /// </summary>
        public static bool IsMediaMsgNeedUpload(MsgLogContentType type)
        {
            if (type == MsgLogContentType.kMsgLogContentTypeAudio
                || type == MsgLogContentType.kMsgLogContentTypeImage
                || type == MsgLogContentType.kMsgLogContentTypeVideo
                || type == MsgLogContentType.kMsgLogContentTypePhoto)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only audio and photo types return true, a narrower set than the upload check.
        /// </summary>
        public static bool IsMediaMsgNeedDownload(MsgLogContentType type)
        {
            if (type == MsgLogContentType.kMsgLogContentTypeAudio
                || type == MsgLogContentType.kMsgLogContentTypePhoto)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The check is inverted: the seven listed types return false, and every other value,
        /// including any type not listed, returns true.
        /// </summary>
        public static bool IsMediaMsgNeedHttp(MsgLogContentType type)
        {
            if (type == MsgLogContentType.kMsgLogContentTypeText
                || type == MsgLogContentType.kMsgLogContentTypeSMS
                || type == MsgLogContentType.kMsgLogContentTypeCard
                || type == MsgLogContentType.kMsgLogContentTypeChartlet
                || type == MsgLogContentType.kMsgLogContentTypeCloudmusic
                || type == MsgLogContentType.kMsgLogContentTypeLocation
                || type == MsgLogContentType.kMsgLogContentTypeSDKShare)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Gives the one-line chat preview: the text itself for text, web and tip messages, otherwise
        /// a bracketed type label.
        /// </summary>
        public static string SimplifySessionMsg(string content, uint content_type, string sender_id)
        {
            string retContent = string.Empty;
            
            // For example, content_type Image gives "[" + localized image label + "]", and the
            // message content is dropped.
            switch (content_type)
            {
                case (uint)MsgLogContentType.kMsgLogContentTypeText:
                    retContent = content;
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeSMS:
                    // The sender id is compared with the current user id ignoring case. A match
                    // gets the free-SMS label, and both SMS labels are followed by the content.
                    if (string.Compare(sender_id, PrilalixCoreHelper.CurrentUserId(), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        retContent = "[" + AppResources.Current["MsgTypeFreeSMS"] + "]" + content;
                        break;
                    }
                    else
                    {
                        retContent = "[" + AppResources.Current["MsgTypeSMS"] + "]" + content;
                        break;
                    }
                case (uint)MsgLogContentType.kMsgLogContentTypeChartlet:
                    retContent = "[" + AppResources.Current["MsgTypeChartlet"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeImage:
                    retContent = "[" + AppResources.Current["MsgTypeImage"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeAudio:
                    retContent = "[" + AppResources.Current["MsgTypeAudio"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeCard:
                    retContent =  "[" + AppResources.Current["MsgTypeCard"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeCloudmusic:
                    retContent = "[" + AppResources.Current["MsgTypeCloudmusic"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeFile:
                    retContent = "[" + AppResources.Current["MsgTypeFile"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeLocation:
                    retContent = "[" + AppResources.Current["MsgTypeLocation"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeVideo:
                    retContent = "[" + AppResources.Current["MsgTypeVideo"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypePhoto:
                    retContent = "[" + AppResources.Current["MsgTypePhone"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeSDKShare:
                    retContent = "[" + AppResources.Current["MsgTypeSDKShare"] + "]";
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypeMail:
                    retContent = "[" + AppResources.Current["MsgTypeMail"] + "]";
                    break;             
                case (uint)MsgLogContentType.kMsgTypeTips:
                case (uint)MsgLogContentType.kMsgLogContentTypeWeb:
                    retContent = content;
                    break;
                case (uint)MsgLogContentType.kMsgLogContentTypePAImageText:
                    retContent = "[" + AppResources.Current["MsgTypePAImageText"] + "]";
                    break; 
                case (uint)MsgLogContentType.kMsgLogContentTypeTeamInvitation:
                    retContent = "[" + AppResources.Current["MsgTypeTeamInvitation"] + "]";
                    break;
                // Unlisted type values get the undefined-type label instead of throwing.
                default:
                    retContent = "[" + AppResources.Current["MsgTypeUndefined"] + "]";
                    break;
            }
            return retContent;
        }
    }

    /// <summary>
    /// Holds the MD5, path, pixel dimensions and size of a photo file.
    /// </summary>
    public class PhotoFileResult
    {
        public string MD5 { get; set; }
        public string FilePath { get; set; }
        public uint PixelWidth { get; set; }
        public uint PixelHeight { get; set; }
        public ulong FileSize { get; set; }
    }
    /// <summary>
    /// Holds the MD5, path, size and duration of a video file.
    /// </summary>
    public class VideoFileResult
    {
        public string MD5 { get; set; }
        public string FilePath { get; set; }
        public ulong FileSize { get; set; }
        public double Duration { get; set; }
    }
}
