// Stands in for the messaging engine's PhotoType (the maker's native component, which can't be had).
// The size of a cached photo.
namespace nbiz.provider
{
    public enum PhotoType
    {
        Small = 0,
        Huge = 1,
    }
}
