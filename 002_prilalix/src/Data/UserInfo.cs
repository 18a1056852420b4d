/*
 * Holds a user's full profile for viewing, filled from a UsersProvider Property row. Create by id
 * fetches the row and passes it on, and Create by Property reads each field by its topic key. A
 * non-blank uid argument wins over the row's UserId, and the nickname is looked up separately
 * through UsersProvider. Unlike Friend, most setters raise a change on every assignment, even of
 * an equal value; only StarRatingLevel and StarRatingScore skip unchanged values. MailId,
 * Birthday, TimeTag and ValidFlag are never read from the row and keep their defaults.
 */
using System;
using prilalix.Common;
using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// 用户详细资料类，用于临时展示、查看好友信息
    /// </summary>
    public class UserInfo : NotificationObject
    {
        public static UserInfo Create(string id)
        {
            Property property = UsersProvider.GetUserInfo(id);
            // The id passed in is forwarded as uid, so it is used even if the row carries a
            // different UserId.
            return Create(property, id);
        }

        public static UserInfo Create(Property property, string uid = null)
        {
            string id = uid;
            // A null, empty or whitespace uid falls back to the UserId topic of the row.
            if (String.IsNullOrWhiteSpace(uid))
            {
                id = property.get_string((uint)UserProfileTopic.UserId);
            }
            // Gender is a plain cast, so a number with no matching member is kept as an undefined
            // Gender value. Bits widens a signed 32-bit value, so -1 stays -1. The star rating and
            // BkImage fields use UserStatusTopic keys on the same row.
            UserInfo ui = new UserInfo
            {
                Uid = id,
                Yid = property.get_string((uint)UserProfileTopic.YxId),
                EcpId = property.get_string((uint)UserProfileTopic.EcpId),
                Mobile = property.get_string((uint)UserProfileTopic.Mobile),
                Nick = UsersProvider.GetUserNickname(id),
                Signature = property.get_string((uint)UserProfileTopic.Signature),
                Icon = property.get_string((uint)UserProfileTopic.Portrait),
                Gender = (Gender)property.get_uint32((uint)UserProfileTopic.Gender),
                City = property.get_string((uint)UserProfileTopic.City),
                SocialAddr = property.get_string((uint)UserProfileTopic.SocialAddr),
                Bits = property.get_int32((uint)UserProfileTopic.Bits),
                Config = property.get_string((uint)UserProfileTopic.CloudConfig),
                Email = property.get_string((uint)UserProfileTopic.Structure),
                StarRatingLevel = property.get_int32((uint)UserStatusTopic.StarRatingLevel),
                StarRatingScore = property.get_int32((uint)UserStatusTopic.StarRatingScore),
                BkImage = property.get_string((uint)UserStatusTopic.BkImage)
            };

            return ui;
        }

        /// <summary>
        /// Uid and TimeTag are plain auto-properties, so changing them raises no notification.
        /// </summary>
        public string Uid { get; set; }   
     
        /// <summary>
        /// Yid, EcpId, Signature, City and SocialAddr start as empty strings, while the other text
        /// fields start as null.
        /// </summary>
        private string yid_ = "";
        /// <summary>
        /// 当前用户的时音ID号
        /// </summary>
        public string Yid
        {
            get
            {
                return yid_;
            }
            set
            {
                yid_ = value;
                RaisePropertyChanged(() => Yid);
            }
        }

        private string ecpid_ = "";
        /// <summary>
        /// 当前用户的教育号
        /// </summary>
        public string EcpId
        {
            get
            {
                return ecpid_;
            }
            set
            {
                ecpid_ = value;
                RaisePropertyChanged(() => EcpId);
            }
        }

        private string mailid_ = null;
        /// <summary>
        /// 好友的邮件ID
        /// </summary>
        public string MailId
        {
            get
            {
                return mailid_;
            }
            set
            {
                mailid_ = value;
                RaisePropertyChanged(() => MailId);
            }
        }

        private string mobile_ = null;
        /// <summary>
        /// 好友的手机号码
        /// </summary>
        public string Mobile
        {
            get
            {
                return mobile_;
            }
            set
            {
                mobile_ = value;
                RaisePropertyChanged(() => Mobile);
            }
        }

        private string nick_ = null;
        /// <summary>
        /// 用户昵称
        /// </summary>
        public string Nick
        {
            get
            {
                return nick_;
            }
            set
            {
                nick_ = value;
                RaisePropertyChanged(() => Nick);
            }
        }

        private string signature_ = "";
        /// <summary>
        /// 好友的个性签名
        /// </summary>
        public string Signature
        {
            get
            {
                return signature_;
            }
            set
            {
                signature_ = value;
                RaisePropertyChanged(() => Signature);
            }
        }

        private string icon_ = null;
        /// <summary>
        /// 头像
        /// </summary>
        public string Icon
        {
            get
            {
                return icon_;
            }
            set
            {
                icon_ = value;
                RaisePropertyChanged(() => Icon);
            }
        }

        /// <summary>
        /// The Unknow default remains only in instances not built by Create, since Create always
        /// assigns Gender.
        /// </summary>
        private Gender gender_ = Gender.Unknow;
        /// <summary>
        /// 用户性别
        /// </summary>
        public Gender Gender
        {
            get
            {
                return gender_;
            }
            set
            {
                gender_ = value;
                RaisePropertyChanged(() => Gender);
            }
        }

        /// <summary>
        /// The default is the clock time at construction rather than an empty date, and Create
        /// never sets it.
        /// </summary>
        private DateTime birthday_ = DateTime.Now;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime Birthday
        {
            get
            {
                return birthday_;
            }
            set
            {
                birthday_ = value;
                RaisePropertyChanged(() => Birthday);
            }
        }

        private string city_ = "";
        /// <summary>
        /// 城市
        /// </summary>
        public string City
        {
            get
            {
                return city_;
            }
            set
            {
                city_ = value;
                RaisePropertyChanged(() => City);
            }
        }

        private string socialaddr_ = "";
        public string SocialAddr
        {
            get
            {
                return socialaddr_;
            }
            set
            {
                socialaddr_ = value;
                RaisePropertyChanged(() => SocialAddr);
            }
        }

        private long bits_ = 0;
        /// <summary>
        /// 备选值
        /// </summary>
        public long Bits
        {
            get
            {
                return bits_;
            }
            set
            {
                bits_ = value;
                RaisePropertyChanged(() => Bits);
            }
        }

        /// <summary>
        /// 当前项数据入库时间
        /// </summary>
        public DateTime TimeTag
        {
            get;
            set;
        }

        /// <summary>
        /// Create never sets this flag, so instances it builds report false.
        /// </summary>
        private bool validflag_ = false;
        /// <summary>
        /// 是否为有效用户
        /// </summary>
        public bool ValidFlag
        {
            get
            {
                return validflag_;
            }
            set
            {
                validflag_ = value;
                RaisePropertyChanged(() => ValidFlag);
            }
        }

        private string config_ = null;
        /// <summary>
        /// 云配置
        /// </summary>
        public string Config
        {
            get
            {
                return config_;
            }
            set
            {
                config_ = value;
                RaisePropertyChanged(() => Config);
            }
        }
        /// <summary>
        /// Create fills this from the Structure topic of the row.
        /// </summary>
        private string email_ = null;
        public string Email
        {
            get
            {
                return email_;
            }
            set
            {
                email_ = value;
                RaisePropertyChanged(() => Email);
            }
        }

        private string bkimage_ = null;
        public string BkImage
        {
            get
            {
                return bkimage_;
            }
            set
            {
                bkimage_ = value;
                RaisePropertyChanged(() => BkImage);
            }
        }

        private int star_rating_level_ = 0;
        public int StarRatingLevel
        {
            get
            {
                return star_rating_level_;
            }
            set
            {
                // Equal values are dropped here, so rereading the same row raises no notification
                // for the level or score.
                if (star_rating_level_ != value)
                {
                    star_rating_level_ = value;
                    RaisePropertyChanged(() => StarRatingLevel);
                }
            }
        }

        private int star_rating_score_ = 0;

        /// <summary>
        /// 服务端用户星钻分数
        /// </summary>
        public int StarRatingScore
        {
            get
            {
                return star_rating_score_;
            }
            set
            {
                if (star_rating_score_ != value)
                {
                    star_rating_score_ = value;
                    RaisePropertyChanged(() => StarRatingScore);
                }
            }
        }
    }
}
