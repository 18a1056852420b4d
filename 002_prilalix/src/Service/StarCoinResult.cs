/*
 * Result objects for star coin calls. Each carries an error value; the redeem and check results
 * add the returned dictionary, and the redeem result also adds the product id.
 */
namespace prilalix.Service
{
    /// <summary>
    /// A star coin query result
    /// </summary>
    public class StarCoinResult
    {
        public StarCoinResult(StarCoinError error)
        {
            Error = error;
        }

        public StarCoinError Error { get; private set; }
    }

    /// <summary>
    /// Result for product redeeming
    /// </summary>
    public class RedeemProductResult : StarCoinResult
    {
        /// <summary>
        /// Leaves Pid at 0 and Result null; only the other constructor fills them.
        /// </summary>
        public RedeemProductResult(StarCoinError error)
            : base(error)
        { }

        public RedeemProductResult(StarCoinError error, long pid, System.Collections.Generic.IDictionary<string, object> dict)
            : base(error)
        {
            Pid = pid;
            Result = dict;
        }

        public System.Collections.Generic.IDictionary<string, object> Result { get; private set; }

        public long Pid { get; private set; }
    }

    /// <summary>
    /// Result for product checking
    /// </summary>
    public class CheckProductResult : StarCoinResult
    {
        /// <summary>
        /// The dictionary defaults to null, so an error-only result can be built with one argument.
        /// </summary>
        public CheckProductResult(StarCoinError error, System.Collections.Generic.IDictionary<string, object> dict = null) 
            : base(error)
        {
            Result = dict;
        }

        public System.Collections.Generic.IDictionary<string, object> Result { get; private set; }
    }
}
