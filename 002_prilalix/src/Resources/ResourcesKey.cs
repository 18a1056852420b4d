/*
 * Holds, as string constants, the resource keys used to look up localized text, so that callers
 * share one spelling instead of repeating literals. Each constant's value is exactly its
 * identifier. Renaming a constant is therefore harmless, but changing its value requires the
 * matching resource entry to be renamed too.
 */
namespace prilalix.Resources
{
    /// <summary>
    /// Names of the app's string resources, read through AppResources.Current[key].
    /// </summary>
    public static class ResourcesKey
    {
        /// <summary>
        /// Because these are const, their values are copied into each calling assembly at compile
        /// time, and nothing at compile time checks that a resource entry with the same name
        /// exists.
        /// </summary>
        public const string Administrator = "Administrator";
        public const string CancelTeamAdminTipFormat = "CancelTeamAdminTipFormat";
        public const string CloseTeamMuting = "CloseTeamMuting";
        public const string GroupTipIInvitedOne = "GroupTipIInvitedOne";
        public const string GroupTipJoinQrcode0 = "GroupTipJoinQrcode0";
        public const string GroupTipJoinQrcode1 = "GroupTipJoinQrcode1";
        public const string GroupTipJoinQrcode2 = "GroupTipJoinQrcode2";
        public const string GroupTipJoinTeam = "GroupTipJoinTeam";
        public const string GroupTipLeaved = "GroupTipLeaved";
        public const string GroupTipOneInvitedMe = "GroupTipOneInvitedMe";
        public const string GroupTipOneInvitedOne = "GroupTipOneInvitedOne";
        public const string GroupTipRemoved = "GroupTipRemoved";
        public const string GroupTipRename = "GroupTipRename";
        public const string GroupTipUpdateTeamMobile = "GroupTipUpdateTeamMobile";
        public const string GroupTipWarn = "GroupTipWarn";
        public const string GroupTipWelcome = "GroupTipWelcome";
        public const string GroupTipYou = "GroupTipYou";
        public const string JoinPATeamByServe = "JoinPATeamByServe";
        public const string MemberMutingCancelingNotifyFormat = "MemberMutingCancelingNotifyFormat";
        public const string MemberMutingNotifyFormat = "MemberMutingNotifyFormat";
        public const string MuteTeamMemberTipFormat = "MuteTeamMemberTipFormat";
        public const string OpenTeamMuting = "OpenTeamMuting";
        public const string RelieveTeamMemberMutingTipFormat = "RelieveTeamMemberMutingTipFormat";
        public const string SetTeamAdminTipFormat = "SetTeamAdminTipFormat";
        public const string TeamMuteNotificationTipFormat = "TeamMuteNotificationTipFormat";
    }
}
