/*
 * Supplies one shared placeholder entry that stands in for the folded group of public accounts in
 * a list. Its fixed Pid lets callers tell it apart from real accounts.
 */
using prilalix.Resources;

namespace prilalix.Data
{
    public class FoldAccountItem
    {
        public static readonly string FoldPAItemID = "FoldedPAItem";

        private static FoldAccountItem _instance;

        /// <summary>
        /// 折叠项Icon
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// 折叠项名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 新消息提醒开关
        /// </summary>
        public bool NewMsgNotify { get; set; }

        /// <summary>
        /// 公众账号的ID
        /// </summary>
        public string Pid { get; set; }

        private FoldAccountItem() { }

        public static FoldAccountItem GetInstance()
        {
            if (_instance == null)
            {
                // The first call builds the item and reads its name from the app resources. Later
                // calls return that same object, so the name keeps the text read at the first
                // call.
                _instance = new FoldAccountItem();
                _instance.Pid = FoldPAItemID;
                _instance.Name = AppResources.Current["PublicAccount.Text"];
                _instance.Icon = "/Assets/AdressBook/pa.png";
            }

            return _instance;
        }
    }
}
