// Stands in for the messaging engine's TypingType (the maker's native component, which can't be had).
// What the user of a chat is doing in the input panel.
namespace nbiz.provider
{
    public enum TypingType
    {
        kTypingTypeNoText = 0,
        kTypingTypeText = 1,
        kTypingTypeVoice = 2,
    }
}
