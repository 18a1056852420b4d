// Stands in for the messaging engine's ActionType (the maker's native component, which can't be had).
// Who is to act on a pending friend request: kTellToMe, this user is asked; kTellBack, this user asked
// and waits.
namespace nbiz.provider
{
    public enum ActionType : uint
    {
        kTellToMe = 1,
        kTellBack = 2,
    }
}
