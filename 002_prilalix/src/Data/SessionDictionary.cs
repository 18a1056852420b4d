using System.Collections.Generic;

namespace prilalix.Data
{
    /// <summary>
    /// A dictionary of sessions keyed by string, adding no members.
    /// </summary>
    public class SessionDictionary : Dictionary<string, Session>
    {
    }
}
