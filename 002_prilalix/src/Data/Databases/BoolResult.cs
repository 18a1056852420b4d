namespace prilalix.Data.Databases
{
    /// <summary>
    /// Outcome of a database step: whether it succeeded, and the value it read, if any.
    /// </summary>
    public sealed class BoolResult
    {
        public static readonly BoolResult True = new BoolResult(true, null);
        public static readonly BoolResult False = new BoolResult(false, null);

        public BoolResult(bool result, object data)
        {
            Result = result;
            Data = data;
        }

        public bool Result { get; private set; }

        public object Data { get; private set; }

        public static BoolResult From(bool result)
        {
            return result ? True : False;
        }

        /// <summary>
        /// The value read; for bool the outcome itself when no value was read.
        /// </summary>
        public T ToValue<T>()
        {
            if (Data is T)
                return (T)Data;
            if (typeof(T) == typeof(bool))
                return (T)(object)Result;
            return default(T);
        }

        public static implicit operator bool(BoolResult r)
        {
            return r != null && r.Result;
        }
    }
}
