using System.Collections.Generic;

namespace prilalix.Common.Utilities
{
    /// <summary>
    ///  Provide an contract used when handling the tree operation
    /// </summary>
    public interface ILinqTree<T>
    {
        /// <summary>
        /// Children and Parent allow LINQ-style walks down and up a tree; a root's Parent is
        /// expected to be null.
        /// </summary>
        IEnumerable<T> Children();

        T Parent { get; }
    }
}
