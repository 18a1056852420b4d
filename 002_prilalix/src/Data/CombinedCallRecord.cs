/*
 * Groups several call records into one list entry and keeps CallRecord pointing at the first item
 * of Records, which the UI shows for the whole group. Assigning Records or changing its contents
 * recomputes that pointer.
 */
using System.Collections.ObjectModel;
using prilalix.Common;

namespace prilalix.Data
{
    public class CombinedCallRecord : NotificationObject
    {
        private BaseCallRecord call_record_;

        /// <summary>
        /// 当前合并的通话记录中使用该记录作为UI展现
        /// </summary>
        public BaseCallRecord CallRecord
        {
            get { return call_record_; }
            set
            {
                if (call_record_ == value) return;
                call_record_ = value;
                RaisePropertyChanged("CallRecord");
            }
        }

        private ObservableCollection<BaseCallRecord> records_;

        /// <summary>
        /// 当前合并的通话记录，默认最新记录位于index==0
        /// </summary>
        public ObservableCollection<BaseCallRecord> Records
        {
            get{ return records_; }
            set
            {
                if (records_ == value) return;

                // The handler moves from the old collection to the new one; without unhooking,
                // edits to a discarded collection would still overwrite CallRecord.
                if (records_ != null)
                {
                    records_.CollectionChanged -= records_CollectionChanged;
                }

                records_ = value;
                if (records_ != null)
                {
                    records_.CollectionChanged += records_CollectionChanged;
                }
                SetCallRecord();

                RaisePropertyChanged("Records");
            }
        }

        void records_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetCallRecord();
        }

        /// <summary>
        /// 需要精确呈现一条通话记录用于在UI页面使用
        /// </summary>
        private void SetCallRecord()
        {
            // Inserting a record at index 0 makes it CallRecord, and removing the last record
            // leaves null. CallRecord's own setter skips unchanged values.
            CallRecord = records_ == null || records_.Count == 0 ? null : records_[0];
        }
    }
}
