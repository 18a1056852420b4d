// Stands in for the messaging engine's Property (the maker's native component, which can't be had).
// A typed key/value bag: callers key it by the engine's *KeyTypes/tag enums cast to uint.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace nbiz.provider
{
    public sealed class Property
    {
        private readonly Dictionary<uint, object> values_ = new Dictionary<uint, object>();

        public Property()
        {
        }

        public void put_string(uint key, string value) { values_[key] = value ?? string.Empty; }
        public void put_uint32(uint key, uint value) { values_[key] = (long)value; }
        // Callers also hand int values (e.g. a time stamp in seconds) to put_uint32.
        public void put_uint32(uint key, int value) { values_[key] = (long)unchecked((uint)value); }
        public void put_int32(uint key, int value) { values_[key] = (long)value; }
        public void put_uint16(uint key, ushort value) { values_[key] = (long)value; }
        public void put_uint64(uint key, ulong value) { values_[key] = unchecked((long)value); }
        public void put_uint8(uint key, byte value) { values_[key] = (long)value; }
        public void put(uint key, string value) { put_string(key, value); }

        public string get_string(uint key)
        {
            object v;
            if (!values_.TryGetValue(key, out v) || v == null) return string.Empty;
            var s = v as string;
            return s ?? Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public uint get_uint32(uint key) { return unchecked((uint)GetInteger(key)); }
        public int get_int32(uint key) { return unchecked((int)GetInteger(key)); }
        public ulong get_uint64(uint key) { return unchecked((ulong)GetInteger(key)); }
        public byte get_uint8(uint key) { return unchecked((byte)GetInteger(key)); }

        /// <summary>A copy of every key and value held (empty for an empty bag).</summary>
        public IDictionary<uint, object> GetInsideData()
        {
            return new Dictionary<uint, object>(values_);
        }

        // Engine-side helpers (not called by the app directly).
        internal bool Has(uint key) { return values_.ContainsKey(key); }
        internal void Remove(uint key) { values_.Remove(key); }
        internal IEnumerable<uint> Keys { get { return values_.Keys; } }
        internal object Raw(uint key) { object v; values_.TryGetValue(key, out v); return v; }
        internal void PutRaw(uint key, object value) { values_[key] = value; }

        internal Property Clone()
        {
            var p = new Property();
            foreach (var kv in values_) p.values_[kv.Key] = kv.Value;
            return p;
        }

        // Copies every key of other into this bag (later values win).
        internal void Merge(Property other)
        {
            if (other == null) return;
            foreach (var kv in other.values_) values_[kv.Key] = kv.Value;
        }

        private long GetInteger(uint key)
        {
            object v;
            if (!values_.TryGetValue(key, out v) || v == null) return 0;
            if (v is long) return (long)v;
            long l;
            var s = v as string;
            if (s != null && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            return 0;
        }
    }
}
