/*
 * Collections and records for stickers held locally: StickerLogoCollection lists one
 * StickerLogoData per package, matched by StickerName, and each entry owns a StickerCollection of
 * StickerData items. StickerCollection.InsertSticker keeps a most-recent-first list keyed by
 * InputFilePath. It moves a reused sticker to the front and trims the tail when a limit is given.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class StickerLogoCollection : ObservableCollection<StickerLogoData>
    {
        public StickerLogoCollection()
        {
        }

        /// <summary>
        /// Removes only the first package whose StickerName matches exactly; an unknown name does
        /// nothing.
        /// </summary>
        public void DeleteSticker(string stickerName)
        {
            StickerLogoData stick = this.FirstOrDefault(d => d.StickerName == stickerName);
            if (stick != null)
            {
                base.Remove(stick);
            }
        }

        /// <summary>
        /// 添加列表
        /// </summary>
        /// <param name="datas"></param>
        public void AddRange(IEnumerable<StickerLogoData> datas)
        {
            // Items are added one at a time, so observers get one CollectionChanged event per
            // item.
            foreach (StickerLogoData d in datas)
            {
                base.Add(d);
            }
        }
    }
    /// <summary>
    /// 贴图缓存数据，每个对象对应相应的一个表情列表
    /// </summary>
    public class StickerLogoData
    {
        public string StickerName { get; set; }
        /// <summary>
        /// 点击状态的Logo
        /// </summary>
        public string PressedLogoFile { get; set; }
        /// <summary>
        /// 正常状态的Logo
        /// </summary>
        public string NormalLogoFile { get; set; }
        /// <summary>
        /// 贴图页数
        /// </summary>
        public int EmojiPageCount { get; set; }
        /// <summary>
        /// 上次贴图页的序号
        /// </summary>
        public int EmojiPageIndex { get; set; }
        /// <summary>
        /// 当前的贴图类型
        /// </summary>
        public StickerDataType Type { get; set; }
        /// <summary>
        /// 贴图列表
        /// </summary>
        public StickerCollection Stickers { get; set; }
    }

    /// <summary>
    /// 贴图列表
    /// </summary>
    public class StickerCollection : ObservableCollection<StickerData>
    {
        /// <summary>
        /// 构建贴图集合对象
        /// </summary>
        public StickerCollection()
        {
        }

        /// <summary>
        /// Copies the given items in enumeration order into this collection.
        /// </summary>
        public StickerCollection(IEnumerable<StickerData> collection)
        {
            foreach (StickerData data in collection)
            {
                base.Add(data);
            }
        }

        /// <summary>
        /// A limit of 0 means no cap. Example with limit 3 and list [A, B, C]: inserting B removes
        /// B, skips trimming since Count is then 2, and yields [B, A, C]; inserting D instead trims
        /// C and yields [D, A, B].
        /// </summary>
        public void InsertSticker(StickerData data, uint limit = 0)
        {
            if (base.Count > 0)
            {
                //最近是否最后插入过该贴图
                if (this[0].InputFilePath == data.InputFilePath)
                {
                    //已经最后插入过，已经是最新贴图，不需要移动贴图位置
                    return;
                }

                //如果存在相同贴图，移除
                foreach (StickerData d in this)
                {
                    // The break is needed because removing from the collection while the foreach
                    // enumerator is live would make the next step of the loop throw.
                    if (d.InputFilePath == data.InputFilePath)
                    {
                        base.Remove(d);
                        break;
                    }
                }
                //如果贴图列表已经达到最大长度，移除最后的贴图
                //limit : 0表示NoLimited不限制
                if (limit != 0 && base.Count > limit - 1)
                {
                    // Trimming happens after the duplicate is removed, so moving a sticker never
                    // drops the oldest one. At most one item is dropped per call, so a list
                    // already longer than the limit shrinks by only one.
                    base.RemoveAt(base.Count - 1);
                }
            }
            this.InsertItem(0, data);
        }
    }

    /// <summary>
    /// 贴图数据
    /// </summary>
    public class StickerData
    {
        /// <summary>
        /// 贴图全名
        /// </summary>
        public string StickerFullName { get; set; }
        /// <summary>
        /// 贴图输入文件路径
        /// 用作唯一 标识
        /// </summary>
        public string InputFilePath { get; set; }
        public string SourceFilePath { get; set; }
        /// <summary>
        /// 贴图描述
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 贴图类型
        /// </summary>
        public StickerDataType Type { get; set; }
        /// <summary>
        /// 描述文本状态，是否创建过
        /// </summary>
        public bool ShowDesc { get; set; }
        /// <summary>
        /// 是否只有语音
        /// </summary>
        public bool HasSound { get; set; }
        public StickerSoundType SoundType { get; set; }
        public string SoundFilePath { get; set; }
    }
}
