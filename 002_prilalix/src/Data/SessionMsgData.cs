/*
 * Builds the view model for one chat message bubble, from either a stored local record or a live
 * property bag, and exposes bindable state for the chat view. Each of the first two constructors
 * copies raw fields, then runs a fixed pipeline: ParseMsgBody decodes the JSON body for the
 * content type, then display text, bubble style, screen position, context-menu flags, bound user
 * objects and local cache paths are derived. Most Init steps require MsglogContentType to have
 * been assigned and throw otherwise; InitMenu also needs MsglogType, and InitDataFromMediaName
 * needs MediaName. Assigning MsglogStatus or MsglogSubStatus re-derives CustomLogStatus, so the
 * constructors assign them last. Voice playback drives a one-second DispatcherTimer that advances
 * MediaPlayMillisecond.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nbiz.provider;
using System.Collections;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.Media.Playback;
using prilalix.Common;

namespace prilalix.Data
{
    // 会话窗口，消息数据实体
    public class SessionMsgData : NotificationObject
    {
        //构造函数 : 本地消息
        public SessionMsgData(MsgLog log,bool showTime)
        {
            //是否为本地消息
            IsLogMsg = true;

            ShowMsgTime = showTime;

            // For a stored record the receiver comes from the record's id_ field. ReceiverID is
            // also what SessionID returns for team sessions and for messages sent by the current
            // user, so it must hold the peer or team id.
            ReceiverID = log.id_;
            SenderID = log.msg_from_uid_;
            MsgBody = log.msg_body_;
            MsglogContentType = (MsgLogContentType)log.msg_content_type_;
            ClientMsgID = log.uuid_;
            // msg_time_ is narrowed to int before conversion, the same timetag form the
            // property-bag constructor reads with get_int32.
            MsgTime = Common.Utilities.TimeUtil.GetDateTimeFromTimetag((int)log.msg_time_);
            
            // Assigning MsglogType also records that it was set, which InitMenu checks before it
            // runs. It must therefore come before the Init pipeline below.
            MsglogType = (MsgLogType)log.msg_type_;
            MsgSerialId = log.serial_;

            // For a stored record the attachment and source details are not in the message body
            // but in the separate msg_param_ JSON. Each key below is read only when it is present,
            // so an absent key leaves that property at its field default.
            IDictionary<string, object> body_dict = new Dictionary<string, object>();
            body_dict = Json.JsonParser.FromJson(log.msg_param_);
            //媒体信息
            object obj;
            if (body_dict.Keys.Contains(Constant.kBodyDuration))
            {
                obj = body_dict[Constant.kBodyDuration];
                int body_duration = Convert.ToInt32(obj);
                // A duration of zero or less is ignored. MediaDuration then stays at 0 and raises
                // no change event.
                if (body_duration > 0)
                {
                    MediaDuration = body_duration;
                }
            }
            if (body_dict.Keys.Contains(Constant.kBodyMimeType))
            {
                obj = body_dict[Constant.kBodyMimeType];
                MediaMimeType = Convert.ToString(obj);
            }
            if (body_dict.Keys.Contains(Constant.kBodyExtend))
            {
                obj = body_dict[Constant.kBodyExtend];
                MediaExtend = Convert.ToString(obj);
            }
            if (body_dict.Keys.Contains(Constant.kBodyHDImage))
            {
                obj = body_dict[Constant.kBodyHDImage];
                MediaHDImage = Convert.ToBoolean(obj);
            }
            if (body_dict.Keys.Contains(Constant.kBodyMD5))
            {
                obj = body_dict[Constant.kBodyMD5];
                MediaMD5 = Convert.ToString(obj);
            }
            if (body_dict.Keys.Contains(Constant.kBodyURI))
            {
                obj = body_dict[Constant.kBodyURI];
                MediaURI = Convert.ToString(obj);
            }
            if (body_dict.Keys.Contains(Constant.kBodySize))
            {
                obj = body_dict[Constant.kBodySize];
                // The size is read as unsigned and clamped to the int range before the cast. For
                // example, 3000000000 becomes 2147483647, and 1048576 passes through unchanged. A
                // negative value makes Convert.ToUInt64 throw an OverflowException.
                MediaSize = (int)Math.Min(Convert.ToUInt64(obj), int.MaxValue);
            }
            if (body_dict.Keys.Contains(Constant.kBodyFilename))
            {
                obj = body_dict[Constant.kBodyFilename];
                MediaName = Convert.ToString(obj);
            }
            else
            {
                // With an empty name, voice and phone-call messages later resolve LocalMediaFile
                // to the bare audio cache directory, because GetCacheFilePath returns the root
                // unchanged for an empty name.
                MediaName = string.Empty;
            }

            //来源信息
            if (body_dict.Keys.Contains(Constant.kFromClientType))
            {
                obj = body_dict[Constant.kFromClientType];
                // FromClientType and FromDeviceID feed InitMsgPosUI. That method uses them to
                // decide whether a message sent by the current account from another client shows
                // on the right or the left, so they must be set before the pipeline runs.
                FromClientType = Convert.ToInt32(obj);
            }
            if (body_dict.Keys.Contains(Constant.kFromDeviceId))
            {
                obj = body_dict[Constant.kFromDeviceId];
                FromDeviceID = Convert.ToString(obj);
            }

            // Order matters here. ParseMsgBody sets the bubble type for share messages, and
            // InitBubbleTypeUI leaves share messages untouched. InitMsgPosUI must precede InitMenu
            // because IsMyMsg, and through it SessionID, read MsgPosUI.
            ParseMsgBody();
            InitPAData();
            InitMsgShowBody();
            InitBubbleTypeUI();
            InitMsgPosUI();
            InitMenu();
            InitBindingUserData();
            InitDataFromMediaName();

            // At this point MsglogStatus and MsglogSubStatus still hold their enum defaults. The
            // assignments below go through the setters, which run these methods again with the
            // record's real values.
            SetupMsgLogStatusData();
            SetupMsgLogSubStatusData();

            //daemon5.6中，本地消息的消息状态不该传6(已送达)、2(已读)
            if (log.msg_status_ == 0)
            {
                //该消息为上次未发完的消息记录,设置消息状态为 发送失败
                MsglogStatus = MsgLogStatus.kMsgStatusSendFail;   
            }
            else
            {
                MsglogStatus = (MsgLogStatus)log.msg_status_;
            }
            // The sub-status is assigned after the status. For voice-like messages, its mapping in
            // SetupMsgLogSubStatusData can therefore overwrite the CustomLogStatus chosen from the
            // send status.
            MsglogSubStatus = (MsgLogSubStatus)log.msg_sub_status_;
        }

        /// <summary>
        /// Builds a live message from a property bag plus extra flags. Unlike a stored record, it
        /// always starts in the wait-send status with the new-message sub-status, and it also
        /// initialises the upload progress.
        /// </summary>
        public SessionMsgData(Property msg, SessionMsgDataEx ex, bool showTime)
        {
            _msg_body = string.Empty;
            _menu_show_del = true;
            _http_progress_value = -1;

            //是否为同步消息
            IsSyncMsg = ex.is_sync_; 
            IsRoamingMsg = ex.is_roaming_;
            // IsNewMsg is true only when none of the sync, roaming and local flags is set. That
            // decides the sending indicator, the zeroed upload progress and part of the
            // send-failure mapping.
            IsLogMsg = false;

            ShowMsgTime = showTime;

            // Header fields are read from the property bag by numeric key (1 to 17) and attachment
            // fields by keys 51 to 58. The timestamp is converted with the same helper the
            // stored-record constructor uses.
            int body_timestamp = msg.get_int32(4);
            MsgTime = Common.Utilities.TimeUtil.GetDateTimeFromTimetag(body_timestamp);
            ReceiverID = msg.get_string(1);
            SenderID = msg.get_string(2);
            MsgBody = msg.get_string(3);
            MsglogContentType = (MsgLogContentType)msg.get_uint32(5);
            ClientMsgID = msg.get_string(6);
            FromClientType = msg.get_int32(16);
            FromDeviceID = msg.get_string(17);

            MsglogType = ex.msglog_type_;
            ServerMsgID = msg.get_string(7);
            // Any positive value counts as a resend. Zero or a negative value leaves ResendFlag
            // false.
            ResendFlag = msg.get_int32(8) > 0 ? true : false;
            UInfoTimetag = msg.get_int32(9);
            PushTimetag = msg.get_int32(11);
            FromGateType = (GateType)msg.get_uint32(12);
            // MediaName is always assigned here, even when the bag yields an empty or null string.
            // That marks it initialised, so InitDataFromMediaName does not throw.
            MediaName = msg.get_string(51);
            MediaMD5 = msg.get_string(52);
            MediaURI = msg.get_string(53);
            MediaSize = msg.get_int32(54);

            // As in the stored-record constructor, only a positive duration is kept, so
            // MediaDuration otherwise stays 0.
            int media_duration = msg.get_int32(55);
            if (media_duration > 0)
            {
                MediaDuration = media_duration;
            }
            MediaMimeType = msg.get_string(56);
            MediaExtend = msg.get_string(57);
            MediaHDImage = msg.get_int32(58) > 0 ? true : false;
            ParseMsgBody();
            InitPAData();
            InitMsgShowBody();
            InitBubbleTypeUI();
            InitMsgPosUI();
            InitMenu();
            InitBindingUserData();
            InitDataFromMediaName();

            // Runs only for live messages. It comes after InitMsgPosUI because it reads IsMyMsg,
            // which depends on MsgPosUI.
            InitMediaTransferProperty();

            SetupMsgLogStatusData();
            SetupMsgLogSubStatusData();

            // These two setters re-run the status mappings. A new outgoing message on the right
            // therefore gets the Sending indicator, and an incoming new voice message gets the
            // unplayed marker.
            MsglogStatus = MsgLogStatus.kMsgStatusWaitSend;
            MsglogSubStatus = MsgLogSubStatus.kMsgSubStatusNewMsg;
        }

        /// <summary>
        /// Creates a position-only row that sets no content type. Any Init method called on it
        /// would throw, because _msg_log_content_type_inited stays false.
        /// </summary>
        public SessionMsgData(MsgPos pos)
        {
            ShowMsgTime = false;
            MsgPosUI = pos;
        }


        //公众帐号
        public string MsgbodyJsonID { get; set; }
        private string _msg_body_json_name;
        public string MsgbodyJsonName
        {
            // For card messages other than tip-line cards, every read looks up the user's display
            // name by MsgbodyJsonID and caches it in the backing field. If the lookup returns
            // empty, the previous name is kept; if that is also empty, the id itself is returned.
            // For example, an id with no known display name and no name in the JSON reads back as
            // the id. All other content types return the stored value unchanged.
            get
            {
                if (MsglogContentType == MsgLogContentType.kMsgContentTypeCard)
                {
                    if (MsgbodyJsonType != (uint)CardBlockType.kCardBlockTypeTipLine)
                    {
                        string showname = UsersProvider.GetUserShowname(MsgbodyJsonID);
                        if (!string.IsNullOrEmpty(showname))
                        {
                            _msg_body_json_name = showname;
                        }
                        _msg_body_json_name = string.IsNullOrEmpty(_msg_body_json_name) ? MsgbodyJsonID : _msg_body_json_name;
                    }
                }
                return _msg_body_json_name;
            }
            set
            {
                _msg_body_json_name = value;
            }
        }
        private string _msg_body_json_desc;
        public string MsgbodyJsonDesc 
        {
            get { return _msg_body_json_desc; }
            set
            {
                _msg_body_json_desc = value;
                RaisePropertyChanged(() => MsgbodyJsonDesc);
            }
        }
        private string _msg_body_json_source;
        public string MsgbodyJsonSource 
        {
            get { return _msg_body_json_source; }
            set
            {
                _msg_body_json_source = value;
                RaisePropertyChanged(() => MsgbodyJsonSource);
            }
        }
        /// <summary>
        /// Unlike Desc and Source, the ID, Uri, Type and ContentUri properties and the Name setter
        /// raise no change notification. Bindings see their values only as they were when first
        /// read.
        /// </summary>
        public string MsgbodyJsonUri { get; set; }
        /// <summary>
        /// The meaning of this number depends on the content type: card block type for cards, share
        /// subtype for shares, and the invitation command for team notifications.
        /// SetupMsgLogStatusData and SetupMsgLogSubStatusData also compare it with 27.
        /// </summary>
        private uint _msg_body_json_type;
        public uint MsgbodyJsonType 
        {
            get { return _msg_body_json_type; }
            set { _msg_body_json_type = value; }
        }
        public string MsgbodyJsonContentUri { get; set; }

        /// <summary>
        /// Decodes MsgBody as JSON for card, cloud-music, share, file, remote-tip and
        /// team-notification messages into the MsgbodyJson* fields, and sets the source label for
        /// SMS. Other types leave these fields untouched. Keys whose values are missing or null are
        /// skipped, except in team notifications. Because the constructors call this before the
        /// other Init steps, anything it sets on BubbleTypeUI, MediaURI or MediaDuration is what
        /// those later steps see.
        /// </summary>
        public void ParseMsgBody()
        {
            if (!_msg_log_content_type_inited)
            {
                throw new Exception("ParseMsgBody Error : MsgLogContentType need initiation first!");
            }

            switch((int)MsglogContentType)
            {
                case (int)MsgLogContentType.kMsgContentTypeSMS :
                    // MsgPosUI has not yet been assigned by InitMsgPosUI when this runs. IsMyMsg
                    // here therefore rests on the sender-id comparison unless the position default
                    // counts as right.
                    if (IsMyMsg)
                    {
                        MsgbodyJsonSource = AppResources.Current["MsgTypeFreeSMS"]; 
                    }
                    else
                    {
                        MsgbodyJsonSource = AppResources.Current["MsgTypeSMS"];
                    }
                    break;
                case (int)MsgLogContentType.kMsgContentTypeCard:
                    IDictionary<string, object> chat_dict = new Dictionary<string, object>();
                    // Card JSON supplies the block type, the id, a name and a photo URI. Any name
                    // stored here can still be replaced by the display-name lookup in the
                    // MsgbodyJsonName getter.
                    chat_dict = Json.JsonParser.FromJson(this.MsgBody);

                    object chat_obj;
                    
                    if (chat_dict.TryGetValue(Constant.kCardType, out chat_obj) && chat_obj != null)
                    {
                        MsgbodyJsonType = Convert.ToUInt32(chat_obj);
                    }
                    if (chat_dict.TryGetValue(Constant.kCardID, out chat_obj) && chat_obj != null)
                    {
                        MsgbodyJsonID = Convert.ToString(chat_obj);
                    }
                    if (chat_dict.TryGetValue(Constant.kCardName, out chat_obj) && chat_obj != null)
                    {
                        MsgbodyJsonName = Convert.ToString(chat_obj);
                    }
                    if (chat_dict.TryGetValue(Constant.kCardPhotoURI, out chat_obj) && chat_obj != null)
                    {
                        MsgbodyJsonUri = Convert.ToString(chat_obj);
                    }
                    break;

                case (int)MsgLogContentType.kMsgContentTypeCloudMusic:
                    IDictionary<string, object> cloudmusic_dict = new Dictionary<string, object>();
                    // Cloud-music JSON maps the track id, name, artists (as the description),
                    // picture URI and audio URI onto the shared MsgbodyJson* fields.
                    cloudmusic_dict = Json.JsonParser.FromJson(this.MsgBody);

                    object cloudmusic_obj;
                    if (cloudmusic_dict.TryGetValue(Constant.kCloudMusicID, out cloudmusic_obj) && cloudmusic_obj != null)
                    {
                        MsgbodyJsonID = Convert.ToString(cloudmusic_obj);
                    }
                    if (cloudmusic_dict.TryGetValue(Constant.kCloudMusicName, out cloudmusic_obj) && cloudmusic_obj != null)
                    {
                        MsgbodyJsonName = Convert.ToString(cloudmusic_obj);
                    }
                    if (cloudmusic_dict.TryGetValue(Constant.kCloudMusicArtists, out cloudmusic_obj) && cloudmusic_obj != null)
                    {
                        MsgbodyJsonDesc = Convert.ToString(cloudmusic_obj);
                    }
                    if (cloudmusic_dict.TryGetValue(Constant.kCloudMusicPicURI, out cloudmusic_obj) && cloudmusic_obj != null)
                    {
                        MsgbodyJsonUri = Convert.ToString(cloudmusic_obj);
                    }
                    if (cloudmusic_dict.TryGetValue(Constant.kCloudMusicAudio, out cloudmusic_obj) && cloudmusic_obj != null)
                    {
                        MsgbodyJsonContentUri = Convert.ToString(cloudmusic_obj);
                    }
                    break;

                case (int)MsgLogContentType.kMsgContentTypeShare:
                    IDictionary<string, object> share_dict = new Dictionary<string, object>();
                    // The share subtype is read first because it selects both the bubble style and
                    // which keys of the nested root object are read. If the subtype key is absent,
                    // MsgbodyJsonType keeps its previous value, which is 0 on a fresh instance.
                    share_dict = Json.JsonParser.FromJson(this.MsgBody);

                    object share_obj;
                    if (share_dict.TryGetValue(Constant.kShareSubtype, out share_obj) && share_obj != null)
                    {
                        MsgbodyJsonType = Convert.ToUInt32(share_obj);
                    }

                    // Plain-audio shares reuse the audio bubble. The later sub-status mapping
                    // treats a share whose type is 27 like a voice message.
                    if (MsgbodyJsonType == (uint)ShareType.kShareTypePlainAudio)
                    {
                        BubbleTypeUI = BubbleType.kBubbleTypeAudio;

                        if (share_dict.TryGetValue(Constant.kShareRoot, out share_obj) && share_obj != null)
                        {
                            // The root value is expected to be a nested JSON object that the
                            // parser returns as Dictionary<string, object>.
                            Dictionary<string, object> share_audio_dict = share_obj as Dictionary<string, object>;
                            if (share_audio_dict.TryGetValue(Constant.kSharePAAudioTagId, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonID = Convert.ToString(share_obj);
                            }
                            if (share_audio_dict.TryGetValue(Constant.kSharePAAudioTagDesc, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonDesc = Convert.ToString(share_obj);
                            }
                            if (share_audio_dict.TryGetValue(Constant.kSharePAAudioTagIconUrl, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonUri = Convert.ToString(share_obj);
                            }
                            if (share_audio_dict.TryGetValue(Constant.kSharePAAudioTagUrl, out share_obj) && share_obj != null)
                            {
                                // The audio URL is written both to MediaURI, used by the media
                                // player path, and to MsgbodyJsonContentUri.
                                MediaURI = Convert.ToString(share_obj);
                                MsgbodyJsonContentUri = Convert.ToString(share_obj);
                            }
                            if (share_audio_dict.TryGetValue(Constant.kSharePAAudioTagSource, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonSource = Convert.ToString(share_obj);
                            }
                            if (share_audio_dict.TryGetValue(Constant.kSharePAAudioTagDuration, out share_obj) && share_obj != null)
                            {
                                // Unlike the constructors, this takes the duration as given,
                                // including zero. It overrides any duration already read from the
                                // message parameters.
                                MediaDuration = Convert.ToInt32(share_obj);
                            }
                        }
                    }
                    else
                    {
                        // Image shares use the image bubble and every other subtype uses the
                        // generic share bubble. The bubble is set here because InitBubbleTypeUI
                        // leaves share messages untouched.
                        if (MsgbodyJsonType == (uint)ShareType.kShareTypeImage)
                        {
                            BubbleTypeUI = BubbleType.kBubbleTypeImage;
                        }
                        else
                        {
                            BubbleTypeUI = BubbleType.kBubbleTypeShare;
                        }

                        if (share_dict.TryGetValue(Constant.kShareRoot, out share_obj) && share_obj != null)
                        {
                            Dictionary<string, object> share_root_dict = share_obj as Dictionary<string, object>;
                            if (share_root_dict.TryGetValue(Constant.kShareAppID, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonID = Convert.ToString(share_obj);
                            }
                            if (share_root_dict.TryGetValue(Constant.kShareTitle, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonName = Convert.ToString(share_obj);
                            }
                            if (share_root_dict.TryGetValue(Constant.kShareURI, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonUri = Convert.ToString(share_obj);
                            }
                            if (share_root_dict.TryGetValue(Constant.kShareSource, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonSource = Convert.ToString(share_obj);
                            }
                            if (share_root_dict.TryGetValue(Constant.kShareMusicURI, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonContentUri = Convert.ToString(share_obj);
                            }

                            if (MsgbodyJsonType == (uint)ShareType.kShareTypeFile)
                            {
                                // This break leaves the whole switch, so file shares keep no
                                // description and skip the desc key below.
                                break;
                            }

                            if (share_root_dict.TryGetValue(Constant.kShareDesc, out share_obj) && share_obj != null)
                            {
                                MsgbodyJsonDesc = Convert.ToString(share_obj);
                            }
                        }
                    }
                    break;

                case (int)MsgLogContentType.kMsgContentTypeFile:
                    {
                        IDictionary<string, object> file_dict = new Dictionary<string, object>();
                        // File bodies use literal keys rather than constants: name, size, url and
                        // md5. The name also selects an icon path through
                        // FileUtil.GetFileIconRelativePath.
                        file_dict = Json.JsonParser.FromJson(this.MsgBody);

                        object file_obj;
                        if (file_dict.TryGetValue("name", out file_obj) && file_obj != null)
                        {
                            MsgbodyJsonName = Convert.ToString(file_obj);
                            
                            string obj;
                            Common.Utilities.FileUtil.GetFileIconRelativePath(MsgbodyJsonName, false, out obj);
                            MsgbodyJsonUri = obj;
                        }
                        if (file_dict.TryGetValue("size", out file_obj) && file_obj != null)
                        {
                            // The size text is shown as the description and the raw value is
                            // stored as MediaSize. Sizes above int.MaxValue are stored as
                            // int.MaxValue.
                            ulong file_size = Convert.ToUInt64(file_obj);
                            MsgbodyJsonDesc = Common.Utilities.FileUtil.GetFileSizeWithUnit(file_size);
                            MediaSize = file_size > int.MaxValue ? int.MaxValue : (int)file_size;
                        }
                        if (file_dict.TryGetValue("url", out file_obj) && file_obj != null)
                        {
                            MsgbodyJsonContentUri = Convert.ToString(file_obj);
                        }
                        if (file_dict.TryGetValue("md5", out file_obj) && file_obj != null)
                        {
                            // The MD5 is used to look up a previously transferred local path. The
                            // description gets the downloaded postfix only when the lookup
                            // succeeds, returns a non-empty path, and that file still exists.
                            // Otherwise it gets the not-downloaded postfix. With no size key the
                            // description was still null, so it becomes just the postfix.
                            MediaMD5 = Convert.ToString(file_obj);
                            string file_path;
                            if ((FileTransferProvider.GetFilepathByMD5(MediaMD5, out file_path) == true) &&
                                !string.IsNullOrEmpty(file_path) &&
                                Common.Utilities.FileUtil.IsFileExist(file_path, false))
                            {
                                MsgbodyJsonDesc += AppResources.Current["FileStatusPostfixDownload"];
                            }
                            else
                            {
                                MsgbodyJsonDesc += AppResources.Current["FileStatusPostfixNotDownload"];
                            }
                        }
                        break;
                    }
                case (int)MsgLogContentType.kMsgContentTypeRemoteTip:
                    {
                        IDictionary<string, object> tip_dict = new Dictionary<string, object>();
                        // Remote tips carry a JSON array of lines under the tip key. A value that
                        // is not a list leaves RemoteTip unchanged.
                        tip_dict = Json.JsonParser.FromJson(this.MsgBody);

                        object tip_obj;
                        if (tip_dict.TryGetValue(Constant.kRemoteTipTagTip, out tip_obj) && tip_obj != null)
                        {
                            List<object> object_list = tip_obj as List<object>;
                            if (object_list != null)
                            {
                                int count = object_list.Count;
                                int index = 0;
                                // Entries are joined with CRLF and no trailing separator. For
                                // example, ["a","b","c"] becomes "a\r\nb\r\nc". Text is appended
                                // to any existing RemoteTip, which starts null and concatenates as
                                // empty.
                                foreach (object obj in object_list)
                                {
                                    index++;
                                    this.RemoteTip += Convert.ToString(obj);
                                    if (index < count)
                                    {
                                        this.RemoteTip += "\r\n";
                                    }
                                }
                            }
                        }
                        break;
                    }
                case (int)MsgLogContentType.kMsgContentTypeMail:
                    break;

                // TeamID, InvitorID and Command are required. A missing key throws
                // KeyNotFoundException from the indexer, and a non-numeric Command throws from
                // uint.Parse. TimeTag and TeamName are optional.
                case (int)MsgLogContentType.kMsgContentTypeTeamNotification:
                    IDictionary<string, object> notify_dict = new Dictionary<string, object>();
                    notify_dict = Json.JsonParser.FromJson(this.MsgBody);
                    string teamId = notify_dict["TeamID"].ToString();
                    string invitorId = notify_dict["InvitorID"].ToString();
                    uint command = uint.Parse(notify_dict["Command"].ToString());
                    int timeTag = 0;
                    if (notify_dict.ContainsKey("TimeTag"))
                    {
                        timeTag = int.Parse(notify_dict["TimeTag"].ToString());
                    }

                    string teamName;
                    if (notify_dict.ContainsKey("TeamName"))
                    {
                        teamName = notify_dict["TeamName"].ToString();
                    }
                    else
                    {
                        // Without a TeamName in the body, the name is taken from the locally
                        // stored temporary team data for the team id.
                        teamName = TeamProvider.GetLocalTempTeamName(teamId);
                    }

                    // The invitor id is kept in MsgbodyJsonUri, the team id in MsgbodyJsonID and
                    // the command in MsgbodyJsonType. The description is the localized invitation
                    // text with the team name filled in.
                    this.MsgbodyJsonUri = invitorId;
                    this.MsgbodyJsonID = teamId;
                    this.MsgbodyJsonType = command;
                    this.MsgbodyJsonDesc = string.Format(AppResources.Current["IInviteYouToJoinTeam"], teamName);
                    // This overwrites the UInfoTimetag the property-bag constructor read earlier.
                    // A body without TimeTag therefore leaves it at 0.
                    this.UInfoTimetag = timeTag;
                    break;
            }
        }

        /// <summary>
        /// Stays null unless InitPAData creates it for a public-account message.
        /// </summary>
        public PublicAccountMessage PAMessage { get; set; }
        /// <summary>
        /// Public-account messages get a PublicAccountMessage: public content is parsed by
        /// ParseMessage, and text content is wrapped by SetRichTextMessage. Other message types,
        /// and other content types on public messages, leave PAMessage unset.
        /// </summary>
        private void InitPAData()
        {
            if (!_msg_log_content_type_inited)
            {
                throw new Exception("InitPAData Error : MsgLogContentType need initiation first!");
            }
            if (this.MsglogType == MsgLogType.kMsgTypePublic)
            {
                if (this.MsglogContentType == MsgLogContentType.kMsgContentTypePublic) 
                {
                    PAMessage = new PublicAccountMessage();
                    PAMessage.ParseMessage(this);
                }
                else if (this.MsglogContentType == MsgLogContentType.kMsgContentTypeText)    //数据层触发PA text消息
                {
                    PAMessage = new PublicAccountMessage();
                    PAMessage.SetRichTextMessage(this);
                }
                
            }
        }


        /// <summary>
        /// Lists the four public-account subtypes that InitMsgPosUI centres when the message comes
        /// from someone else; every other subtype stays on the left.
        /// </summary>
        private bool IsPAMsgNeedPlaceMid(PAMessageSubtype subtype)
        {
            if (subtype == PAMessageSubtype.SingleImageText ||
                subtype == PAMessageSubtype.MultiImageTexts ||
                subtype == PAMessageSubtype.SingleActivity ||
                subtype == PAMessageSubtype.SendCode)
            {
                return true;
            }
            return false;
        }

        // 初始化显示文本
        private void InitMsgShowBody()
        {
            if (!_msg_log_content_type_inited)
            {
                throw new Exception("InitMsgShowBody Error : MsgLogContentType need initiation first!");
            }

            // Builds the one-line preview text. Plain text and nothing else shows its raw body;
            // each media type shows its localized label in square brackets. Types not listed, such
            // as remote tips and team notifications, get the bracketed undefined label.
            switch (MsglogContentType)
            {
                case MsgLogContentType.kMsgContentTypeText :
                    MsgShowBody = MsgBody;
                    break;
                case MsgLogContentType.kMsgContentTypeSticker :
                    MsgShowBody = "[" + AppResources.Current["MsgTypeChartlet"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeImage:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeImage"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeVoice:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeAudio"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeCard:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeCard"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeCloudMusic:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeCloudmusic"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeFile:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeFile"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeLoc:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeLocation"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeVideo:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeVideo"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeShare:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeSDKShare"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeMail:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeMail"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeSMS:
                    MsgShowBody = "["+ AppResources.Current["MsgTypeSMS"] + "]";
                    break;
                case MsgLogContentType.kMsgContentTypeCTCall:
                    MsgShowBody = "[" + AppResources.Current["MsgTypePhone"] + "]";
                    break;
                // Public-account messages leave MsgShowBody unassigned here, so it stays null
                // unless set elsewhere.
                case MsgLogContentType.kMsgContentTypePublic:
                    break;
                default:
                    MsgShowBody = "[" + AppResources.Current["MsgTypeUndefined"] + "]";
                    break;
            }
        }

        //气泡样式
        private void InitBubbleTypeUI()
        {
            if (!_msg_log_content_type_inited)
            {
                throw new Exception("InitBubbleTemplate Error : MsgLogContentType need initiation first!");
            }
            // Switches on the backing field, which holds the same value as MsglogContentType.
            switch (this._msg_log_content_type)
            {
                case MsgLogContentType.kMsgContentTypeText:
                    // Text on a public-account message sent by someone else uses the
                    // public-account image-text bubble, matching the rich-text PAMessage
                    // InitPAData built for it.
                    if (MsglogType == MsgLogType.kMsgTypePublic && SenderID != PrilalixCoreProvider.GetUid()) //分享过来PA文本
                    {
                        BubbleTypeUI = BubbleType.kBubbleTypePAImageText;
                    }
                    else
                    {
                        BubbleTypeUI = BubbleType.kBubbleTypeText;
                    }
                    break;
               case MsgLogContentType.kMsgContentTypeSMS:
                    BubbleTypeUI = BubbleType.kBubbleTypeText;
                    break;
                case MsgLogContentType.kMsgContentTypeSticker:
                    BubbleTypeUI = BubbleType.kBubbleTypeChartlet;
                    break;
                case MsgLogContentType.kMsgContentTypeImage:
                    BubbleTypeUI = BubbleType.kBubbleTypeImage;
                    break;
                case MsgLogContentType.kMsgContentTypeVoice:
                    BubbleTypeUI = BubbleType.kBubbleTypeAudio;
                    break;
                case MsgLogContentType.kMsgContentTypeCard:
                    BubbleTypeUI = BubbleType.kBubbleTypeCard;
                    break;
                case MsgLogContentType.kMsgContentTypeCloudMusic:
                    BubbleTypeUI = BubbleType.kBubbleTypeCloudMusic;
                    break;
                case MsgLogContentType.kMsgContentTypeFile:
                    BubbleTypeUI = BubbleType.kBubbleTypeFile;
                    break;
                case MsgLogContentType.kMsgContentTypeLoc:
                    BubbleTypeUI = BubbleType.kBubbleTypeLocation;
                    break;
                case MsgLogContentType.kMsgContentTypeVideo:
                    BubbleTypeUI = BubbleType.kBubbleTypeVideo;
                    break;
                case MsgLogContentType.kMsgContentTypeCTCall:
                    BubbleTypeUI = BubbleType.kBubbleTypeVoice;
                    break;
                // Share messages keep the bubble ParseMsgBody already chose, and mail messages
                // keep whatever value BubbleTypeUI already holds.
                case MsgLogContentType.kMsgContentTypeShare:
                case MsgLogContentType.kMsgContentTypeMail:
                    break;

                case MsgLogContentType.kMsgContentTypePublic:    
                    BubbleTypeUI = BubbleType.kBubbleTypePAImageText;
                    break;

                case MsgLogContentType.kMsgContentTypeTeamNotification:    
                    BubbleTypeUI = BubbleType.kmsgBubbleTemplateTypeJoinTeamInvitation;
                    break;

                default :
                    BubbleTypeUI = BubbleType.kBubbleTypeUnkown;
                    break;
            }
        }

        /// <summary>
        /// Turns on context-menu flags by content type. It only switches flags on, so flags not
        /// mentioned keep their defaults (delete on, others off). It needs both the content type
        /// and the message type.
        /// </summary>
        private void InitMenu()
        {
            if (!_msg_log_content_type_inited)
            {
                throw new Exception("InitMenu Error : MsgLogContentType need initiation first!");
            }
            if (!_msg_log_type_inited)
            {
                throw new Exception("InitMenu Error : MsgLogType need initiation first!");
            }

            switch (MsglogContentType)
            {
                case MsgLogContentType.kMsgContentTypeText:
                    MenuShowCopy = true;
                    MenuShowRetweet = true;
                    if (MsglogType == MsgLogType.kMsgTypeGroupChat)
                    {
                        MenuShowBulletin = true;
                    }
                    if (MsglogType == MsgLogType.kMsgTypeNormalChat && IsMyMsg == true)
                    {
                        // For a one-to-one message from the current user, SessionID is the
                        // receiver, so this loads the peer's profile. SMS is offered only when the
                        // peer's SIN number is in the phone book.
                        Property up = UsersProvider.GetUserInfo(this.SessionID);
                        string sin_mobile = up.get_string((uint)UserPropertyField.kUserPropertyFieldSIN);
                        if (prilalix.Service.Helpers.UsersHelper.IsMobileInPhoneBook(sin_mobile))
                        {
                            MenuShowSMS = true;
                        }
                    }
                    break;
                case MsgLogContentType.kMsgContentTypeSticker :
                    MenuShowRetweet = true;
                    break;
                case MsgLogContentType.kMsgContentTypeImage:
                    MenuShowRetweet = true;
                    break;
                case MsgLogContentType.kMsgContentTypeVoice:
                    // Voice messages can be forwarded only when they were received in a system
                    // session.
                    if ((SessionType == SessionType.kSessionTypeSys) && !IsMyMsg)
                    {
                        MenuShowRetweet = true;
                    }
                    break;
                case MsgLogContentType.kMsgContentTypeCard:
                    MenuShowRetweet = true;
                    break;
                case MsgLogContentType.kMsgContentTypeCloudMusic:
                    MenuShowRetweet = true;
                    break;
                case MsgLogContentType.kMsgContentTypeFile:
                    MenuShowRetweet = true;
                    break;
                case MsgLogContentType.kMsgContentTypeLoc:
                    MenuShowRetweet = true;
                    break;

                case MsgLogContentType.kMsgContentTypeShare:
                    MenuShowRetweet = true;
                    break;

                case MsgLogContentType.kMsgContentTypePublic:
                    MenuShowRetweet = true;
                    break;
            }
        }

        //写入读取附件信息（语音，视频，图片，表情）
        private void InitDataFromMediaName()
        {
            if (!_media_name_inited || !_msg_log_content_type_inited)
            {
                // Both constructors assign MediaName, the local one an empty name when the
                // parameter JSON has no file name key.
                throw new Exception("InitDataFromMediaName needs some data init first : MediaName :" + _media_name_inited.ToString() + "; MsgLogContentType:" + _msg_log_content_type_inited.ToString());
            }
            // Resolves local cache paths for attachment types. Location, public-account and
            // cloud-music messages use remote images and need nothing, and other types are left
            // alone.
            switch (this.MsglogContentType)
            {
                case MsgLogContentType.kMsgContentTypeSticker:
                    {
                        // 本地贴纸缓存处理
                        string localFilepath = null;
                        // Sticker ids are kept in MediaName. The sticker service resolves a local
                        // file from the id and URI and returns it through the out parameter.
                        prilalix.Service.StickerService stickerService = prilalix.Service.DataCenter.GetService<prilalix.Service.StickerService>();

                        // 贴纸id存储在 MediaName
                        stickerService.QueryStickerValidUri(MediaName, MediaURI, out localFilepath);

                        LocalMediaFile = localFilepath;
                    }
                    break;
                case MsgLogContentType.kMsgContentTypeVideo:
                    {
                        string cache_root;
                        // With a remote URI the cover is built from the kVideoCoverUrl format.
                        // Without one, it falls back to the thumbnail cache file named by the
                        // media MD5.
                        if (!string.IsNullOrEmpty(this.MediaURI))
                        {
                            PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.kCacheImage, out cache_root);
                            LocalMediaCover = string.Format(Constant.kVideoCoverUrl, this.MediaURI);
                        }
                        else
                        {
                            PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.kCacheThumb, out cache_root);
                            cache_root = GetCacheFilePath(cache_root, this.MediaMD5);
                            LocalMediaCover = cache_root;
                        }
                    }
                    break;
                case MsgLogContentType.kMsgContentTypeVoice:
                case MsgLogContentType.kMsgContentTypeCTCall:
                    {
                        string cache_root;
                        PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.kCacheAudio, out cache_root);
                        // Voice and phone-call recordings live in the audio cache under the
                        // attachment name, with any directory part removed by GetCacheFilePath.
                        LocalMediaFile = GetCacheFilePath(cache_root, this.MediaName);
                    }
                    break;
                case MsgLogContentType.kMsgContentTypeImage:
                    {
                        // When MediaURI is not a usable media URL, both MediaURI and
                        // LocalMediaFile are pointed at the image cache file named by the MD5.
                        // Later code can then load the image from disk.
                        if (!prilalix.Service.Helpers.MsgHelper.IsMediaUrlValid(this.MediaURI))
                        {
                            string cache_root;
                            PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.kCacheImage, out cache_root);
                            cache_root = GetCacheFilePath(cache_root, this.MediaMD5);
                            MediaURI = cache_root;
                            LocalMediaFile = cache_root;
                        }
                    }
                    break;

                //图文消息公众账号，都是 http 各种各样的图片
                case MsgLogContentType.kMsgContentTypeLoc:
                case MsgLogContentType.kMsgContentTypePublic:
                case MsgLogContentType.kMsgContentTypeCloudMusic:
                    break;
            }
        }

        // 缓存文件路径：只取名称中的文件名部分，使其始终位于缓存目录内
        private static string GetCacheFilePath(string cache_root, string name)
        {
            // An empty or null name yields the cache root itself. Concatenating null adds nothing.
            if (string.IsNullOrEmpty(name))
            {
                return cache_root + name;
            }
            // Only the part after the last '/' or '\' is kept. With no separator, LastIndexOfAny
            // returns -1 and the whole name is used. For example, root "C:\c\" with name
            // "x/y\z.amr" gives "C:\c\z.amr", and a name of ".." gives just "C:\c\".
            string file_name = name.Substring(name.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
            if (file_name == "." || file_name == "..")
            {
                file_name = string.Empty;
            }
            return cache_root + file_name;
        }

        /// <summary>
        /// Maps the send status to the indicator shown beside the bubble. Statuses not listed leave
        /// CustomLogStatus unchanged. It runs from the MsglogStatus setter and directly in the
        /// constructors, where the status still holds its default.
        /// </summary>
        private void SetupMsgLogStatusData()
        {
            switch (MsglogStatus)
            {
                case MsgLogStatus.kMsgStatusSendFail:
                    //发送失败的非 http 多媒体消息，展示 红色叹号
                    if (prilalix.Service.Helpers.MsgHelper.IsMediaMsgNeedHttp(this.MsglogContentType))
                    {
                        // For media types that need an HTTP transfer, a failed new message shows
                        // the error for its direction. A failed older message sent by the current
                        // user shows no error only when it has neither a remote URI nor a local
                        // file.
                        if (IsNewMsg)
                        {
                            if (IsMyMsg)
                            {
                                CustomLogStatus =MsgDataCustomLogStatus.SendError;
                            }
                            else
                            {
                                CustomLogStatus = MsgDataCustomLogStatus.ReceiveError;
                            }
                        }
                        else
                        {
                            if (IsMyMsg)
                            {
                                if (string.IsNullOrEmpty(this.MediaURI) && string.IsNullOrEmpty(this.LocalMediaFile))
                                {
                                    CustomLogStatus = MsgDataCustomLogStatus.Default;
                                }
                                else
                                {
                                    CustomLogStatus = MsgDataCustomLogStatus.SendError;
                                }
                            }
                            else
                            {
                                CustomLogStatus = MsgDataCustomLogStatus.ReceiveError;
                            }
                        }
                    }
                    else
                    {
                        if (IsMyMsg)
                        {
                            CustomLogStatus = MsgDataCustomLogStatus.SendError;
                        }
                        else
                        {
                            CustomLogStatus = MsgDataCustomLogStatus.ReceiveError;
                        }

                    }

                    break;
                case MsgLogStatus.kMsgStatusWaitSend:
                    //等待发送自己消息的气泡和非http消息展示"圆形指示器"
                    if (IsMyMsg && IsNewMsg && (MsgPosUI == MsgPos.kMsgPosRight))
                    {
                        // The sending indicator needs all three conditions: sent by the current
                        // user, created in this run, and shown on the right. Any other waiting
                        // message shows the default state.
                        CustomLogStatus = MsgDataCustomLogStatus.Sending;
                    }
                    else
                    {
                        CustomLogStatus = MsgDataCustomLogStatus.Default;
                    }
                    break;

                case MsgLogStatus.kMsgStatusReceived:
                    //消息被收消息者接收
                    if (IsMyMsg)
                    {
                        // Only the sender's own bubbles show the receipt mark; received messages
                        // show the default.
                        CustomLogStatus = MsgDataCustomLogStatus.Receipt;
                    }
                    else
                    {
                        CustomLogStatus = MsgDataCustomLogStatus.Default;
                    }
                    break;

                case MsgLogStatus.kMsgStatusSending:
                    // Voice, content type 1002 and share type 27 keep their current indicator
                    // while sending, because their state comes from the sub-status mapping. Other
                    // messages reset to the default.
                    if (MsglogContentType == MsgLogContentType.kMsgContentTypeVoice || (int)MsglogContentType == 1002 || MsgbodyJsonType == 27)
                    {
                        break;
                    }
                    CustomLogStatus = MsgDataCustomLogStatus.Default;
                    break;

                case MsgLogStatus.kMsgStatusSent:
                    CustomLogStatus = MsgDataCustomLogStatus.Default;
                    break;
            }
        }
        /// <summary>
        /// Only voice-like messages are mapped: voice, content type 1002, and shares of type 27.
        /// The new and listened states mark only received messages. The replied and expired states
        /// mark only the current user's messages. Every other combination leaves CustomLogStatus as
        /// the status mapping set it.
        /// </summary>
        private void SetupMsgLogSubStatusData()
        {
            //语音和电话录音的消息子状态
            if (MsglogContentType == MsgLogContentType.kMsgContentTypeVoice ||
                (int)MsglogContentType == 1002 ||
                (MsglogContentType == MsgLogContentType.kMsgContentTypeShare && MsgbodyJsonType == 27))//1002 is ct call
            {
                switch (MsglogSubStatus)
                {
                    case MsgLogSubStatus.kMsgSubStatusNewMsg:
                        if (!IsMyMsg)
                        {
                            //亮点（红点）
                            CustomLogStatus = MsgDataCustomLogStatus.AudioNotPlaying;
                        }
                        break;
                    case MsgLogSubStatus.kMsgSubStatusHasListened:
                        if (!IsMyMsg)
                        {
                            //说话的灰色
                            CustomLogStatus = MsgDataCustomLogStatus.AudioPlayed;
                        }
                        break;
                    case MsgLogSubStatus.kMsgSubStatusHasReply:
                        if (IsMyMsg)
                        {
                            //须灰色
                            CustomLogStatus = MsgDataCustomLogStatus.AudioAnswered;
                        }
                        break;
                    case MsgLogSubStatus.kMsgSubStatusExpiredMsg:
                        if (IsMyMsg)
                        {
                            //过期的说话黑色
                            CustomLogStatus = MsgDataCustomLogStatus.AudioExpired;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Binds the sender's session user object when a sender id exists. Card messages also get
        /// an object built from the raw card body.
        /// </summary>
        private void InitBindingUserData()
        {
            prilalix.Service.SessionService sessionSercice = prilalix.Service.DataCenter.GetService <prilalix.Service.SessionService>();
            if (!string.IsNullOrEmpty(SenderID))
            {
                this.Object = sessionSercice.GetSessionUser(SenderID);
            }
            if (MsglogContentType == MsgLogContentType.kMsgContentTypeCard)
            {
                CardObject = prilalix.Service.Helpers.SessionHelper.GetSessionCardObject(MsgBody);
            }
        }

        /// <summary>
        /// A new image or video sent by the current user starts its upload progress at 0. Every
        /// other message keeps the -1 set in the constructor.
        /// </summary>
        private void InitMediaTransferProperty()
        {
            if (MsglogContentType == MsgLogContentType.kMsgContentTypeImage ||
                MsglogContentType == MsgLogContentType.kMsgContentTypeVideo)
            {
                if (IsNewMsg  && IsMyMsg)
                {
                    HttpProgressValue = 0;
                }
            }
        }

        #region 基本属性
        //本地消息作为匹配消息状态key
        public string ReceiverID
        {
            // Except for MsglogContentType, which also records that it was assigned, the
            // properties in this region only store their value and raise no change notification.
            get { return _receiver_id; }
            set
            {
                _receiver_id = value;
            }
        }
        private string _receiver_id;

        //发送者
        public string SenderID
        {
            get { return _sender_id; }
            set
            {
                _sender_id = value;
            }
        }
        private string _sender_id;

        //消息内容体
        public string MsgBody
        {
            get { return _msg_body; }
            set
            {
                _msg_body = value;
            }
        }
        private string _msg_body = string.Empty;

        //消息时间(秒)
        public DateTime MsgTime
        {
            get { return _msg_time; }
            set
            {
                _msg_time = value;
            }
        }
        private DateTime _msg_time;

        //消息落地类型
        public MsgLogContentType MsglogContentType
        {
            get { return _msg_log_content_type; }
            set
            {
                _msg_log_content_type = value;
                // This flag is what ParseMsgBody and the Init methods check. Assigning any value,
                // even the enum default, counts as initialised.
                _msg_log_content_type_inited = true;
            }
        }
        private MsgLogContentType _msg_log_content_type;
        private bool _msg_log_content_type_inited = false;
        //客户端消息ID(消息唯一标识)
        public string ClientMsgID
        {
            get { return _client_msg_id; }
            set
            {
                _client_msg_id = value;
            }
        }
        private string _client_msg_id;

        //服务端消息ID
        public string ServerMsgID
        {
            get { return _server_msg_id; }
            set
            {
                _server_msg_id = value;
            }
        }
        private string _server_msg_id;

        //重发标记
        public bool ResendFlag
        {
            get { return _resend_flag; }
            set
            {
                _resend_flag = value;
            }
        }
        private bool _resend_flag = false;

        //好友资料时间戳
        public int UInfoTimetag
        {
            get { return _uinfo_timetag; }
            set
            {
                _uinfo_timetag = value;
            }
        }
        private int _uinfo_timetag = 0;

        //PushService时间戳
        public int PushTimetag
        {
            get { return _push_timetag; }
            set
            {
                _push_timetag = value;
            }
        }
        private int _push_timetag = 0;

        //接入网关
        public GateType FromGateType
        {
            get { return _from_gate; }
            set
            {
                _from_gate = value;
            }
        }
        private GateType _from_gate;

        //发送方终端类型
        public int FromClientType
        {
            get { return _from_client_type; }
            set
            {
                _from_client_type = value;
            }
        }
        private int _from_client_type = 0;

        //发送方终端ID
        public string FromDeviceID
        {
            get { return _from_device_id; }
            set
            {
                _from_device_id = value;
            }
        }
        private string _from_device_id;
        #endregion
        #region 附件信息
        //附件名称
        public string MediaName
        {
            get { return _media_name; }
            set
            {
                // Assigning any value, including null or empty, marks the name as initialised for
                // InitDataFromMediaName.
                _media_name = value;
                _media_name_inited = true;
            }
        }
        private string _media_name;
        private bool _media_name_inited = false;

        //附件MD5
        public string MediaMD5
        {
            get { return _media_md5; }
            set
            {
                _media_md5 = value;
            }
        }
        private string _media_md5;

        //附件存储URL
        public string MediaURI
        {
            get { return _media_uri; }
            set
            {
                _media_uri = value;
            }
        }
        private string _media_uri;

        //附件大小
        public int MediaSize
        {
            get { return _media_size; }
            set
            {
                _media_size = value;
            }
        }
        private int _media_size = 0;

        //语音时长(秒)
        public int MediaDuration
        {
            get { return _media_duration; }
            set
            {
                // Only this attachment property notifies bindings, and only when the value
                // actually changes. MediaPlay_Tick compares the play position against it to stop
                // the timer.
                if (_media_duration != value)
                {
                    _media_duration = value;
                    RaisePropertyChanged(() => MediaDuration);
                }
            }
        }
        private int _media_duration;

        //静态图片格式mimeType
        public string MediaMimeType
        {
            get { return _media_mime_type; }
            set
            {
                _media_mime_type = value;
            }
        }
        private string _media_mime_type;

        //附件扩展信息
        public string MediaExtend
        {
            get { return _media_extend; }
            set
            {
                _media_extend = value;
            }
        }
        private string _media_extend;

        //是否HD图片
        public bool MediaHDImage
        {
            get { return _media_hd_image; }
            set
            {
                _media_hd_image = value;
            }
        }
        private bool _media_hd_image = false;
        #endregion

        #region 临时成员变量
        //是否为服务器同步下来的消息
        private bool IsSyncMsg = false;
        //是否为漫游消息
        private bool IsRoamingMsg = false;
        //是否为本地消息
        private bool IsLogMsg = false;
        #endregion

        #region UI属性
        /// <summary>
        /// Chooses where the bubble sits. Content type 1000 and remote tips get their tip
        /// positions. A message from the current account goes right unless its source client fields
        /// say otherwise. Another sender's message goes left, except the listed public-account
        /// subtypes, which are centred.
        /// </summary>
        private void InitMsgPosUI()
        {
            if (!_msg_log_content_type_inited)
            {
                throw new Exception("InitBubbleAppearance need MsgLogContentType init first");
            }
            MsgPos pos = MsgPos.kMsgPosLeft;

            if ((int)MsglogContentType == 1000)
            {
                pos = MsgPos.kMsgPosTip;
            }
            else if (MsglogContentType == MsgLogContentType.kMsgContentTypeRemoteTip)
            {
                pos = MsgPos.kMsgPosRemoteTip;
            }
            else
            {
                string my_yx_id = PrilalixCoreProvider.GetUid();
                // Ids are compared case-insensitively, as IsMyMsg does.
                if ((string.Compare(SenderID, my_yx_id, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // For example, own messages with client type 0 and no device id go right.
                    // Those whose type equals ClientTypePCYX go right, and those with any other
                    // nonzero type go left. Those with client type 0 but a device id keep the
                    // initial left position.
                    if ((FromClientType != 0) || (!string.IsNullOrEmpty(FromDeviceID)))
                    {
                        if (FromClientType != 0)
                        {
                            if (FromClientType == (int)ClientType.ClientTypePCYX)
                            {
                                pos = MsgPos.kMsgPosRight;
                            }
                            else
                            {
                                pos = MsgPos.kMsgPosLeft;
                            }
                        }
                    }
                    else
                    {
                        pos = MsgPos.kMsgPosRight;
                    }
                }
                else
                {
                    //让数据层返回控制消息展示在屏幕哪个位置
                    //非自己发的消息，特殊公众账号消息类型居中，其它靠左
                    if (this.MsglogContentType == MsgLogContentType.kMsgContentTypePublic)
                    {
                        // The subtype is read from the raw body, independently of the PAMessage
                        // built earlier.
                        PAMessageSubtype subtype = PublicAccountMessage.GetPAMessageSubType(MsgBody);
                        if (IsPAMsgNeedPlaceMid(subtype))    
                        {
                            pos = MsgPos.kMsgPosMid;
                        }
                    }                    
                    else
                    {
                        pos = MsgPos.kMsgPosLeft;
                    }                    
                }                
            }           
            // The setter raises a change only when the value differs from the current one.
            MsgPosUI = pos;
        }

        public bool ShowMsgTime { get; set; }

        public BubbleType BubbleTypeUI
        {
            get
            {
                return _bubble_type_ui;
            }
            set
            {
                // Identical assignments are ignored, so ParseMsgBody and InitBubbleTypeUI raise at
                // most one change each.
                if (_bubble_type_ui == value)
                    return;

                _bubble_type_ui = value;
                RaisePropertyChanged(() => BubbleTypeUI);
            }
        }
        private BubbleType _bubble_type_ui;

        //气泡位置
        public MsgPos MsgPosUI
        {
            get
            {
                return _msg_pos_ui;
            }
            set
            {
                if (_msg_pos_ui == value)
                    return;


                _msg_pos_ui = value;
                RaisePropertyChanged(() => MsgPosUI);
            }
        }
        private MsgPos _msg_pos_ui;
       
        //消息唯一索引
        public long MsgSerialId
        {
            // Only the stored-record constructor sets a serial id; other instances keep 0.
            get { return _msg_serial_id; }
            set
            {
                _msg_serial_id = value;
            }
        }
        private long _msg_serial_id = 0;

        //消息类型(单聊，聊天室，讨论组)
        public MsgLogType MsglogType
        {
            get { return _msg_log_type; }
            set
            {
                // Also records that the type was assigned, which InitMenu requires.
                _msg_log_type = value;
                _msg_log_type_inited = true;
            }
        }
        private MsgLogType _msg_log_type;
        bool _msg_log_type_inited = false;

        // 消息发送状态
        public MsgLogStatus MsglogStatus
        {
            get
            {
                return _msg_log_status;
            }
            set
            {
                // Every assignment, even of the same value, re-runs the status mapping and raises
                // a change. A status update from outside therefore refreshes the indicator.
                _msg_log_status = value;
                SetupMsgLogStatusData();
                RaisePropertyChanged(() => MsglogStatus);
            }
        }
        private MsgLogStatus _msg_log_status;

        // 消息细分类型状态
        // 例如：语音的消息的播放状态（未播放，播放中，播放完成，已读等）
        public MsgLogSubStatus MsglogSubStatus
        {
            get
            {
                return _msg_log_sub_status;
            }
            set
            {
                // Re-runs the sub-status mapping after storing, so setting a voice message to
                // listened updates its indicator immediately.
                _msg_log_sub_status = value;
                SetupMsgLogSubStatusData();
                RaisePropertyChanged(() => MsglogSubStatus);
            }
        }
        private MsgLogSubStatus _msg_log_sub_status;

        /// <summary>
        /// The menu flags share one pattern: they notify only on a real change, and InitMenu only
        /// ever sets them to true.
        /// </summary>
        public bool MenuShowRetweet
        {
            get
            {
                return _menu_show_retweet;
            }
            set
            {
                if (_menu_show_retweet == value)
                    return;

                _menu_show_retweet = value;
                RaisePropertyChanged(() => MenuShowRetweet);
            }
        }
        private bool _menu_show_retweet;

        public bool MenuShowBulletin
        {
            get
            {
                return _menu_show_bulletin;
            }
            set
            {
                if (_menu_show_bulletin == value)
                    return;

                _menu_show_bulletin = value;
                RaisePropertyChanged(() => MenuShowBulletin);
            }
        }

        private bool _menu_show_bulletin = false;

        public bool MenuShowCopy
        {
            get
            {
                return _menu_show_copy;
            }
            set
            {
                if (_menu_show_copy == value)
                    return;

                _menu_show_copy = value;
                RaisePropertyChanged(() => MenuShowCopy);
            }
        }
        private bool _menu_show_copy;


        public bool MenuShowSMS
        {
            get
            {
                return _menu_show_sms;
            }
            set
            {
                if (_menu_show_sms == value)
                    return;

                _menu_show_sms = value;
                RaisePropertyChanged(() => MenuShowSMS);
            }
        }
        private bool _menu_show_sms;


        public bool MenuShowFavorite
        {
            get
            {
                return _menu_show_favorite;
            }
            set
            {
                if (_menu_show_favorite == value)
                    return;

                _menu_show_favorite = value;
                RaisePropertyChanged(() => MenuShowFavorite);
            }
        }
        private bool _menu_show_favorite;

        public bool MenuShowDel
        {
            get
            {
                return _menu_show_del;
            }
            set
            {
                if (_menu_show_del == value)
                    return;

                _menu_show_del = value;
                RaisePropertyChanged(() => MenuShowDel);
            }
        }
        /// <summary>
        /// Delete is the one menu entry shown by default; the property-bag constructor also sets
        /// the backing field to true.
        /// </summary>
        private bool _menu_show_del = true;

        public bool MenuShowTel
        {
            get
            {
                return _menu_show_tel;
            }
            set
            {
                if (_menu_show_tel == value)
                    return;

                _menu_show_tel = value;
                RaisePropertyChanged(() => MenuShowTel);
            }
        }
        private bool _menu_show_tel;

        public bool MenuShowAudioEarphone  //是否显示听筒的menu
        {
            get
            {
                //语音消息现在没有这个选项
                return false;
            }
        }


        // 显示文本
        public string MsgShowBody {get; set;}

        /// <summary>
        /// Filled only for remote-tip messages, as CRLF-joined lines from the JSON body.
        /// </summary>
        public string RemoteTip { get; set; }

        /// <summary>
        /// Stays -1 unless InitMediaTransferProperty or outside code sets it. Every assignment
        /// raises a change, even an unchanged value.
        /// </summary>
        public int HttpProgressValue
        {
            get { return _http_progress_value; }
            set
            {
                _http_progress_value = value;
                RaisePropertyChanged(() => HttpProgressValue);
            }
        }
        private int _http_progress_value = -1;

        private MsgDataCustomLogStatus _custiom_log_status;
        public MsgDataCustomLogStatus CustomLogStatus
        {
            get
            {
                return _custiom_log_status;
            }
            set
            {
                // Repeated assignments of the same value are ignored. Both the status mapping and
                // the sub-status mapping can write here during construction without extra
                // notifications.
                if (_custiom_log_status == value)
                    return;

                _custiom_log_status = value;
                RaisePropertyChanged(() => CustomLogStatus);
            }
        }

        private MediaPlayerState _media_play_state;
        /// <summary>
        /// One timer per message, created on each switch to Playing and discarded when playback
        /// ends or pauses.
        /// </summary>
        private Windows.UI.Xaml.DispatcherTimer _media_play_timer;
        public MediaPlayerState MediaPlayState
        {
            get
            {
                return _media_play_state;
            }
            set
            {
                if (_media_play_state == value)
                    return;

                _media_play_state = value;

                //播放器计时处理
                if (MsglogContentType == MsgLogContentType.kMsgContentTypeVoice)
                {
                    // Entering Playing restarts the count at 0 and replaces any existing timer
                    // with a new one-second DispatcherTimer. That timer ticks on the UI thread
                    // that created it.
                    if (_media_play_state == MediaPlayerState.Playing)
                    {
                        MediaPlayMillisecond = 0;
                        if (_media_play_timer != null)
                        {
                            _media_play_timer.Stop();
                            _media_play_timer = null;
                        }
                        _media_play_timer=new Windows.UI.Xaml.DispatcherTimer();
                        _media_play_timer.Interval = TimeSpan.FromMilliseconds(1000);
                        _media_play_timer.Tick +=MediaPlay_Tick;
                        _media_play_timer.Start();

                    }
                    else if (_media_play_state == MediaPlayerState.Stopped ||
                            _media_play_state == MediaPlayerState.Paused ||
                            _media_play_state == MediaPlayerState.Closed)
                    {
                        // Stopping, pausing or closing resets the position to 0 and drops the
                        // timer, so a resumed message counts again from 0. Other states leave a
                        // running timer alone.
                        MediaPlayMillisecond = 0;
                        if (_media_play_timer != null)
                        {
                            _media_play_timer.Stop();
                            _media_play_timer = null;
                        }
                    }
                }
                else
                {
                    // Non-voice messages never keep a timer; any state change resets the position.
                    MediaPlayMillisecond = 0;
                    if (_media_play_timer != null)
                    {
                        _media_play_timer.Stop();
                        _media_play_timer = null;
                    }
                }
                RaisePropertyChanged(() => MediaPlayState);
            }
        }

        /// <summary>
        /// Each tick adds 1000 until the next step would reach MediaDuration, then stops the timer
        /// and resets to 0. For example, with MediaDuration 3500 the position goes 0, 1000, 2000,
        /// 3000, then back to 0 on the next tick.
        /// </summary>
        void MediaPlay_Tick(object sender, object e)
        {
            if (MediaPlayMillisecond + 1000 >= MediaDuration)
            {
                if (_media_play_timer != null)
                {
                    _media_play_timer.Stop();
                    _media_play_timer = null;
                }
                MediaPlayMillisecond = 0;
            }
            else
            {
                MediaPlayMillisecond += 1000;
            }
        }


        private int _media_play_millisecond = 0;
        /// <summary>
        /// Notifies only on change, so the reset to 0 at the start of each play raises no event
        /// when the value is already 0.
        /// </summary>
        public int MediaPlayMillisecond
        {
            get
            {
                return _media_play_millisecond;
            }
            set
            {
                if (_media_play_millisecond == value)
                    return;

                _media_play_millisecond = value;
                RaisePropertyChanged(() => MediaPlayMillisecond);

            }
        }

        private string _local_media_file;
        /// <summary>
        /// Set by InitDataFromMediaName for stickers, voice, phone calls and images without a valid
        /// URL. It is read by the send-failure mapping to decide whether an older outgoing media
        /// message shows an error.
        /// </summary>
        public string LocalMediaFile
        {
            get
            {
                return _local_media_file;
            }
            set
            {
                _local_media_file = value;
                RaisePropertyChanged(() => LocalMediaFile);
            }
        }

        private string _local_media_cover;
        public string LocalMediaCover
        {
            get
            {
                return _local_media_cover;
            }
            set
            {
                _local_media_cover = value;
                RaisePropertyChanged(() => LocalMediaCover);
            }
        }

        private object _object;
        /// <summary>
        /// Holds the sender's session user object resolved in InitBindingUserData, or null when
        /// there is no sender id.
        /// </summary>
        public object Object
        {
            get
            {
                return _object;
            }
            set
            {
                _object = value;
                RaisePropertyChanged(() => Object);
            }
        }

        private object _card_object;
        /// <summary>
        /// Set only for card messages, from the raw card body.
        /// </summary>
        public object CardObject
        {
            get
            {
                return _card_object;
            }
            set
            {
                _card_object = value;
                RaisePropertyChanged(() => CardObject);
            }
        }

        /// <summary>
        /// For team sessions the receiver is the team, so ReceiverID is returned. In one-to-one
        /// chats the peer is the receiver of the current user's messages and the sender of everyone
        /// else's. For example, if A sends to B and A is the current user, the session is B.
        /// </summary>
        public string SessionID
        {
            get
            {
                if (SessionType == SessionType.kSessionTypeTeam)
                {
                    return ReceiverID;
                }
                else
                {
                    if (this.IsMyMsg)
                    {
                        return ReceiverID;
                    }
                    else
                    {
                        return SenderID;
                    }
                }
            }
        }

        /// <summary>
        /// True when the sender is the current user (case-insensitive) or the bubble sits on the
        /// right. Until InitMsgPosUI runs, only the id comparison can make this true unless the
        /// position default is right.
        /// </summary>
        public bool IsMyMsg
        {
            get
            {
                string my_yx_id = prilalix.Service.Helpers.PrilalixCoreHelper.CurrentUserId();
                return string.Compare(SenderID, my_yx_id, StringComparison.OrdinalIgnoreCase) == 0 ||
                       this.MsgPosUI == MsgPos.kMsgPosRight;
            }
        }

        /// <summary>
        /// True only when the message is not synced, roaming or read from the local log. Stored
        /// records are therefore never new, and the position-only placeholder always is.
        /// </summary>
        public bool IsNewMsg
        {
            get
            {
                return !IsSyncMsg && !IsRoamingMsg && !IsLogMsg;
            }
        }

        /// <summary>
        /// Casts the message type directly, so this relies on MsgLogType and SessionType sharing
        /// numeric values.
        /// </summary>
        public SessionType SessionType
        {
            get
            {
                return (SessionType)this.MsglogType;
            }
        }

        #endregion
    }
}
