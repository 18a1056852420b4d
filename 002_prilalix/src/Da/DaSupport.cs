/*
 * Keeps one lazily created analytics object, of type WPDA, behind a shared instance and passes
 * launch, user ID, activation, deactivation and custom-event calls straight through to it. Each
 * forwarding method checks that the object is not null first, so a call is skipped rather than
 * throwing when the module is absent.
 */
using System.Collections.Generic;

using Com.ZenvaLor.WPDA;

namespace prilalix.Da
{
    /// <summary>
    /// 数据中心服务统一端口
    /// </summary>
    public sealed class DaSupport
    {
        Com.ZenvaLor.WPDA.WPDA DaModule;

        public static readonly string DAAppKey = "YOUR_DA_APP_KEY";

        public static readonly string DAAppChannel = "Windows Phone Store";

        private static DaSupport singleton = null;

        private DaSupport()
        {
            // The analytics object is created once, here, and every forwarding method below uses
            // it.
            DaModule = new Com.ZenvaLor.WPDA.WPDA();
        }

        public static DaSupport Instance
        {
            get
            {
                // The instance is built on first access, and later reads return that same object.
                if (singleton == null)
                {
                    singleton = new DaSupport();
                }
                return singleton;
            }
        }


        public void AppLaunch(string app_key, string app_version, string app_channel)
        {
            if (DaModule != null)
            {
                DaModule.AppLaunch(app_key, app_version, app_channel);
            }
        }

        public void AppSetUserID(string user_id)
        {
            if (DaModule != null)
            {
                DaModule.AppSetUserID(user_id);
            }
        }

        public void AppActivated()
        {
            if (DaModule != null)
            {
                DaModule.AppActivated();
            }
        }

        public void AppDeactivated()
        {
            if (DaModule != null)
            {
                DaModule.AppDeactivated();
            }
        }

        /// <summary>
        /// The attribute dictionary is passed on unchanged, so a null from the EventStatistics
        /// defaults reaches the module as null.
        /// </summary>
        public void AppEvent(string event_id, Dictionary<string, string> dic_attr)
        {
            if (DaModule != null)
            {
                DaModule.AppEvent(event_id, dic_attr);
            }
        }

    }
}
