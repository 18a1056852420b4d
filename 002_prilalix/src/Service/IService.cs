/*
 * Holds a service contract with load and unload hooks, each returning a bool, and the kinds of
 * feed event, numbered 0 to 3.
 */
using Windows.Devices.Sms;
using Windows.Storage.Streams;
using Windows.UI.Popups;

namespace prilalix.Service
{
    public interface IService
    {
        bool Onload();

        bool OnUnload();
    }

    public enum SnsEventType
    {
        // 添加新朋友圈
        kAddFeed,

        // 删除朋友圈
        kDeleteFeed,

        // 添加朋友圈草稿
        kAddFeedDraft,

        // 删除朋友圈草稿
        kDeleteFeedDraft
    }
}
