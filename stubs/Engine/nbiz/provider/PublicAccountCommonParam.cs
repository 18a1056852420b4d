// Stands in for the messaging engine's PublicAccountCommonParam (the maker's native component, which can't be had).
// The answer to a public account request: cid_ which request (TagProtocolCmd), type_ what it changed (PaUpdateTag), error_code_ the result (200; 403 not allowed, 404 unknown account, 413 account closed, 417 already followed, 419 too many followed).
namespace nbiz.provider
{
    public class PublicAccountCommonParam
    {
        public uint cid_;
        public uint type_;
        public uint error_code_;
        public string pid_;
    }
}
