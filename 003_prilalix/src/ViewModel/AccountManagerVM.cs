/*
 * Supplies the account page with the user and setting data sets and sends the user to the
 * ID-setting page when their ID is blank. It also converts bound values into display strings. The
 * constructor reads both data sets from services through DataCenter once, so the view model keeps
 * the objects the services held at that moment. SwitchBitConverter picks its behaviour from the
 * binding's string parameter and only converts one way.
 */
using System;
using Windows.ApplicationModel.Core;
using prilalix.Common;
using prilalix.Data;
using prilalix.Service;
using Windows.UI.Xaml.Data;
using prilalix.View;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public class AccountManagerVM
    {
        public UsersDataSet DataSet
        {
            get;
            private set;
        }

        public SettingDataSet ConfigDataSet
        {
            get;
            private set;
        }

        public AccountManagerVM()
        {
            var userService = DataCenter.GetService<UserService>();
            this.DataSet = userService.DataSet;
            
            var settingService = DataCenter.GetService<Service.SettingService>();
            ConfigDataSet = settingService.DataSet;
        }

        public void SetPrilalixID()
        {
            // Navigation happens only when Yid is null, empty or whitespace. Any other value
            // leaves the current page in place.
            if (string.IsNullOrWhiteSpace(DataSet.Self.UserInfo.Yid))
            {
                var frame = Window.Current.Content as Frame;
                frame.Navigate(typeof(SetYxinID));
            }
        }
    }

    public class SwitchBitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Only the parameters "YID" and "AccountProtection" are handled. Any other string, or
            // a parameter that is not a string, falls through to the final null.
            var type = parameter as String;
            if (type == "YID")    //用于YID处
            {
                var strValue = value as String;
                if(string.IsNullOrWhiteSpace(strValue))
                {
                    return AppResources.Current["NoSetting"];
                }
                else
                {
                   return strValue; 
                }
            }
            else if (type == "AccountProtection") //用于账户保护
            {
                var boolValue = false;
                // The value is parsed from its ToString text, so "True" or "true" gives Open. Text
                // that does not parse leaves boolValue false and gives Closed. Value must not be
                // null here.
                bool.TryParse(value.ToString(), out boolValue);
                if (boolValue)
                {
                    return AppResources.Current["Open"]; //打开
                }
                else
                {
                    return AppResources.Current["Closed"]; //关闭       
                }
            }
            return null;
        }


        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Conversion is one-way only, so bindings using this converter cannot write back.
            throw new NotSupportedException();
        }
    }

}
