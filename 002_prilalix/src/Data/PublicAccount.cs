/*
 * Models a followed public account and fills it from the provider in steps: base info (follow
 * status, config bits, time tag), then detail info parsed from a property bag, then the account's
 * teams. Name and TeamsCollection raise change notifications for bound views. Teams come from the
 * provider's cached list when it has entries. When the list is empty, a fetch is requested and
 * HasTeams is cleared; it stays false until UpdatePATeamsInfo is called, which sets it true.
 */
using System.Collections.Generic;
using nbiz.provider;
using prilalix.Common;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class PublicAccount : PublicAccountBase
    {
        private PublicAccountTeamsCollection _teamsCollection;
        private string _name;
        /// <summary>
        /// 新消息提醒开关
        /// </summary>
        public bool NewMsgNotify
        {
            get;
            set;
        }
        /// <summary>
        /// 公众账号名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public PublicAccountTeamsCollection TeamsCollection
        {
            get { return _teamsCollection; }
            set
            {
                _teamsCollection = value;
                RaisePropertyChanged(() => TeamsCollection);
            }
        }

        public PublicAccount()
        {
            BaseInfo = new SubscribedAccountBasicInfo();
            DetailInfo = new SubscribedAccountDetailedInfo();
            NewMsgNotify = true;
        }

        public PublicAccount(string pid)
            : this()
        {
            Pid = pid;
        }

        /// <summary>
        /// Copies each base field from the provider only when it differs, so an unchanged value is
        /// never reassigned.
        /// </summary>
        public void CreateBaseInfo()
        {
            PABaseInfo binfo = PublicAccountProvider.GetAccountBaseInfo(Pid);
            if (BaseInfo.FollowStatus != binfo.follow_status_)
            {
                BaseInfo.FollowStatus = binfo.follow_status_;
            }

            if (BaseInfo.ConfigBits != binfo.config_bits_)
            {
                BaseInfo.ConfigBits = binfo.config_bits_;
            }

            if (BaseInfo.TimeTag != binfo.timetag_)
            {
                BaseInfo.TimeTag = binfo.timetag_;
            }
        }

        /// <summary>
        /// Relies on BaseInfo still being the SubscribedAccountBasicInfo the constructor set.
        /// Afterwards Pid is replaced with the one parsed from the property bag.
        /// </summary>
        public void CreateBaseInfo(Property prop)
        {
            (BaseInfo as SubscribedAccountBasicInfo).Create(prop);
            Pid = BaseInfo.Pid;
        }

        public void CreateDetailInfo()
        {
            Property prop = new Property();
            PublicAccountProvider.GetUInfo(Pid, prop);
            CreateDetailInfo(prop);
        }

        /// <summary>
        /// Name is copied from the parsed detail info. The follow check below reads BaseInfo, so
        /// base info should be loaded first for it to see the current status.
        /// </summary>
        public void CreateDetailInfo(Property p)
        {
            (DetailInfo as SubscribedAccountDetailedInfo).Create(p);
            Name = DetailInfo.Name;
            // An account already followed is always marked as followable, whatever the detail info
            // reported.
            if (BaseInfo.FollowStatus == PublicFollowStatusTag.Followed
                && !DetailInfo.CanbeFollowed)
            {
                DetailInfo.CanbeFollowed = true;
            }
        }

        public void CheckPATeamsInfo()
        {
            IDictionary<string, PATeam> pateams = PublicAccountProvider.GetPATeamList(Pid);
            if (pateams != null && pateams.Count > 0)
            {
                UpdatePATeamsInfo(pateams);
            }
            else
            {
                // fetch from server.
                PublicAccountProvider.InvokeGetPATeamList(Pid);
                // Hide pa teams collection view.
                HasTeams = false;
            }
        }

        /// <summary>
        /// Merges teams by id. With no collection yet, every team is added; otherwise matching ids
        /// are updated in place and new ids appended, and teams absent from the argument stay.
        /// Example: existing {t1, t2} and argument {t2, t3} keep t1, update t2 and add t3.
        /// </summary>
        public void UpdatePATeamsInfo(IDictionary<string, PATeam> teams)
        {
            HasTeams = true;
            if (TeamsCollection == null)
            {
                TeamsCollection = new PublicAccountTeamsCollection();
                foreach (var item in teams)
                {
                    TeamsCollection.Add(item.Value);
                }
            }
            else
            {
                // update common teams info and add new teams info.
                foreach (var item in teams)
                {
                    PublicAccountTeam team = TeamsCollection.FindById(item.Key);
                    if (team == null)
                    {
                        TeamsCollection.Add(item.Value);
                    }
                    else
                    {
                        team.Update(item.Value);
                    }
                }
            }
        }
    }
}
