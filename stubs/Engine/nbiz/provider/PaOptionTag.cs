// Stands in for the messaging engine's PaOptionTag (the maker's native component, which can't be had).
// Options of a public account (its tagbits): a home page, folding into the accounts card.
namespace nbiz.provider
{
    public enum PaOptionTag
    {
        TAG_BITS_ENABLE_HOME_PAGE_OPTION = 1,
        TAG_BITS_ENABLE_FOLD_ABILITY = 2,
    }
}
