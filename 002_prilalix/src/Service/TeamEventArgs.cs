/*
 * Event argument types that carry the outcome of team operations to handlers, mostly an error code
 * and a team id. Several derive from one another, so a handler typed for a base class also
 * receives the subclass.
 */
using System;
using System.Collections.Generic;
using nbiz.provider;

namespace prilalix.Service
{
    /// <summary>
    /// Only this class carries a TeamCommand with its sender, uid list and two tip strings.
    /// </summary>
    public class TeamCommadEventArgs : EventArgs
    {
        public TeamCommadEventArgs(TeamCommand command, string sender, string tid, uint timetag, IList<string> uids, string team_tip, string team_tip2)
        {
            TeamCommand = command;
            Sender = sender;
            Tid = tid;
            TimTag = timetag;
            Uids = uids;
            TeamTip = team_tip;
            TeamTip2 = team_tip2;
        }

        public TeamCommand TeamCommand { get; private set; }
        public string Sender { get; private set; }
        public string Tid { get; private set; }
        public uint TimTag { get; private set; }
        public IList<string> Uids { get; private set; }
        public string TeamTip { get; private set; }
        public string TeamTip2 { get; private set; }
    }

    /// <summary>
    /// Base for results that need only an error code and team id.
    /// </summary>
    public class TeamCommonEventArgs : EventArgs
    {
        public TeamCommonEventArgs(uint error, string tid)
        {
            Error = error;
            Tid = tid;
        }

        public uint Error { get; private set; }

        public string Tid { get; private set; }
    }

    /// <summary>
    /// Uids and NeedConfirm are public writable fields, not get-only properties like the base
    /// class's.
    /// </summary>
    public class CreateTeamEventArgs : TeamCommonEventArgs
    {
        public IList<string> Uids;
        public bool NeedConfirm;

        public CreateTeamEventArgs(uint error, string tid, IList<string> uids, bool needConfirm)
            : base(error, tid)
        {
            Uids = uids;
            NeedConfirm = needConfirm;
        }
    }

    /// <summary>
    /// Not derived from TeamCommonEventArgs, so it declares its own Error and Tid.
    /// </summary>
    public class TeamInviteUserEventArgs : EventArgs
    {
        public TeamInviteUserEventArgs(uint error, string tid, IList<string> uids)
        {
            Error = error;
            Tid = tid;
            Uids = uids;
        }

        public uint Error { get; private set; }
        public string Tid { get; private set; }
        public IList<string> Uids { get; private set; }

    }

    /// <summary>
    /// The constructor takes isAdmin before uids, while the base takes uids last.
    /// </summary>
    public class TeamAdminChangedEventArgs : TeamInviteUserEventArgs
    {
        public TeamAdminChangedEventArgs(uint error, string tid, bool isAdmin, IList<string> uids) : 
            base(error, tid, uids)
        {
            IsAdmin = isAdmin;
        }

        public bool IsAdmin { get; private set; }
    }

    /// <summary>
    /// The constructor takes tid before error, the reverse of the base constructor's order.
    /// </summary>
    public class TeamMutedEventArgs : TeamCommonEventArgs
    {
        public TeamMutedEventArgs(string tid, uint error, bool mute)
            : base(error, tid)
        {
            IsMute = mute;
        }
        /// <summary>
        /// Unlike most properties here, the setter is public, so handlers can change it.
        /// </summary>
        public  bool IsMute { get; set; }
    }

    /// <summary>
    /// Takes tid, target id, seconds and error in that order; TargetID and MuteSeconds have public
    /// setters.
    /// </summary>
    public class SetMemberMutedEventArgs : TeamCommonEventArgs
    {
        public SetMemberMutedEventArgs(string tid, string targetID, uint seconds, uint error) : base(error, tid)
        {
            TargetID = targetID;
            MuteSeconds = seconds;
        }

        public string TargetID { get; set; }
        public uint MuteSeconds { get; set; }

    }
}
