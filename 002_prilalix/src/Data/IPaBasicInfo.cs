using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// this interface stands for the basic PA info
    /// </summary>
    public interface IPaBasicInfo
    {
        /// <summary>
        /// Follow state of the user toward this public account; the shown interface keeps it
        /// writable so it can be refreshed.
        /// </summary>
        PublicFollowStatusTag FollowStatus { get; set; }

        uint ConfigBits { get; set; }

        uint TimeTag { get; set; }

        string Uid { get; set; }

        string Pid { get; set; }


        /// <summary>
        /// Read-only here; the value is derived by the implementing type rather than set through
        /// this interface.
        /// </summary>
        bool MsgRemind { get; }

        // The flag that stands for whether client can keep up communication with PA
        bool ReceieveingMessage { get; }

        // The flag that stands for whether PA need to be supplied with client location
        bool NeedProvideLocation { get; }

        /// <summary>
        /// Read-only like the location flag: whether the account needs to be given the user's
        /// friend relationship.
        /// </summary>
        bool NeedProvideFriend { get; }
    }
}
