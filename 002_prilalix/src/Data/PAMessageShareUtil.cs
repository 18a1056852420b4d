/*
 * Builds a share payload from a public-account sub-message. Only single image-text messages,
 * including subclasses, produce a UrlShareContent. Its Source is set to the sending account's name
 * from PublicAccountService, or to a localized fallback label when the account is not found.
 */
using System;
using System.Reflection;
using prilalix.Service;

namespace prilalix.Data
{
    public class PAMessageShareUtil
    {
        private static string GetPublicAccountName(string pid)
        {
            PublicAccountService pa = DataCenter.GetService<PublicAccountService>();
            PublicAccount account = pa.FindPAccount(pid);
            if (account == null)
            {
                // Unknown accounts use the localized "PrilalixShare" label as the source.
                return prilalix.Resources.AppResources.Current["PrilalixShare"];
            }
            // A found account is expected to have DetailInfo set; it is dereferenced without a
            // check.
            return account.DetailInfo.Name;
        }
        /// <summary>
        /// 转换订阅消息体为sharecontent，当前仅处理图文消息，点击跳转到第三方链接的场合
        /// </summary>
        /// <param name="paMsg"></param>
        /// <returns></returns>
        public static UrlShareContent ConvertPAMsgAsShareContent(PASubMessageBase paMsg)
        {
            Type messageType = paMsg.GetType();
            if (paMsg is PASingleImageTextMsg || messageType.GetTypeInfo().IsSubclassOf(typeof(PASingleImageTextMsg)))
            {
                PASingleImageTextMsg imageTextMsg = paMsg as PASingleImageTextMsg;
                UrlShareContent shareContent = imageTextMsg.CreateUrlShareContent();
                shareContent.Source = GetPublicAccountName(paMsg.Pid); ;
                return shareContent;
            }

            // Every other message kind yields null, so callers must treat null as not shareable.
            return null;
        }
    }
}
