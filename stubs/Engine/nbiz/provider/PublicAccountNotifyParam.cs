// Stands in for the messaging engine's PublicAccountNotifyParam (the maker's native component, which can't be had).
// A notice about a public account the user follows: cid_ 7 removed from its whitelist, 8 account deleted, 9 follow cancelled.
namespace nbiz.provider
{
    public class PublicAccountNotifyParam
    {
        public uint cid_;
        public string pid_;
    }
}
