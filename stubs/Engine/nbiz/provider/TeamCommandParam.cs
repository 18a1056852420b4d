// Stands in for the messaging engine's TeamCommandParam (the maker's native component, which can't be had).
// A change of a team's membership or profile, as every member's client is told of it: what happened,
// who did it, to whom (uids) and when (seconds since 1970).
using System.Collections.Generic;

namespace nbiz.provider
{
    public class TeamCommandParam
    {
        private readonly TeamCommand command_;
        private readonly string sender_;
        private readonly string tid_;
        private readonly uint timetag_;
        private readonly IList<string> uids_;

        public TeamCommandParam(TeamCommand command, string sender, string tid, uint timetag, IList<string> uids)
        {
            command_ = command;
            sender_ = sender ?? string.Empty;
            tid_ = tid ?? string.Empty;
            timetag_ = timetag;
            uids_ = uids ?? new List<string>();
        }

        public TeamCommand GetTeamCommand() { return command_; }
        public string GetSender() { return sender_; }
        public string GetTid() { return tid_; }
        public uint GetTimTag() { return timetag_; }
        public IList<string> GetUids() { return uids_; }
    }
}
