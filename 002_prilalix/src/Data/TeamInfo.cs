/*
 * Models teams and their members for binding. Team holds per-team flags and a name and head icon
 * that are refreshed on read when blank; TeamBoardInfo parses the team board JSON into content,
 * creator and time; TeamMember holds one member's data. The collection types look up teams and
 * members by id, and TeamInAddressBook inserts teams in name order. TeamsDataSet groups the team
 * dictionary, photo-id dictionary and address-book list as one clearable set. The factories pull
 * values from TeamProvider, UsersProvider and PhotoProvider rather than taking them as arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prilalix.Service;
using prilalix.Service.Helpers;
using nbiz.provider;
using System.Collections.ObjectModel;
using prilalix.Common;

namespace prilalix.Data
{
    public class TeamBoardInfo : NotificationObject
    {
        /// <summary>
        /// Keys looked up in the board JSON; body and timetag are required, while uid and nick are
        /// alternatives for naming the creator.
        /// </summary>
        public static readonly string Body = "body";
        public static readonly string Nick = "nick";
        public static readonly string Uid = "uid";
        public static readonly string TimeTag = "timetag";
        private string _teamBoardContent;
        private string _creator;
        private DateTime _createTime;
        private string _teamBoardtitle;

        /// <summary>
        /// Fetches the board text for tid from TeamProvider and parses it the same way as
        /// GetTeamBoardInfoEx; an empty or null board leaves all properties unchanged.
        /// </summary>
        public void GetTeamBoardInfo(string tid)
        {
        string boardText = TeamProvider.GetTeamBoard(tid);
        if (string.IsNullOrEmpty(boardText))
        {
                return;
        }
        try
        {
                // Unparsable JSON, a missing body or timetag key, or a timestamp outside the uint
                // range throws into the catch below, which only logs; properties assigned before
                // the failure keep their new values.
                IDictionary<string, object> dictionary = Json.JsonParser.FromJson(boardText);
                TeamBoardContent = dictionary[Body].ToString();
                string uid = string.Empty;
                if (dictionary.ContainsKey(Uid))
                {
                uid = dictionary[Uid].ToString();
                }
                // A non-empty uid wins, and the name is resolved through GetTeamBoardCreatorName;
                // the nick key is read only when there is no uid, and if nick is also missing the
                // lookup ends in the catch.
                if (!string.IsNullOrEmpty(uid))
                {
                Creator = GetTeamBoardCreatorName(uid, tid);
                }
                else
                {
                         Creator = dictionary[Nick].ToString();
                }

                uint timestamp = Convert.ToUInt32(dictionary[TimeTag]);
                CreateTime = prilalix.Common.Utilities.Utils.ToDateTime(timestamp);
                // The title is the creator, a space, and CreateTime in the current culture's
                // default DateTime format.
                TeamBoardTitle = Creator + " " + CreateTime.ToString();

            }
        catch (System.Exception e)
        {
            LogHelper.LogApp("GetTeamBoardInfo error:{0}", e.Message);
        }
        }

        /// <summary>
        /// Same parsing as GetTeamBoardInfo, but it takes board text that was already fetched,
        /// which lets Team.Create pass in text read from the team Property.
        /// </summary>
        public void GetTeamBoardInfoEx(string boardText, string tid)
        {
            if (string.IsNullOrEmpty(boardText))
            {
                return;
            }
            try
            {
                IDictionary<string, object> dictionary = Json.JsonParser.FromJson(boardText);
                TeamBoardContent = dictionary[Body].ToString();
                string uid = string.Empty;
                if (dictionary.ContainsKey(Uid))
                {
                    uid = dictionary[Uid].ToString();
                }
                if (!string.IsNullOrEmpty(uid))
                {
                    Creator = GetTeamBoardCreatorName(uid, tid);
                }
                else
                {
                    Creator = dictionary[Nick].ToString();
                }

                uint timestamp = Convert.ToUInt32(dictionary[TimeTag]);
                CreateTime = prilalix.Common.Utilities.Utils.ToDateTime(timestamp);
                TeamBoardTitle = Creator + " " + CreateTime.ToString();

            }
            catch (System.Exception e)
            {
                LogHelper.LogApp("GetTeamBoardInfoEx error:{0}", e.Message);
            }
        }
        //如果有好友备注，就显示备注，否则就显示昵称
        public static string GetTeamBoardCreatorName(string uid, string tid)
        {
            // Resolution order is the friend alias, then the member's card name in this team, then
            // the user's nickname. Each step runs only if the previous result is null or empty,
            // and the last result is returned even if it is empty.
            string name = UsersProvider.GetUserAlias(uid);
            if (string.IsNullOrEmpty(name))
            {
                name = TeamProvider.GetTeamCardName(tid, uid);
            }
            if (string.IsNullOrEmpty(name))
            {
                name = UsersProvider.GetUserNickname(uid);
            }
            return name;

        }

        public string TeamBoardTitle
        {
            get { return _teamBoardtitle; }
            set
            {
                // The board properties notify only on real changes, so re-parsing an identical
                // board raises no events.
                if (_teamBoardtitle != value)
                {
                    _teamBoardtitle = value;
                    RaisePropertyChanged(() => TeamBoardTitle);
                }
            }
        }

        public string TeamBoardContent
        {
            get { return _teamBoardContent; }
            set
            {
                if (_teamBoardContent != value)
                {
                    _teamBoardContent = value;
                    RaisePropertyChanged(() => TeamBoardContent);
                }
            }
        }
        public string Creator
        {
            get { return _creator; }
            set
            {
                if (_creator != value)
                {
                    _creator = value;
                    RaisePropertyChanged(() => Creator);
                }
            }
        }
        public DateTime CreateTime
        {
            get { return _createTime; }
            set
            {
                if (_createTime != value)
                {
                    _createTime = value;
                    RaisePropertyChanged(() => CreateTime);
                }
            }
        }
    }
    public class Team : NotificationObject
    {
        public TeamBoardInfo TeamBoardInfomation { get; private set; }

        /// <summary>
        /// Builds a team with only Tid and an empty board object, then hands it to
        /// TeamHelper.ReloadTeam to fill the rest.
        /// </summary>
        public static Team Create(string id)
        {
            var t = new Team();
            t.Tid = id;
            t.TeamBoardInfomation = new TeamBoardInfo();
            TeamHelper.ReloadTeam(t);
            return t;
        }

        /// <summary>
        /// Reads the id from field 1, the name from field 2 and the board text from field 12 of the
        /// Property. In bits, value 2 marks the team as in the address book and value 1 turns
        /// new-message notification off. For example, bits 3 gives a team in the book with
        /// notification off, and bits 0 gives one outside the book with notification on.
        /// </summary>
        public static Team Create(Property p, bool is_myteam, ulong bits)
        {
            string tid = p.get_string(1u);
            var t = new Team();
            t.Tid = tid;
            t.Name = p.get_string(2u);
            t.IsMyTeam = is_myteam;
            t.IsInAddressBook = (bits & 2) != 0;
            t.NewMsgNotify = (bits & 1) == 0;
            t.Icon = PhotoProvider.GetTeamPhoto(tid, false, true);
            t.TeamBoardInfomation = new TeamBoardInfo();
            t.TypeOfTeam = TeamProvider.GetTeamType(tid);
            t.TeamMuted = TeamProvider.IsTeamMuted(tid);
            // The board object must be created above before this call, because GetTeamBoardInfoEx
            // fills that instance; a failed parse only logs, and the team is still returned.
            t.TeamBoardInfomation.GetTeamBoardInfoEx(p.get_string(12u), tid);
            return t;
        }

        string name_;
        public string Tid { get; set; }

        public string Name
        {
            get
            {
                // A null, empty or whitespace name triggers TeamNameHelper.RefreshTeamName on
                // every read until a non-blank name is stored; the getter then returns name_ as it
                // stands, which may still be blank.
                if (string.IsNullOrWhiteSpace(name_))
                {
                    TeamNameHelper.RefreshTeamName(this);
                }
                return name_;
            }
            set
            {
                if (name_ == value)
                    return;
                name_ = value;
                RaisePropertyChanged(() => Name);
            }
        }
        public string Creator { get; set; }
        public bool IsMyTeam { get; set; }
        public DateTime CreateTime { get; set; }
        int level_;
        public int Level
        {
            get { return level_; }
            set
            {
                if (level_ == value)
                    return;
                level_ = value;
                RaisePropertyChanged(() => Level);
            }
        }
        public DateTime TimeTag { get; set; }

        bool validflag_;
        public bool ValidFlag
        {
            get { return validflag_; }
            set
            {
                if (validflag_ == value)
                    return;
                validflag_ = value;
                RaisePropertyChanged(() => ValidFlag);
            }
        }

        string head_icon_;
        public string HeadIcon
        {
            get
            {
                if (string.IsNullOrWhiteSpace(head_icon_))
                {
                    // Same pattern as Name, refreshed through TeamIconHelper.RefreshIcons while
                    // the icon is blank.
                    TeamIconHelper.RefreshIcons(this);
                }
                return head_icon_;
            }
            set
            {
                if (head_icon_ == value)
                    return;
                head_icon_ = value;
                RaisePropertyChanged(() => HeadIcon);
            }
        }

        public List<string> IconUsers { get; set; }
        public List<string> NameUsers { get; set; }

        bool membervalid_;
        public bool MemberValid
        {
            get
            {
                return membervalid_;
            }
            set
            {
                if (membervalid_ == value)
                    return;
                membervalid_ = value;
                RaisePropertyChanged(() => MemberValid);
            }
        }

        public bool IsInAddressBook { get; set; }

        bool is_newmsg_notify_;
        public bool NewMsgNotify
        {
            get { return is_newmsg_notify_; }
            set
            {
                if (is_newmsg_notify_ == value)
                    return;
                is_newmsg_notify_ = value;
                RaisePropertyChanged(() => NewMsgNotify);
            }
        }

        string icon_;
        public string Icon
        {
            get { return icon_; }
            set
            {
                if (icon_ == value)
                    return;
                icon_ = value;
                RaisePropertyChanged(() => Icon);
            }
        }

        TeamType _typeofTeam;
        public TeamType TypeOfTeam
        {
            get { return _typeofTeam; }
            // Unlike the other properties, TypeOfTeam stores the value without raising
            // PropertyChanged.
            set
            {
                if (_typeofTeam != value)
                    _typeofTeam = value;
            }
        }

        bool _teamMuted;
        public bool TeamMuted
        {
            get { return _teamMuted; }
            set
            { SetProperty(ref _teamMuted, value); }
        }
    }

    public class TeamMemberCollection : ObservableCollection<TeamMember>
    {
        string teamID;
        /// <summary>
        /// teamID is kept from construction; members are matched only by Uid.
        /// </summary>
        public TeamMemberCollection(string tid)
        {
            teamID = tid;
        }

        public void RemoveMember(string uid)
        {
            var m = FindUserByID(uid);
            if (m != null)
            {
                base.Remove(m);
            }
        }

        /// <summary>
        /// A linear scan returns the first member whose Uid matches, or null; RemoveMember relies
        /// on that null to do nothing for unknown ids.
        /// </summary>
        public TeamMember FindUserByID(string uid)
        {
            foreach (var t in this)
            {
                if (t.Uid == uid)
                    return t;
            }
            return null;
        }
    }

    public class TeamMember : NotificationObject
    {
        /// <summary>
        /// Fills Nick from the team card name, Name from the team show name and TeamUserType from
        /// TeamProvider; other properties keep their defaults.
        /// </summary>
        public static TeamMember Create(string tid, string uid)
        {
            var service = DataCenter.GetService<UserService>();

            var t = new TeamMember();
            t.Tid = tid;
            t.Uid = uid;
            t.Nick = TeamProvider.GetTeamCardName(tid, uid);
            t.Name = TeamProvider.GetTeamShowname(tid, uid);
            t.TeamUserType = TeamProvider.GetUserType(tid,uid);

            return t;
        }
        public string Tid { get; set; }
        public string Uid { get; set; }
        public string PhoneNumber { get; set; }

        bool _muted;
        public bool Muted
        {
            get { return _muted; }
            set
            { SetProperty(ref _muted, value); }
        }

        string name_;
        public string Name
        {
            get { return name_; }
            set
            {
                if (name_ == value)
                    return;
                name_ = value;
                RaisePropertyChanged(() => Name);
            }
        }
        public string Nick { get; set; }
        public uint TeamUserType { get; set; }
        int msgmode_;
        public int MsgMode
        {
            get { return msgmode_; }
            set
            {
                if (msgmode_ == value)
                    return;
                msgmode_ = value;
                RaisePropertyChanged(() => MsgMode);
            }
        }
        int rights_;
        public int Rights
        {
            get { return rights_; }
            set
            {
                if (rights_ == value)
                    return;
                rights_ = value;
                RaisePropertyChanged(() => Rights);
            }
        }
        public string Invitor { get; set; }
        public DateTime STime { get; set; }
        public DateTime TimeTag { get; set; }

        bool validflag_;
        public bool ValidFlag
        {
            get
            {
                return validflag_;
            }
            // ValidFlag and State raise PropertyChanged on every assignment, unlike the other
            // properties that skip equal values.
            set
            {
                validflag_ = value;
                RaisePropertyChanged(() => ValidFlag);
            }
        }
        int state_;
        public int State
        {
            get
            {
                return state_;
            }
            set
            {
                state_ = value;
                RaisePropertyChanged(() => State);
            }
        }

        long bits_;
        public long Bits
        {
            get { return bits_; }
            set
            {
                if (bits_ == value)
                    return;
                bits_ = value;
                RaisePropertyChanged(() => Bits);
            }
        }

        UserInfo userinfo_;
        public UserInfo UserInfo
        {
            get { return userinfo_; }
            set
            {
                userinfo_ = value;
                RaisePropertyChanged(() => UserInfo);
            }
        }
        
    }

    public class TeamCollection : Dictionary<string, Team>
    {

    }

    public class TeamInAddressBook : ObservableCollection<Team>
    {
        public TeamInAddressBook(IEnumerable<Team> list)
            : base(list)
        {

        }

        /// <summary>
        /// Read-only lookup by Tid that returns the first match or null, found by linear scan.
        /// </summary>
        public Team this[string tid]
        {
            get
            {
                foreach (Team t in this)
                {
                    if (t.Tid == tid)
                        return t;
                }
                return null;
            }
        }

        /// <summary>
        /// Removes only the first team with the given Tid; the loop breaks right after RemoveAt
        /// because the later indices shift.
        /// </summary>
        public void Remove(string tid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Team t = this.Items[i];
                if (t.Tid == tid)
                {
                    this.RemoveAt(i);
                    break;
                }
            }
        }

        //添加team时按照team名字顺序插入
        public bool AddTeam(Team t)
        {
            // Inserts before the first team whose Name sorts equal or later under
            // culture-sensitive string.Compare, so a sorted list stays sorted. Example: [Alpha,
            // Delta] plus Beta gives [Alpha, Beta, Delta]; an equal name goes in front of the
            // existing one, and a name after all others is appended. Reading each Name may trigger
            // a name refresh.
            var dest = this.FirstOrDefault(c => string.Compare(c.Name, t.Name) >= 0);
            if (dest != null)
            {
                this.Insert(this.IndexOf(dest), t);
            }
            else
            {
                base.Add(t);
            }
            // There is no duplicate check, and the result is always true.
            return true;
        }

        public void ReamoveTeam(string tid)
        {
            // Resolves the tid through the string indexer, then removes the team by reference
            // through the base Remove(Team) overload; an unknown id does nothing.
            Team removeItem = this[tid];
            if (removeItem != null)
                this.Remove(removeItem);
        }


        public static IEnumerable<Team> GetTeams(IEnumerable<Team> teams, bool sort)
        {
            // Returns a deferred LINQ query: the IsInAddressBook filter and the optional ordering
            // by Name run each time the result is enumerated, against the teams' values at that
            // moment. OrderBy is stable, so equal names keep their input order.
            var query = sort ? teams.Where(t => t.IsInAddressBook).OrderBy(t => t.Name) : teams.Where(t => t.IsInAddressBook);
            return query;
        }
    }

    /// <summary>
    /// DataContract and DataMember mark both properties for DataContractSerializer, which
    /// serializes only members marked with DataMember.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class TeamPhotoId
    {
        [System.Runtime.Serialization.DataMember]
        public string Tid { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string PhotoId { get; set; }
    }

    public class TeamPhotoIdDictionary : Dictionary<string, TeamPhotoId>
    {
        public TeamPhotoIdDictionary()
        {

        }
        public TeamPhotoIdDictionary(System.Collections.Generic.Dictionary<string, TeamPhotoId> dict)
            : base(dict)
        {

        }

    }

    public class TeamsDataSet : NotificationObject, IClearable
    {
        public TeamCollection TeamCollection
        {
            get;
            set;
        }

        public TeamPhotoIdDictionary TeamPhotoIdDictionary
        {
            get;
            set;
        }

        TeamInAddressBook team_in_addressbook_;
        public TeamInAddressBook TeamInAddressBook
        {
            get { return team_in_addressbook_; }
            set
            {
                team_in_addressbook_ = value;
                RaisePropertyChanged(() => TeamInAddressBook);
            }
        }

        public void Clear()
        {
            // Drops the team dictionary and the address-book list, raising a change notification
            // only for the latter; TeamPhotoIdDictionary is left as it is.
            TeamCollection = null;
            TeamInAddressBook = null;
        }

    }

    /// <summary>
    /// 所有成员， 按照首字母分类
    /// </summary>
    public class TeamMemberGroup : ObservableCollection<TeamMember>, prilalix.Common.IGroupKey
    {
        public TeamMemberGroup(string key)
        {
            this.Key = key;
        }
        /// <summary>
        /// 第一个字符组成的字符串
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Copies the grouping's members in their order and takes the grouping key as Key.
        /// </summary>
        public TeamMemberGroup(System.Linq.IGrouping<string, TeamMember> grouping)
            : base(grouping)
        {
            this.Key = grouping.Key;
        }

        public void AddMember(TeamMember member)
        {
            // Uses > rather than >=, so a member whose Name equals an existing one is placed after
            // it, unlike team insertion. Example: [Ann, Cid] plus Bob gives [Ann, Bob, Cid];
            // adding another Ann then lands between the first Ann and Bob.
            var dest = this.FirstOrDefault(c => string.Compare(c.Name, member.Name) > 0);
            if (dest != null)
            {
                base.Insert(base.IndexOf(dest), member);
            }
            else
            {
                base.Add(member);
            }
        }

        public TeamMember RemoveMember(TeamMember member)
        {
            return null;
        }
    }

}
