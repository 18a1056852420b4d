using prilalix.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Shows an item's element only while the item is there (not null, not an empty text); the rule
    /// of VisibilityNullConverter, "Inverse" included.
    /// </summary>
    public class ItemVisibilitiConverter : VisibilityNullConverter
    {
    }
}
