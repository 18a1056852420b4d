/*
 * Two exception types carrying fixed messages; the crash reporter logs either one as a warning
 * rather than writing a report.
 */
using System;
 
 

namespace prilalix.Common.Utilities
{
    public class InstallInSDException : Exception
    {
        public InstallInSDException():base("can't install app in sd card")
        {

        }
    }

    public class DeclineUsingCellularDataException : Exception
    {
        public DeclineUsingCellularDataException():base("user don't allow application using cellular data")
        {

        }
    }
}
