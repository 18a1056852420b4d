// Stands in for the messaging engine's UpdateUInfoParam (the maker's native component, which can't be had).
// The answer to changing one profile field of the signed-in user.
namespace nbiz.provider
{
    public class UpdateUInfoParam
    {
        public uint error_;
        public InfoTag tag_;
    }
}
