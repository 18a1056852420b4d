/*
 * Holds the VoIP quota kinds, numbered from 1, and the outcomes of a call connection, numbered
 * from 0.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// No member is zero, so a default-initialised field holds an unnamed value rather than a quota
    /// type.
    /// </summary>
    public enum VoipQuotaType
    {
        // 国内
        kVoipQuotaTypeInland = 1,

        // 国外
        kVoipQuotaTypeOversea = 2,

        // 会议
        kVoipQuotaTypeConf = 3,

        // Billing records of each kind, reported apart from the quota itself.
        kVoipQuotaTypeInlandBill = 4,

        /// <summary>
        /// Each bill code is its quota code plus three: inland goes from 1 to 4 and oversea from 2
        /// to 5.
        /// </summary>
        kVoipQuotaTypeOverseaBill = 5,

        kVoipQuotaTypeConfBill = 6,
    }

    public enum CallConnectState
    {
        /// <summary>
        /// This is value zero; the states run in declaration order up to kYxCallConnectStateCallOut
        /// at 6.
        /// </summary>
        kYxCallConnectStateNone,

        kYxCallConnectStateCancel,

        kYxCallConnectStateBusy,

        kYxCallConnectStateNoAnswer,

        kYxCallConnectStateNoAccept,

        kYxCallConnectStateCallIn,

        kYxCallConnectStateCallOut,
    }
}
