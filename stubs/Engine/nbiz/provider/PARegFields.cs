// Stands in for the messaging engine's PARegFields (the maker's native component, which can't be had).
// The keys of a command message sent to a public account (PAMessageCommandHelper).
namespace nbiz.provider
{
    public enum PARegFields
    {
        Pid = 101,
        Uid = 102,
        Uuid = 103,
        CommandString = 104,
        Menu = 105,
    }
}
