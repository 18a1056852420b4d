using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Raised by PhotoHub when pictures are added to or removed from its selection.
    /// </summary>
    public class PhotoHubSelectEventArgs : EventArgs
    {
        public PhotoHubSelectEventArgs(IList<object> addedItems, IList<object> removedItems, SelectionMode selectionMode)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
            SelectionMode = selectionMode;
        }

        public IList<object> AddedItems { get; private set; }

        public IList<object> RemovedItems { get; private set; }

        public SelectionMode SelectionMode { get; private set; }
    }
}
