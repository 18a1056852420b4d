// Stands in for the messaging engine's PublicAccountTeamsChangedParam (the maker's native component, which can't be had).
// The interaction teams of the public account pid_ were fetched.
namespace nbiz.provider
{
    public class PublicAccountTeamsChangedParam
    {
        public string pid_;
    }
}
