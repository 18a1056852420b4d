// Stands in for the messaging engine's GetP2PCallPredictionParam (the maker's native component, which can't be had).
// What a free call to the user uid_ costs per minute (in the service's cents), and whether it may be made.
namespace nbiz.provider
{
    public class GetP2PCallPredictionParam
    {
        public string uid_;
        public bool can_call_;
        public int fee_per_minute_;
    }
}
