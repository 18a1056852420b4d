/*
 * Models an account from a recommendation or search list that the user can follow. Following first
 * writes its detail info into the DN_PINFO data item and then asks the provider to add the follow.
 * ConvertToPublicAccountObj turns it into a PublicAccount and derives the auth type from the V
 * icon address.
 */
using Json;
using nbiz.provider;

namespace prilalix.Data
{
    public class RecommendAccount : PublicAccountBase
    {
        /// <summary>
        /// 公众号V标
        /// </summary>
        public string VIcon { get; set; }

        private bool _prasingRequest;
        // 是否正在处理关注此公众账号的请求.
        public bool PrasingRequest
        {
            get { return _prasingRequest; }
            set
            {
                SetProperty(ref _prasingRequest, value, "PrasingRequest");
            }
        }

        public RecommendAccount()
        {
            BaseInfo = new PublicAccountBasicInfo();
            DetailInfo = new RecommendPublicAccountDetailedInfo();
        }

        public override void SubscribeAccount()
        {
            // 因为关注公众账号的处理流程是由核心服务进程处理的.
            // 所以这一步还得再将帐户详细信息保存至数据库.
            SaveAccountInfo();
            PublicAccountProvider.InvokeAddFollow(Pid, 0);
        }

        /// <summary>
        /// Reads the stored record for this pid, overwrites the fields this object has, and writes
        /// it back. Empty values are skipped by SetPInfoTag, so they keep what was stored. The
        /// single VIcon fills both authority icon sizes.
        /// </summary>
        private void SaveAccountInfo()
        {
            Property prop = new Property();
            PrilalixCoreProvider.GetDataItem(Constant.DN_PINFO, Pid, prop);
            SetPInfoTag(prop, PaUinfoTag.DATA_PID, Pid);
            SetPInfoTag(prop, PaUinfoTag.DATA_YID, DetailInfo.YID);
            SetPInfoTag(prop, PaUinfoTag.DATA_ICON, DetailInfo.Icon);
            SetPInfoTag(prop, PaUinfoTag.DATA_NAME, DetailInfo.Name);
            SetPInfoTag(prop, PaUinfoTag.DATA_SIGNTURE, DetailInfo.Signature);
            SetPInfoTag(prop, PaUinfoTag.DATA_AUTHOREITY_NAME, DetailInfo.IdentifyName);
            SetPInfoTag(prop, PaUinfoTag.DATA_AUTHORITY_ICON30, VIcon);
            SetPInfoTag(prop, PaUinfoTag.DATA_AUTHORITY_ICON70, VIcon);
            PrilalixCoreProvider.SetDataItem(Constant.DN_PINFO, Pid, prop);
        }

        private void SetPInfoTag(nbiz.provider.Property prop, nbiz.provider.PaUinfoTag tag, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                prop.put_string((uint)tag, value);
            }
        }

        /// <summary>
        /// Copies the displayed detail fields into a new PublicAccount for the same pid. Its base
        /// info keeps the PublicAccount defaults, so follow status is not carried over.
        /// </summary>
        public PublicAccount ConvertToPublicAccountObj()
        {
            PublicAccount account = new PublicAccount(Pid);
            account.DetailInfo.Icon = DetailInfo.Icon;
            account.DetailInfo.Name = DetailInfo.Name;
            account.DetailInfo.PAccountStatus = this.DetailInfo.PAccountStatus;
            account.DetailInfo.Signature = this.DetailInfo.Signature;
            account.DetailInfo.AuthorityDesc = this.DetailInfo.AuthorityDesc;
            account.DetailInfo.IdentifyIcon30 = this.DetailInfo.IdentifyIcon30;
            account.DetailInfo.AuthInfo = this.DetailInfo.AuthInfo;
            // A V icon equal to the yellow address marks the account official, and the green one
            // marks it enterprise. Any other or empty value leaves AuthTypeTagValue unset.
            if (!string.IsNullOrEmpty(VIcon))
            {
                if (VIcon == PublicAccountAuthIconUrls.YellowIconUrl)
                {
                    account.DetailInfo.AuthTypeTagValue =
                        ((uint)PublicAccountAuthType.OFFICIAL);
                }
                else if (VIcon == PublicAccountAuthIconUrls.GreenIconUrl)
                {
                    account.DetailInfo.AuthTypeTagValue =
                        ((uint)PublicAccountAuthType.ENTERPRISE);
                }
            }

            return account;
        }
    }
}
