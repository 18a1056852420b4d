/*
 * Holds a message quota and its remaining balance as bindable unsigned counts. Each setter passes
 * the property name as a string, so renaming a property means renaming that string too.
 */
using Windows.UI.Xaml.Data;
using prilalix.Common;

namespace prilalix.Data
{
    public class MsgQuota : NotificationObject
    {
        uint quota_;
        uint banlance_;

        public uint Quota
        {
            get
            {
                return quota_;
            }

            set
            {
                // Setting the same value again raises no change event, so bound views update only
                // on real changes.
                if (quota_ == value)
                {
                    return;
                }

                quota_ = value;
                RaisePropertyChanged("Quota");
            }
        }

        public uint Balance
        {
            get
            {
                return banlance_;
            }

            set
            {
                if (banlance_ == value)
                {
                    return;
                }

                banlance_ = value;
                RaisePropertyChanged("Balance");
            }
        }
    }
}
