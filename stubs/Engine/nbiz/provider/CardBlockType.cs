// Stands in for the messaging engine's CardBlockType (the maker's native component, which can't be had).
// The "type" of a card message's body: a user's card, a public account's card, a line of tip text.
namespace nbiz.provider
{
    public enum CardBlockType
    {
        kCardBlockTypeUser = 0,
        kCardBlockTypePublicAccount = 1,
        kCardBlockTypeTipLine = 2,
    }
}
