// Stands in for the messaging engine's PublicAccountGetDyncMenuParam (the maker's native component, which can't be had).
// The menu of the public account pid_ was fetched.
namespace nbiz.provider
{
    public class PublicAccountGetDyncMenuParam
    {
        public string pid_;
    }
}
