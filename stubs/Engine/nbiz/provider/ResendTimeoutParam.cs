// Stands in for the messaging engine's ResendTimeoutParam (the maker's native component, which can't be had).
// The sent messages left without an answer, each as "sid#msgid".
using System.Collections.Generic;

namespace nbiz.provider
{
    public class ResendTimeoutParam
    {
        private readonly List<string> serials_;

        public ResendTimeoutParam(IEnumerable<string> serials)
        {
            serials_ = new List<string>(serials ?? new string[0]);
        }

        public IList<string> GetTimeoutSerials() { return serials_; }
    }
}
