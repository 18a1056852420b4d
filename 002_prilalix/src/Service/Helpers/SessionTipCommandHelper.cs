using System;
using Windows.ApplicationModel;

#if WINDOWS_PHONE_APP 

using System.Windows.Input;
using prilalix.Common;
using Windows.Foundation.Collections;
#endif
namespace prilalix.Service.Helpers
{
    /// <summary>
    /// 系统提示的小贴士 指令
    /// </summary>
    public static class SessionTipCommandHelper
    {
        static Action<object> SessionTipPara;

        public static ICommand SessionTipLinkCommand
        {

            get
            {
                return new DelegateCommand<object>((p)=> {
                    int type = 0;
                    if (p != null)
                        type = (int)p;
                    if (type == 1)
                    {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if (service != null)
                        {
                            service.InvokeFriendVerify(null);
                        }
                    }
                });
            }
        }


    }

}
