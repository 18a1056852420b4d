// Stands in for the messaging engine's TypingParam (the maker's native component, which can't be had).
// A typing notice from the peer uid_.
namespace nbiz.provider
{
    public class TypingParam
    {
        public string uid_;
        public TypingType type_;
    }
}
