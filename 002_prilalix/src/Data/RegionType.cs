/*
 * Lists the region levels, from country down to state and city, starting at zero.
 */
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public enum RegionType
    {
        //国
        Country,

        //省
        State,

        //市
        City,
    }
}
