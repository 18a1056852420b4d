namespace prilalix.Data
{
    /// <summary>
    /// 用户与用户之间的关系状态
    /// </summary>
    public enum UserState
    {
        /// <summary>
        /// Relationship state between two users, from friend through the add and verification
        /// steps; kUnDefined is used for UI-only handling.
        /// </summary>
        kPrilalixFriend,

        kPrilalixStranger,

        kNotPrilalixUser,

        kInvokingAddUser,

        kSendingVerification,

        kWaitingVerification,

        kRecieveVerification,

        kAcceptingVerification,

        //UI操作
        kUnDefined,
    }

    /// <summary>
    /// Settings in app list ,から、App Differents prilalix differents
    /// </summary>
    public enum AppStateType
    {
        IsLogin,

        Uid,

        UserName,

        VisitedHome,
    }

    /// <summary>
    /// Numbered from 1, so a default of 0 matches no card type.
    /// </summary>
    public enum UserCardType
    {
        AddressBook = 1,

        PrilalixUser = 2,

        PublicAccount = 3,
    }
}
