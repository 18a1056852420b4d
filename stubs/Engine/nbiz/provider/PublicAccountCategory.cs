// Stands in for the messaging engine's PublicAccountCategory (the maker's native component, which can't be had).
// A category of recommended public accounts.
namespace nbiz.provider
{
    public class PublicAccountCategory
    {
        public int cid_;
        public string name_;
        public int weight_;
        public uint create_time_;
    }
}
