/*
 * Lists the two Snser kinds: user at zero and PA at one.
 */
namespace prilalix.Data
{
    public enum SnserType
    {
        kSNSerTYpeUser,
        kSNSerTypePA,
    }
}
