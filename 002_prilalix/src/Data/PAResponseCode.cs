/*
 * Declares an internal class, PAResponseCode, that has no fields or methods.
 */
namespace prilalix.Data
{
    class PAResponseCode
    {
    }
}
