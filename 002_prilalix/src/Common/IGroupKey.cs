/*
 * Contract for an object that exposes a readable and writable string Key.
 */
namespace prilalix.Common
{
    public interface IGroupKey
    {
        string Key { get; set; }
    }
}
