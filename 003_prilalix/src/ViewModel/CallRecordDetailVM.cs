/*
 * View model for the detail page of one combined call record. Navigation hands it the record, and
 * the page binds to it. Its two commands take the single call record they act on as their
 * parameter rather than reading the view model's state. One command starts a call. The other saves
 * an unsaved private number to the phone book and updates that record in place.
 */
using System;
using System.Windows.Input;
using Windows.Phone.PersonalInformation;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;


namespace prilalix.ViewModel
{
    /// <summary>
    /// 类CallRecordDetailVM
    /// 单次通话记录详情
    /// </summary>
    public class CallRecordDetailVM : BaseViewModel
    {
        private CombinedCallRecord combined_call_record_;

        public CallRecordDetailVM()
            : base(true)
        {
        }

        /// <summary>
        /// 单组通话记录
        /// </summary>
        public CombinedCallRecord CombinedCallRecord
        {
            get { return combined_call_record_; }
            set
            {
                // Assigning the same instance again returns early, so bindings get no redundant
                // change notification.
                if (combined_call_record_ == value)
                {
                    return;
                }
                combined_call_record_ = value;
                RaisePropertyChanged("CombinedCallRecord");
            }
        }


        /// <summary>
        /// 开始Yx拨打命令
        /// </summary>
        public ICommand StartYxCallCommand
        {
            get
            {
                // Each read of the property builds a fresh command. A null parameter is ignored
                // rather than passed to the call helper.
                return new DelegateCommand<BaseCallRecord>(
                        o =>
                        {
                            if (o != null)
                            {
                                PrilalixCallHelper.StartYxCall(o);
                            }
                        });
            }
        }

        /// <summary>
        /// 保存为手机旁通讯录联系人
        /// </summary>
        public ICommand AddToPhoneBookCommand
        {
            get
            {
                return new DelegateCommand<BaseCallRecord>(async (p) =>
                {
                    // Only private call records can be saved; any other record type, or null,
                    // makes the command do nothing.
                    PrivateCallRecord record = p as PrivateCallRecord;
                    if(record == null)
                    {
                        return;
                    }

                    //添加到手机旁通讯录
                    try
                    {
                        // The contact is saved with the number and an empty second argument. If
                        // this await throws, the lines below it never run and the record keeps its
                        // unsaved state.
                        await AddressBookHelper.SaveContact(record.CallNumber, "");
                        SlidePrompt.Toast(AppResources.Current["SaveToPhoneBookSucceed"], 2000);
                        // The record changes only after the save succeeds. Its displayed content
                        // becomes the bare number, and it is no longer flagged as unsaved.
                        record.Content = record.CallNumber;
                        record.IsUnsavedNumber = false;
                    }
                    catch (Exception ex)
                    {
                        // A failure is only logged; the user sees no toast and the record is left
                        // unchanged.
                        LogHelper.LogErr("failed to save contact to phone book:{0} ", ex.Message);
                    }
                });
            }
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // With no parameter, any record already held is kept.
            if (e.Parameter == null)
            {
                return;
            }

            // 只有通过外界传递的参数才有数据，否则不显示Container的信息
            CombinedCallRecord = e.Parameter as CombinedCallRecord;
        }
    }
}
