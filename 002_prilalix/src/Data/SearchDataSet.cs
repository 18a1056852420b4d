/*
 * Carries contact search results to listeners. SearchEventArgs bundles the grouped results, the
 * filter text and a range value, and SearchDataSet raises SearchHandler with them.
 */
using System;
using System.Collections.Generic;
using prilalix.Common;

namespace prilalix.Data
{
    public sealed class SearchEventArgs : EventArgs
    {
        /// <summary>
        /// All three values are fixed at construction, since their setters are private.
        /// </summary>
        public SearchEventArgs(List<AlphaKeyGroup<Object>> result, string filter, int ranges)
        {
            this.Results = result;
            this.Filter = filter;
            this.SearchRange = ranges;
        }

        public int SearchRange
        {
            get;
            private set;
        }

        public string Filter
        {
            get;
            private set;
        }

        public List<AlphaKeyGroup<Object>> Results
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// 通讯录查询结果
    /// </summary>
    public class SearchDataSet : NotificationObject
    {
        //　用于界面搜索结果列表数据显示的源
        public event EventHandler<SearchEventArgs> SearchHandler;

        /// <summary>
        /// A null argument or a handler with no subscribers is ignored, so callers need not check
        /// either.
        /// </summary>
        public void RaiseSearchCompleted(SearchEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (SearchHandler != null)
            {
                SearchHandler(this, e);
            }
        }
    }
}
