// Stands in for the messaging engine's YXCallRecord (the maker's native component, which can't be
// had). One call of the user's call history; PrivateCallRecordModel (carrier and conference calls)
// and FreeCallModel (free calls between users) are its kinds.
namespace nbiz.provider
{
    public abstract class YXCallRecord
    {
        private readonly YXCallRecordBase base_;

        protected YXCallRecord(YXCallRecordBase record)
        {
            base_ = record ?? new YXCallRecordBase();
        }

        public YXCallRecordBase GetRecordBase() { return base_; }

        // The party the call was with, for grouping the history.
        internal abstract string Counterpart();
    }
}
