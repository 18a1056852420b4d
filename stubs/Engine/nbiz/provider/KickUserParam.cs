// Stands in for the messaging engine's KickUserParam (the maker's native component, which can't be had).
// The answer for one member removed from a team (200 success, 403 not allowed).
namespace nbiz.provider
{
    public class KickUserParam
    {
        public uint error_;
        public string tid_;
        public string uid_;
    }
}
