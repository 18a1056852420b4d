using nbiz.provider;

namespace prilalix.Data
{
    public interface IPaDetailedInfo
    {
        string Name { get; set; }

        string YID { get; set; }

        string Signature { get; set; }

        // The avatar URL of PA
        string Icon { get; set; }

        string AuthInfo { get; set; }

        string IdentifyIcon20 { get; set; }

        string IdentifyIcon30 { get; set; }

        string IdentifyIcon60 { get; set; }

        string IdentifyName { get; set; }

        string AuthorityDesc { get; set; }

        /// <summary>
        /// Read-only counterpart to NeedProvideLocation on the basic info; it is derived, not
        /// assigned.
        /// </summary>
        bool IsProvideLocation { get; }

        bool IsProvideFriendRelationship { get; }

        //PA dedicated properites

        // The tag, this reserved for future
        uint TagBits { get; set; }

        // The Customized Menu, it will consist of button header and follows
        string Menu { get; set; }

        // Whether there has the homepage
        bool HomePageExist { get; }

        // Whether this is a PA account whose info Card should be folded under informationpage
        bool IsAccountShouldFold { get; }

        // Whether user have subscribe this PA or not
        bool CanbeFollowed { get; set; }

        // Whether user can unfollow this PA or not
        bool CanCancelFollow { get; set; }

        /// <summary>
        /// Raw authentication type value; the known values are those of PAAuthType, 1001 and 1002,
        /// but any uint can be stored.
        /// </summary>
        uint AuthTypeTagValue { get; set; }

        /// <summary>
        /// Account status for this public account, kept separately from the follow state in
        /// IPaBasicInfo.
        /// </summary>
        PaStatus PAccountStatus { get; set; }
    }
}
