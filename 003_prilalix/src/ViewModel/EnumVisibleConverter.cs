using prilalix.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Shows the element when the bound enum value is the member the parameter names; the same rule
    /// as VisibilityEqualConverter, whose text comparison it takes.
    /// </summary>
    public class EnumVisibleConverter : VisibilityEqualConverter
    {
    }
}
