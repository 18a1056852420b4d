
/*
 * Declares visibility change reasons; Unkown is zero, the unassigned default.
 */
namespace prilalix
{
    public enum AppVisibilityChangedReson
    {
        Unkown,
        Launched,
        Resumed,
        Activated,
    }
}
