/*
 * Declares an internal log level enum of seven members, valued zero to six in declaration order.
 */
using prilalix.Service.Helpers;

namespace prilalix.Service.Helpers
{
    enum LogLevel
    {
        kApp,
        kAss,
        kErr,
        kInt,
        kKer,
        kPro,
        kWar
    }
}
