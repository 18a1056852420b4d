/*
 * Lists two link commands: Navigation at zero and Reask at one.
 */
using prilalix.Common.Controls;
using prilalix.Common.Gif;

using prilalix.Data;

namespace prilalix.Data
{
    public enum LinkCommandType
    {
        Navigation,

        Reask,
    }
}
