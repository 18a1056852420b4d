/*
 * Saves a snapshot of the login state into a settings store under one key group and reads it back.
 * SaveCurrentAppState gathers the login flag, the user name and id, and whether the main page was
 * visited. It writes each one through SetStateValue, using the enum member's name as the key.
 * GetCurrentUserStateInfo reads the same keys back, falling back to defaults for any that are
 * missing, and leaves Password unset.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Common;

namespace prilalix.Data
{
    [DataContract]
    public class UserStateInfo
    {
        [DataMember]
        public bool IsLogin { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string Uid { get; set; }
        [DataMember]
        public bool VisitedHomePage { get; set; }
    }

    public class ApplicationUserState
    {
        public static bool IsStartFromTile { get; set; }

        public static void SaveCurrentAppState()
        {
            bool isLogin = PrilalixCoreProvider.IsLogin();
            LoginData loginData = LoginProvider.GetCurrentLoginData();
            string user_name = loginData.user_name_;
            string user_id = loginData.user_id_;

            SetStateValue(AppStateType.IsLogin, isLogin);
            SetStateValue(AppStateType.Uid, user_id);
            SetStateValue(AppStateType.UserName, user_name);
            // The page type is looked up from its full name string, so the check depends on that
            // name matching the class.
            bool isHome = NavigationUtil.VisitedSpecifiedPage(TypeExtensions.GetType("prilalix.MainPage"));
            SetStateValue(AppStateType.VisitedHome, isHome);
        }

        public static UserStateInfo GetCurrentUserStateInfo()
        {
            UserStateInfo stateInfo = new UserStateInfo()
            {
                IsLogin = GetStateValue<bool>(AppStateType.IsLogin),              
                UserName = GetStateValue<string>(AppStateType.UserName),
                Uid = GetStateValue<string>(AppStateType.Uid),
                VisitedHomePage = GetStateValue<bool>(AppStateType.VisitedHome),
            };

            return stateInfo;
        }

        private static readonly string AppSettingDataKey = "ApplicationSetting";

        /// <summary>
        /// A new settings wrapper is created per call, always under the same ApplicationSetting
        /// group.
        /// </summary>
        public static void SetStateValue(AppStateType type,object value)
        {
            UserIsolatedStorageSettings setting = new UserIsolatedStorageSettings(AppSettingDataKey);
            setting.SetValue(type.ToString(), value);
        }

        public static T GetStateValue<T>(AppStateType type)
        {            
            UserIsolatedStorageSettings setting = new UserIsolatedStorageSettings(AppSettingDataKey);
            var ret = type.ToString();
            if (setting.ExistKey(ret))
            {
                // A direct cast, so a stored value of another type throws InvalidCastException. A
                // missing key returns default(T), for example false for IsLogin and null for
                // UserName.
                return (T)setting.GetValue(ret);
            }
            return default(T);
        }
        /// <summary>
        /// Both this and DecryptData return a shallow memberwise copy of the instance and change no
        /// values.
        /// </summary>
        public ApplicationUserState EncryptData()
        {
            ApplicationUserState newobj = (ApplicationUserState)this.MemberwiseClone();
            return newobj;
        }
        public ApplicationUserState DecryptData()
        {
            ApplicationUserState newobj = (ApplicationUserState)this.MemberwiseClone();
            return newobj;
        }
    }
}
