// Stands in for the messaging engine's SessionParam (the maker's native component, which can't be had).
// Names the session a read or delete notice is about.
namespace nbiz.provider
{
    public class SessionParam
    {
        public string uid_;
        public uint session_type_;
    }
}
