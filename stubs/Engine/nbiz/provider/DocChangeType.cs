// Stands in for the messaging engine's DocChangeType (the maker's native component, which can't be
// had). How a data document changed: the whole document reloaded, or one item added, updated or
// removed. The names the callers use for the same change share its value.
namespace nbiz.provider
{
    public enum DocChangeType
    {
        TotalReset = 0,
        Insert = 1,
        Updated = 2,
        Remove = 3,

        DocUpdateList = TotalReset,
        Added = Insert,
        InsertItem = Insert,
        kDocItemChanged = Insert,
        DocUpdate = Updated,
        UpdateItem = Updated,
        kDocItemPropChanged = Updated,
        Deleted = Remove,
        DeleteItem = Remove,
        DocDelete = Remove,
        DELETE = Remove,
    }
}
