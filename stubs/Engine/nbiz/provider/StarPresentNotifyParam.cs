// Stands in for the messaging engine's StarPresentNotifyParam (the maker's native component, which can't be had).
// A notice that the user finished a task worth star coins: the task and the coins.
namespace nbiz.provider
{
    public class StarPresentNotifyParam
    {
        public string task_id_;
        public uint star_count_;
    }
}
