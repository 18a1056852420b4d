// Stands in for the messaging engine's VoipPermissionParam (the maker's native component, which can't be had).
// What the signed-in user may call: the service still starting up, on at all, free calls, carrier calls, conferences, and whether the user is abroad.
namespace nbiz.provider
{
    public class VoipPermissionParam
    {
        public bool service_init_state_;
        public bool service_enable_;
        public bool voip_call_enable_;
        public bool ecp_call_enable_;
        public bool ecp_conf_enable_;
        public bool is_ip_foreign_;
    }
}
