// Stands in for the messaging engine's GetQueryPresentedResourcesParam (the maker's native component, which can't be had).
// The free call time given to the user this month (seconds), whether it is new since the last query, and when it was given (seconds since 1970).
namespace nbiz.provider
{
    public class GetQueryPresentedResourcesParam
    {
        public int inland_ecp_quota_;
        public int inland_conf_quota_;
        public bool is_new_presented_;
        public int time_tag_;
    }
}
