/*
 * Holds one team linked to a public account and copies its fields from the provider's PATeam
 * record. Only Name and MembersCount raise change notifications; the other properties are plain
 * auto-properties.
 */
using prilalix.Common;
using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// 公众账号群（讨论组）。
    /// </summary>
    public class PublicAccountTeam : NotificationObject
    {
        private string _name;

        private uint _membersCount;

        // 与PA关联的群的ID
        public string TeamId
        {
            get;
            set;
        }

        // 群名称
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty(ref _name, value, "Name");
            }
        }

        // 群图标
        public string Icon
        {
            get;
            set;
        }

        // 群创建者的Pid
        public string Creator
        {
            get;
            set;
        }

        // 群成员数量
        public uint MembersCount
        {
            get
            {
                return _membersCount;
            }
            set
            {
                SetProperty(ref _membersCount, value, "MembersCount");
            }
        }

        // 群创建时间
        public string CreateTime
        {
            get;
            set;
        }

        // 时间戳
        public uint TimeTag
        {
            get;
            set;
        }

        // 模拟图标索引
        public uint ImageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Same as CreateFrom: every field, TeamId included, is overwritten from the record.
        /// ImageIndex, set by PublicAccountTeamsCollection on add, keeps its value.
        /// </summary>
        public void Update(PATeam bizTeam)
        {
            CreateFrom(bizTeam);
        }

        /// <summary>
        /// Name and MembersCount go through their notifying setters, so a bound view refreshes when
        /// a team is updated.
        /// </summary>
        public void CreateFrom(PATeam bizTeam)
        {
            TeamId = bizTeam.tid_;
            Name = bizTeam.name_;
            CreateTime = bizTeam.create_time_;
            Icon = bizTeam.icon_;
            MembersCount = bizTeam.count_;
            TimeTag = bizTeam.timetag_;
            Creator = bizTeam.creator_;
        }
    }
}
