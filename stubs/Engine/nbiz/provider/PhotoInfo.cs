// Stands in for the messaging engine's PhotoInfo (the maker's native component, which can't be had).
// A photo item id taken apart: whose photo, and which size.
namespace nbiz.provider
{
    public class PhotoInfo
    {
        public string id = string.Empty;
        public PhotoType type;
    }
}
