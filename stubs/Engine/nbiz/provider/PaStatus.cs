// Stands in for the messaging engine's PaStatus (the maker's native component, which can't be had).
// The state of a public account (its papower field): open, closed, frozen, cancelled, private. Names for the same state share its value.
namespace nbiz.provider
{
    public enum PaStatus
    {
        kStatusNormal = 0,
        Close = 1,
        Freeze = 2,
        VA_CANCELED = 3,
        kStatusPrivate = 4,

        VA_CLOSED = Close,
        PaDisabled = Freeze,
    }
}
