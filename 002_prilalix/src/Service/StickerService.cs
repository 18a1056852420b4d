/*
 * Builds and maintains the in-memory model behind an emoji and sticker keyboard and its sticker
 * shop. EnumStickerData loads, in order, the recent page, emoji pages from an XML catalog, sticker
 * folders installed with the app and downloaded sticker folders in local storage, and cuts each
 * source into fixed-size pages appended to StickerDataSet.StickerLogoDatas. A saved logo list,
 * when present, then replaces that page list. UpdateData and its helpers project the flat list
 * into the flip view, logo strip and current-category collections for the chosen keyboard type,
 * and they expect every category to occupy one contiguous run of pages in page order. Persistence
 * goes through app settings and serialized files in the user directory, several of which are read
 * once and deleted, while shop metadata, banners and new-sticker timetags come from server
 * requests whose results are applied on the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using prilalix.Data;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Windows.Storage.Streams;
using System.Xml;
using Windows.Storage;
using Json;
using nbiz.provider;
using prilalix.Common;
using System.Net;
using prilalix.Http;
using System.IO;
using nbiz;
using prilalix.Service.Helpers;
using prilalix.Common.Utilities;
using Windows.UI.Core;
using Windows.ApplicationModel.Core;

using Logger = nbiz.provider.PrilalixCoreProvider;
namespace prilalix.Service
{
    /// <summary>
    /// Service resolved through DataCenter.GetService; all loading, projection and server callbacks
    /// read and write the same instance fields and the shared StickerDataSet.
    /// </summary>
    public class StickerService : IService
    {
        /// <summary>
        /// Stickers per keyboard page for recent and sticker categories: 10 stickers give
        /// Math.Ceiling(10 / 8) = 2 pages holding 8 and 2 items.
        /// </summary>
        const int kStickerCountsPerPage = 8;
        /// <summary>
        /// Emoji per page before the backspace key is appended, so a full emoji page holds 24
        /// cells; 50 emoji give 3 pages of 23, 23 and 4 emoji.
        /// </summary>
        const int kEmojiCountsPerPage = 23;
        private StickerDataSet _stickerDataSet = new StickerDataSet();
        /// <summary>
        /// Name of the category whose pages currently fill StickerKBCurrentIndexSource;
        /// UpdateCurrentStickerCategoryDatas compares against it to skip rebuilding when the same
        /// category is selected again.
        /// </summary>
        string _currentStickerCategoryName;

        /// <summary>
        /// Keyboard mode that decides which categories the flip view, logo strip and index helpers
        /// expose; UpdateData sets it before projecting.
        /// </summary>
        public EmojiKBType CurrentEmojiKBType;
        public StickerDataSet StickerDataSet { get { return _stickerDataSet; } }

        /// <summary>
        /// Guards EnumStickerData against appending every page a second time; it is set only after
        /// all awaited steps complete, so an exception in any step leaves it false.
        /// </summary>
        bool _stickerDataIsLoaded;

        /// <summary>
        /// Every emoticon from the XML catalog keyed by its Tag, including those from catalogs that
        /// get no keyboard pages; a repeated tag keeps the last entry read.
        /// </summary>
        public Dictionary<string, StickerData> EmojiQueryMap = new Dictionary<string, StickerData>();
       
        /// <summary>
        /// Shop metadata keyed by category name, filled by the installed 'prx' folder, the saved
        /// shop file (which replaces the whole map) and server parsing; SaveStickerShopData
        /// serializes it.
        /// </summary>
        public Dictionary<string, StickerInfoData> StickerInfoQueryMap = new Dictionary<string, StickerInfoData>();
        
        /// <summary>
        /// Category name mapped to a dictionary from file name without extension to its
        /// StickerData, built by ArrangeStickerLogoData; QueryStickerValidUri and StickerExist read
        /// it and DeleteSticker removes entries.
        /// </summary>
        public Dictionary<string, Dictionary<string, StickerData>> StickerQueryMap = new Dictionary<string, Dictionary<string, StickerData>>();
        
        /// <summary>
        /// Descriptions read from info\entries.xml, keyed by category name, then file name without
        /// extension; the outer dictionary is created on first access through Lazy's parameterless
        /// constructor.
        /// </summary>
        public Lazy<Dictionary<string, Dictionary<string, string>>> StickerDescQueryMap = new Lazy<Dictionary<string, Dictionary<string, string>>>();
        
        /// <summary>
        /// The loading order matters: recent pages come first and emoji pages precede installed and
        /// downloaded sticker pages, which the insert mode of ArrangeStickerLogoData and the
        /// default-category choice in UpdateCurrentStickerCategoryDatas rely on. LoadEmoticonData
        /// and EnumLocalStickerData have no catch of their own, so their errors reach the caller.
        /// </summary>
        public async Task EnumStickerData()
        {

            if (!_stickerDataIsLoaded)
            {
                await LoadRecentStickerData();

                LoadEmoticonData();

                await EnumLocalStickerData(Constant.kLocalStickerRelativePath);

                await EnumRoamingStickerData();

                // A non-empty saved logo list replaces the freshly built pages wholesale, so its
                // ordering and contents take precedence over what the enumeration just produced.
                StickerLogoCollection stickerdataset = await LoadStickerLogo();

                if (stickerdataset != null && stickerdataset.Count > 0)
                {
                    StickerDataSet.StickerLogoDatas = stickerdataset;
                }

                // A non-empty saved shop map replaces StickerInfoQueryMap entirely, dropping the
                // 'prx' entry added during installed-folder enumeration unless the saved map
                // contains it too.
                Dictionary<string, StickerInfoData> stickerinfodata = await LoadStickerShopData();

                if (stickerinfodata != null && stickerinfodata.Count > 0)
                {
                    StickerInfoQueryMap = stickerinfodata;
                }

                // The shop list is fetched only when the map holds exactly one entry, for example
                // just the 'prx' entry from installed-folder enumeration. The task is not awaited,
                // so the loaded flag is set without waiting for the request.
                if (StickerInfoQueryMap.Count == 1) {
                    Task.Run(() => RequestChartletListFromServer());
                }

								_stickerDataIsLoaded = true;
						}
        }

        /// <summary>
        /// Enumerates each downloaded category folder under the user's online chartlet directory.
        /// When the provider's path equals the bare 'mychartlets\' name (compared ignoring case),
        /// nothing is enumerated. Any failure is swallowed, so startup continues without downloaded
        /// stickers.
        /// </summary>
        async Task EnumRoamingStickerData()
        {
            try
            {
                string path = null;
                if (PrilalixCoreProvider.GetUserOnlineChartletDirectory(ref path))
                {
                    if (String.Compare(path, @"mychartlets\", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        string relativePath = path.Remove(0, ApplicationData.Current.LocalFolder.Path.Length + 1);

                        // OpenIfExists returns the existing folder, or creates an empty one, in
                        // which case the loop below finds no categories.
                        StorageFolder folder = await ApplicationData.Current.LocalFolder.CreateFolderAsync(relativePath, CreationCollisionOption.OpenIfExists);

                        var folders = await folder.GetFoldersAsync();

                        foreach (var folder2 in folders)
                        {
                            await EnumRoamingStickerData(folder2);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns one downloaded category folder into keyboard pages. Being public with needInsert
        /// lets a single new folder be added after startup, with its pages inserted ahead of the
        /// emoji pages instead of appended. Every failure is swallowed, leaving the category
        /// absent.
        /// </summary>
        public async Task EnumRoamingStickerData(StorageFolder folder, bool needInsert = false)
        {
            try
            {
                bool hasDesc = false;
                // A category has descriptions only if info\entries.xml exists and parses; a
                // missing folder or file throws here and leaves hasDesc false.
                try
                {
                    var descFolder = await folder.GetFolderAsync("info");

                    var xmlFile = await descFolder.GetFileAsync("entries.xml");

                    if (await LoadStickerDescData(folder.Name, xmlFile))
                    {
                        hasDesc = true;
                    }
                }
                catch (Exception)
                {

                }

                bool hasSound = false;
                // The presence of a 'sound' subfolder is the only check made; individual sound
                // files are not verified, and every sound path built later assumes an .aac file.
                try
                {
                    await folder.GetFolderAsync("sound");
                    hasSound = true;
                }
                catch (Exception)
                {

                }

                // GetFilesAsync without a query lists only files directly in the category folder,
                // so the info, sound, SmallIcon and thumbnail subfolders do not become stickers.
                var stickerFiles = await folder.GetFilesAsync();

                StickerFileInfo sfi = new StickerFileInfo();

                sfi.HasDesc = hasDesc;
                sfi.HasSound = hasSound;
                sfi.IsLocal = false;
                sfi.SoundType = StickerSoundType.aac;
                sfi.StickerFiles = stickerFiles.ToList();
                sfi.StickerName = folder.Name;
                // The trailing backslash is required because ArrangeStickerLogoData concatenates
                // subfolder and file names directly onto this prefix.
                sfi.StickerPrefixPath = folder.Path + "\\";

                ArrangeStickerLogoData(sfi, needInsert);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads &lt;item name desc&gt; elements and stores them under the category name, replacing
        /// any earlier map for it. Names are reduced to file names without extension, so 'a01.gif'
        /// is keyed as 'a01', matching the lookup in ArrangeStickerLogoData. It returns true
        /// whenever parsing completes; errors propagate to the caller's catch.
        /// </summary>
        async Task<bool> LoadStickerDescData(string stickerName, StorageFile xmlFile)
        {
            using (var stream = await xmlFile.OpenReadAsync())
            {
                // Rewinds the stream before wrapping it with AsStream so XmlReader starts at the
                // first byte.
                stream.Seek(0);

                Dictionary<string, string> DescDic = new Dictionary<string, string>();

                using (XmlReader reader = XmlReader.Create(stream.AsStream()))
                {
                    while (reader.ReadToFollowing("item"))
                    {
                        string name = null;
                        string desc = null;

                        if (reader.MoveToAttribute("name"))
                        {
                            name = System.IO.Path.GetFileNameWithoutExtension(reader.Value);

                        }
                        if (reader.MoveToAttribute("desc"))
                        {
                            desc = reader.Value;
                        }

                        // A missing desc attribute stores null, and a repeated name keeps the last
                        // description read.
                        DescDic[name] = desc;
                    }
                }

                StickerDescQueryMap.Value[stickerName] = DescDic;
            }

            return true;
        }

        /// <summary>
        /// Builds pages for categories installed with the app under path + 'Src'. Unlike the
        /// downloaded folders there is no catch here, so a missing folder fails EnumStickerData.
        /// </summary>
        async Task EnumLocalStickerData(string path)
        {
            StorageFolder rootFolder = await Common.Utilities.FileUtilex.GetAppInstallStorageFolder().GetFolderAsync(path + "Src");

            var folders = await rootFolder.GetFoldersAsync();

            // Installed stickers use a fixed install prefix rather than the folder's own path;
            // ArrangeStickerLogoData appends Src\ and Input\ subpaths for them.
            string installPathPrefix = Constant.kInstallPathPrefix + Constant.kLocalStickerRelativePath;

            // foreach sticker
            foreach (var folder in folders)
            {

                // Only the folder named 'prx' gets a shop entry, marked LocalChartlet and given a
                // fixed title; other installed folders get pages but no StickerInfoQueryMap entry.
                if (string.CompareOrdinal(folder.Name, "prx") == 0)
                {
                    string Title = "皮尔熊";

                    StickerInfoQueryMap[folder.Name] = new StickerInfoData() { LocalChartlet = true, Name = folder.Name, Title = Title };
                }

                var stickerFiles = await folder.GetFilesAsync();

                StickerFileInfo sfi = new StickerFileInfo();

                // Installed categories never carry descriptions or sounds, so their StickerData
                // ends up with no Desc and no sound path.
                sfi.HasDesc = false;
                sfi.HasSound = false;
                sfi.IsLocal = true;
                sfi.SoundType = StickerSoundType.unkown;
                sfi.StickerFiles = stickerFiles.ToList();
                sfi.StickerName = folder.Name;
                sfi.StickerPrefixPath = installPathPrefix;

                ArrangeStickerLogoData(sfi);
            }
        }
        #region Recent
        /// <summary>
        /// A missing or unreadable saved list becomes an empty collection, so the recent category
        /// still gets at least one page.
        /// </summary>
        async Task LoadRecentStickerData()
        {
            StickerCollection stickerDatas = await LoadRecentSticker();

            if (stickerDatas == null)
            {
                stickerDatas = new StickerCollection();
            }

            ArrangeRecentStickerData(stickerDatas);
        }

        /// <summary>
        /// Adds a sticker to the first recent page only, passing the page size as the limit to
        /// StickerCollection.InsertSticker. Does nothing if no recent page is in the list, for
        /// instance when a saved logo list without it replaced the pages.
        /// </summary>
        public void AddRecentSticker(StickerData data)
        {
            StickerLogoData stickerLogoData = StickerDataSet.StickerLogoDatas.FirstOrDefault(item => item.StickerName == Constant.kRecentStickerName);

            if (stickerLogoData == null)
            {
                return;
            }

            // Stickers may be null on a page, so a collection is created before inserting.
            if (stickerLogoData.Stickers == null)
            {
                stickerLogoData.Stickers = new StickerCollection();
            }

            stickerLogoData.Stickers.InsertSticker(data, kStickerCountsPerPage);
           
						
				}

        /// <summary>
        /// Splits the saved recent list into pages of kStickerCountsPerPage, each tagged with its
        /// index and the total page count. A page is flushed on every 8th item and on the last one:
        /// 10 items give pages 0 and 1 with 8 and 2 stickers, both with EmojiPageCount 2.
        /// </summary>
        void ArrangeRecentStickerData(StickerCollection stickerDatas)
        {
            int stickerCounts = stickerDatas.Count;

            int loopCount = 0;

            int arrangeCount = 0;

            int arrangeCounts = (int)Math.Ceiling((double)stickerCounts / kStickerCountsPerPage);

            int pageIndex = 0;

            // An empty list still yields one empty page with EmojiPageCount 1, so the recent
            // category keeps a logo and a page that AddRecentSticker can fill.
            if (stickerDatas.Count == 0)
            {
                StickerDataSet.StickerLogoDatas.Add(new StickerLogoData()
                {
                    StickerName = Constant.kRecentStickerName,
                    NormalLogoFile = Constant.kRecentStickerLogoNormalPath,
                    PressedLogoFile = Constant.kRecentStickerLogoPressedPath,
                    Stickers = new StickerCollection(),
                    EmojiPageIndex = pageIndex,
                    EmojiPageCount = 1,
                    Type = StickerDataType.Sticker,
                });
                return;
            }

            List<StickerData> list = new List<StickerData>();
            foreach (var item in stickerDatas)
            {
                loopCount++;
                arrangeCount++;

                // Add
                list.Add(item);

                // arrangeCount resets to 0 after each flush, so the modulo test amounts to the
                // page being full.
                if (arrangeCount % kStickerCountsPerPage == 0 || loopCount == stickerCounts)
                {
                    // Stickers
                    StickerCollection stickerDataset = new StickerCollection(list);

                    // logo

                    StickerDataSet.StickerLogoDatas.Add(new StickerLogoData()
                    {
                        StickerName = Constant.kRecentStickerName,
                        NormalLogoFile = Constant.kRecentStickerLogoNormalPath,
                        PressedLogoFile = Constant.kRecentStickerLogoPressedPath,
                        Stickers = stickerDataset,
                        EmojiPageIndex = pageIndex,
                        EmojiPageCount = arrangeCounts,
                        Type = StickerDataType.Sticker
                    });

                    // update page index
                    pageIndex++;

                    // reset
                    arrangeCount = 0;

                    list.Clear();
                }

            }
        }
        #endregion
        #region Emoji
        /// <summary>
        /// Every &lt;Emoticon&gt; in every &lt;Catalog&gt; is registered in EmojiQueryMap by Tag,
        /// but only catalogs whose CID attribute is 'emoji' are paged onto the keyboard. There is
        /// no catch, so a missing or malformed file fails EnumStickerData.
        /// </summary>
        private void LoadEmoticonData()
        {
            using (XmlReader reader = XmlReader.Create(Constant.kEmojiXmlPath))
            {
                if (reader.ReadToFollowing("Catalog"))
                {
                    do
                    {
                        List<StickerData> emojiData = new List<StickerData>();
                        bool isEmoji = false;

                        if (reader.MoveToAttribute("CID") && reader.Value == "emoji")
                        {
                            isEmoji = true;
                        }

                        if (reader.ReadToFollowing("Emoticon"))
                        {
                            do
                            {
                                string tag = null;
                                string file = null;

                                if (reader.MoveToAttribute("Tag"))
                                {
                                    tag = reader.Value;
                                }
                                if (reader.MoveToAttribute("File"))
                                {
                                    file = reader.Value;
                                }


                                // Input and source paths point at the same installed file; emoji
                                // have no separate thumbnail.
                                StickerData item = new StickerData()
                                {
                                    InputFilePath = Constant.kInstallPathPrefix + Constant.kEmojiSrcPath + file,
                                    SourceFilePath = Constant.kInstallPathPrefix + Constant.kEmojiSrcPath + file,
                                    Desc = tag,
                                    ShowDesc = false,
                                    Type = StickerDataType.Emoji,
                                };

                                // Items from catalogs other than 'emoji' stay reachable only
                                // through EmojiQueryMap.
                                if (isEmoji)
                                {
                                    emojiData.Add(item);
                                }

                                // Registered regardless of the catalog, so lookups by tag also
                                // work for catalogs that get no keyboard pages.
                                EmojiQueryMap[tag] = item;
                            } while (reader.ReadToNextSibling("Emoticon"));

                            if (isEmoji)
                            {
                                ArrangeEmojiLogoData(emojiData);
                            }
                        }
                    } while (reader.ReadToNextSibling("Catalog"));
                }
            }
        }

        /// <summary>
        /// Pages emoji the same way ArrangeRecentStickerData pages stickers, but with
        /// kEmojiCountsPerPage and a Backspace item added to every page. Each call numbers its
        /// pages from 0, and all pages are appended under the single emoji category name.
        /// </summary>
        void ArrangeEmojiLogoData(List<StickerData> emojiDatas)
        {
            int emojiCounts = emojiDatas.Count;

            int loopCount = 0;

            int arrangeCount = 0;

            int arrangeCounts = (int)Math.Ceiling((double)emojiCounts / kEmojiCountsPerPage);

            int pageIndex = 0;

            List<StickerData> list = new List<StickerData>();
            foreach (var item in emojiDatas)
            {
                loopCount++;
                arrangeCount++;

                // Add
                list.Add(item);

                if (arrangeCount % kEmojiCountsPerPage == 0 || loopCount == emojiCounts)
                {
                    // Stickers
                    StickerCollection stickerDataset = new StickerCollection(list);
                    // The backspace entry is added after the page's emoji, so it is the last cell
                    // on every page, including a short final page: 4 emoji yield 5 cells.
                    stickerDataset.Add(new StickerData()
                    {
                        InputFilePath = Constant.kEmojiBackspacelPath,
                        SourceFilePath = Constant.kEmojiBackspacelPath,
                        ShowDesc = false,
                        Type = StickerDataType.Backspace,
                        HasSound = false,
                        SoundFilePath = null,
                        SoundType = StickerSoundType.unkown
                    });


                    // logo
                    StickerDataSet.StickerLogoDatas.Add(new StickerLogoData()
                    {
                        StickerName = Constant.kEmojiStickerName,
                        NormalLogoFile = Constant.kEmojiLogoNormalPath,
                        PressedLogoFile = Constant.kEmojiLogoPressedPath,
                        Stickers = stickerDataset,
                        EmojiPageIndex = pageIndex,
                        EmojiPageCount = arrangeCounts,
                        Type = StickerDataType.Emoji
                    });

                    // update page index
                    pageIndex++;

                    // reset
                    arrangeCount = 0;

                    list.Clear();
                }

            }
        }
        #endregion
        #region Sticker
        /// <summary>
        /// Core paging for one sticker category. It derives logo, thumbnail, source and sound
        /// locations from the prefix, builds one StickerData per file, splits them into pages of
        /// kStickerCountsPerPage and records the category in StickerQueryMap. Installed categories
        /// use Input\name\ and Src\name\ under the install prefix; downloaded ones use SmallIcon\
        /// and thumbnail\ subfolders with sources directly under the prefix.
        /// </summary>
        void ArrangeStickerLogoData(StickerFileInfo info, bool needInsert = false)
        {
            // For a downloaded category 'c' the normal logo is prefix + 'SmallIcon\c' +
            // kStickerLogoNormalPostfix; for an installed one it sits directly under the install
            // prefix.
            string thumbFolderRelativePath = info.IsLocal ? info.StickerPrefixPath : info.StickerPrefixPath + @"SmallIcon\";
            string logoNormalPath = thumbFolderRelativePath + info.StickerName + Constant.kStickerLogoNormalPostfix;
            string logoPressedPath = thumbFolderRelativePath + info.StickerName + Constant.kStickerLogoPressedPostfix;

            string backgroundFolderRelativePath = info.IsLocal ? info.StickerPrefixPath + @"Input\" + info.StickerName + @"\" : info.StickerPrefixPath + @"thumbnail\";

            string sourceFolderRelativePath = info.IsLocal ? info.StickerPrefixPath + @"Src\" + info.StickerName + @"\" : info.StickerPrefixPath;

            // Used only when HasSound is set, which never happens for installed categories.
            string soundFolderRelativePath = info.StickerPrefixPath + "sound\\";

            List<StickerData> list = new List<StickerData>();

            int stickerCounts = info.StickerFiles.Count;

            int loopCount = 0;

            int arrangeCount = 0;

            int arrangeCounts = (int)Math.Ceiling((double)stickerCounts / kStickerCountsPerPage);

            int pageIndex = 0;


            Dictionary<string, StickerData> nameDataDic = new Dictionary<string, StickerData>();

            // for avoid user click while insert new data leading index change
            int logoIndexFlag = 0;

            StickerLogoData stickerLogoData;

            // Insert mode finds the first page that is neither a sticker page nor a recent page,
            // which among the pages built in this class is the first emoji page, and inserts the
            // new pages in front of it. If none is found, logoIndexFlag stays 0 and the pages go
            // to the front of the list.
            if (needInsert)
            {
                stickerLogoData = StickerDataSet.StickerLogoDatas.FirstOrDefault(item => item.Type != StickerDataType.Sticker && item.StickerName != Constant.kRecentStickerName);

                if (stickerLogoData != null)
                {
                    logoIndexFlag = StickerDataSet.StickerLogoDatas.IndexOf(stickerLogoData);
                }
            }

            foreach (var item in info.StickerFiles)
            {
                loopCount++;
                arrangeCount++;

                string SmallBackgroundFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(item.Name);

                string SmallBackgroundFileName = SmallBackgroundFileNameWithoutExtension + "@2x" + System.IO.Path.GetExtension(item.Name);

                bool isSourceGif = false;

                // The comparison is exact, so only a lowercase '.gif' extension switches the
                // thumbnail to PNG.
                if (!info.IsLocal && System.IO.Path.GetExtension(item.Name) == ".gif")
                {
                    isSourceGif = true;
                }

                if (isSourceGif)
                {
                    SmallBackgroundFileName = System.IO.Path.ChangeExtension(SmallBackgroundFileName, ".png");
                }

                string desc = null;

                // Descriptions are looked up by file name without extension in the map
                // LoadStickerDescData filled; a file without an entry keeps a null Desc, while
                // ShowDesc is still true for the whole category.
                if (info.HasDesc)
                {
                    if (StickerDescQueryMap.Value.ContainsKey(info.StickerName))
                    {
                        if (StickerDescQueryMap.Value[info.StickerName].ContainsKey(System.IO.Path.GetFileNameWithoutExtension(item.Name)))
                        {
                            desc = StickerDescQueryMap.Value[info.StickerName][System.IO.Path.GetFileNameWithoutExtension(item.Name)];
                        }
                    }
                }
                // StickerFullName takes the form 'category/file.ext' that QueryStickerValidUri and
                // QueryStickerUrl split at the first '/'; the sound path swaps the file's
                // extension for .aac, giving sound\a01.aac for 'a01.gif'.
                var data = new StickerData()
                {
                    StickerFullName = info.StickerName + "/" + item.Name,
                    InputFilePath = backgroundFolderRelativePath + SmallBackgroundFileName,
                    SourceFilePath = sourceFolderRelativePath + item.Name,
                    Type = StickerDataType.Sticker,
                    Desc = desc,
                    ShowDesc = info.HasDesc,
                    HasSound = info.HasSound,
                    SoundType = info.SoundType,
                    SoundFilePath = info.HasSound ? soundFolderRelativePath + System.IO.Path.ChangeExtension(item.Name, ".aac") : null,
                };
                list.Add(data);
                // Keyed by file name without extension, so two files differing only in extension
                // keep the later one here while both still get pages.
                nameDataDic[SmallBackgroundFileNameWithoutExtension] = data;

                if (arrangeCount % kStickerCountsPerPage == 0 || loopCount == stickerCounts)
                {
                    // Stickers
                    StickerCollection stickerDataset = new StickerCollection(list);

                    // logo
                    StickerLogoData stickerLogoData1 = new StickerLogoData()
                    {
                        StickerName = info.StickerName,
                        NormalLogoFile = logoNormalPath,
                        PressedLogoFile = logoPressedPath,
                        Stickers = stickerDataset,
                        EmojiPageIndex = pageIndex,
                        EmojiPageCount = arrangeCounts,
                        Type = StickerDataType.Sticker,
                    };

                    // The post-increment keeps successive pages of this category contiguous and in
                    // page order at the insertion point.
                    if (needInsert)
                    {
                        StickerDataSet.StickerLogoDatas.Insert(logoIndexFlag++, stickerLogoData1);
                    }
                    else
                    {
                        StickerDataSet.StickerLogoDatas.Add(stickerLogoData1);
                    }

                    // update page index
                    pageIndex++;

                    // reset
                    arrangeCount = 0;

                    list.Clear();
                }

            }

            // Replaces any earlier file map for the category; pages an earlier call added to
            // StickerLogoDatas are not removed here.
            StickerQueryMap[info.StickerName] = nameDataDic;
        }
        #endregion
        #region UI Update
        /// <summary>
        /// Fills StickerKBCurrentIndexSource with the pages of one category and returns whether it
        /// rebuilt. Null selects a default category for the current keyboard type and always
        /// rebuilds; an unchanged name returns false unless needUpdate is passed. The pages are
        /// taken as EmojiPageCount entries from the category's first page: with [recent, emoji p0,
        /// emoji p1, prx p0], emoji starts at index 1 and indices 1 and 2 are added.
        /// </summary>
        public bool UpdateCurrentStickerCategoryDatas(string stickerCategoryName, bool needUpdate = false)
        {
            // Update Sticker LogoSource
            if (stickerCategoryName == null)
            {
                StickerLogoData stickerLogoData = null;

                if (CurrentEmojiKBType != EmojiKBType.EmojiOnly)
                {
                    // The first entry that is not a recent page, so the default category skips the
                    // recent pages even though they are loaded first. StickerOnly also skips emoji.
                    stickerLogoData = StickerDataSet.StickerLogoDatas.FirstOrDefault(item => item.StickerName != Constant.kRecentStickerName && !(CurrentEmojiKBType == EmojiKBType.StickerOnly && item.StickerName == Constant.kEmojiStickerName));
                }
                else
                {
                    // In EmojiOnly mode the default is the emoji category, even though recent
                    // pages come first in the list.
                    stickerLogoData = StickerDataSet.StickerLogoDatas.FirstOrDefault(item => item.StickerName == Constant.kEmojiStickerName);
                }
                stickerCategoryName = stickerLogoData.StickerName;
                needUpdate = true;
            }
            else if (stickerCategoryName != _currentStickerCategoryName)
            {
                needUpdate = true;
            }

            if (needUpdate)
            {
                StickerDataSet.StickerKBCurrentIndexSource.Clear();

                int stickerLogoIndex = 0;
                foreach (var item in StickerDataSet.StickerLogoDatas)
                {
                    if (item.StickerName == stickerCategoryName)
                    {
                        // The bound uses the found page's EmojiPageCount, which for a category's
                        // first page equals its total page count.
                        for (int i = stickerLogoIndex; i < item.EmojiPageCount + stickerLogoIndex; i++)
                        {
                            StickerDataSet.StickerKBCurrentIndexSource.Add(StickerDataSet.StickerLogoDatas[i]);
                        }

                        break;
                    }
                    stickerLogoIndex++;
                }

                _currentStickerCategoryName = stickerCategoryName;
            }

            return needUpdate;
        }

        /// <summary>
        /// Builds the logo strip: one entry per category, namely the first page of each run,
        /// filtered by keyboard type. stickerName advances only when a logo is added, so a
        /// contiguous run produces a single logo. EmojiOnly stops after the first emoji logo,
        /// leaving exactly one entry.
        /// </summary>
        public void UpdateKeyboardLogosDatas()
        {
            // conver datasset to kblogosource
            StickerDataSet.StickerKBLogoSource.Clear();
            string stickerName = null;
            foreach (var item in StickerDataSet.StickerLogoDatas)
            {
                // if is first page?
                if (item.StickerName != stickerName)
                {
                    if (!(CurrentEmojiKBType == EmojiKBType.EmojiOnly && item.StickerName != Constant.kEmojiStickerName))
                    {
                        if (!(CurrentEmojiKBType == EmojiKBType.StickerOnly && item.StickerName == Constant.kEmojiStickerName))
                        {
                            StickerDataSet.StickerKBLogoSource.Add(item);
                            stickerName = item.StickerName;

                            if (CurrentEmojiKBType == EmojiKBType.EmojiOnly)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EmojiSticker takes every page; EmojiOnly takes the first contiguous run of emoji pages
        /// and stops at the next other page; any other type takes all non-emoji pages, recent pages
        /// included.
        /// </summary>
        void UpdateKeyboardFlipViewDatas()
        {
            // Update Kb FlipView Source
            StickerLogoCollection stickerLogoCollection = new StickerLogoCollection();
            if (CurrentEmojiKBType == EmojiKBType.EmojiSticker)
            {
                foreach (var item in StickerDataSet.StickerLogoDatas)
                {
                    stickerLogoCollection.Add(item);
                }
            }
            else if (CurrentEmojiKBType == EmojiKBType.EmojiOnly)
            {
                bool flag = false;
                foreach (var item in StickerDataSet.StickerLogoDatas)
                {
                    if (item.StickerName == Constant.kEmojiStickerName)
                    {
                        flag = true;
                        stickerLogoCollection.Add(item);
                    }
                    else
                    {
                        if (flag) break;
                    }
                }
            }
            else
            {
                foreach (var item in StickerDataSet.StickerLogoDatas)
                {
                    if (item.StickerName != Constant.kEmojiStickerName)
                    {
                        stickerLogoCollection.Add(item);
                    }
                }
            }

            StickerDataSet.StickerKBFlipViewSource = stickerLogoCollection;
        }

        /// <summary>
        /// Switches keyboard type and rebuilds every projection. The flip view source must be
        /// rebuilt before the IndexOf lookups below, and the cached logo name is cleared so
        /// GetCurrentStickerLogoIndex recomputes under the new type. The starting page is the first
        /// non-recent category unless in EmojiOnly mode, then the emoji category, and otherwise
        /// page 0.
        /// </summary>
        public void UpdateData(EmojiKBType type)
        {
            StickerDataSet.StickerKBFlipViewIndex = 0;
            _currentStickerLogoName = null;
            _currentStickerLogoIndex = 0;

            CurrentEmojiKBType = type;

            UpdateKeyboardFlipViewDatas();

            UpdateKeyboardLogosDatas();

            UpdateCurrentStickerCategoryDatas(null);

            if (type != EmojiKBType.EmojiOnly)
            {
                StickerLogoData stickerLogoData = StickerDataSet.StickerKBLogoSource.FirstOrDefault(d => d.StickerName != Constant.kRecentStickerName);
                if (stickerLogoData != null)
                {
                    // IndexOf on the flip view source turns a category's first page into its page
                    // position, e.g. 1 when a single recent page precedes it.
                    StickerDataSet.StickerKBFlipViewIndex = StickerDataSet.StickerKBFlipViewSource.IndexOf(stickerLogoData);
                    return;
                }
            }

            StickerLogoData emojiLogoData = StickerDataSet.StickerKBLogoSource.FirstOrDefault(d => d.StickerName == Constant.kEmojiStickerName);

            if (emojiLogoData != null)
            {
                StickerDataSet.StickerKBFlipViewIndex = StickerDataSet.StickerKBFlipViewSource.IndexOf(emojiLogoData);
                return;
            }

            StickerDataSet.StickerKBFlipViewIndex = 0;
        }

        /// <summary>
        /// Jumps the flip view to the first page of the named category; an unknown name, or one
        /// filtered out of the logo strip, leaves the index unchanged.
        /// </summary>
        public void ReposStickerFlipview(string stickerName)
        {
            StickerLogoData newPosStickerLogoData = StickerDataSet.StickerKBLogoSource.FirstOrDefault(d => d.StickerName == stickerName);
            if (newPosStickerLogoData != null)
            {
                StickerDataSet.StickerKBFlipViewIndex = StickerDataSet.StickerKBFlipViewSource.IndexOf(newPosStickerLogoData);
            }
        }

        /// <summary>
        /// Cached result of GetCurrentStickerLogoIndex for the category in _currentStickerLogoName;
        /// UpdateData resets both.
        /// </summary>
        int _currentStickerLogoIndex;

        string _currentStickerLogoName;

        /// <summary>
        /// Returns the logo strip position of a page's category by counting distinct categories
        /// before it, filtered like UpdateKeyboardLogosDatas. With [recent, emoji, emoji, prx], prx
        /// gives 1 in StickerOnly (emoji skipped) and 2 in EmojiSticker. In EmojiOnly the count
        /// never increases, so the result is 0. The value is cached per category name, and a null
        /// page returns the cached value.
        /// </summary>
        public int GetCurrentStickerLogoIndex(StickerLogoData data)
        {
            if (data != null && _currentStickerLogoName != data.StickerName)
            {
                int logoIndex = 0;
                string name = null;
                foreach (var item in StickerDataSet.StickerLogoDatas)
                {
                    if (item.StickerName == data.StickerName)
                    {
                        break;
                    }
                    if (item.StickerName != name)
                    {
                        if (!(CurrentEmojiKBType == EmojiKBType.StickerOnly && item.StickerName == Constant.kEmojiStickerName))
                        {
                            if (CurrentEmojiKBType == EmojiKBType.EmojiOnly)
                            {
                                if (item.StickerName == Constant.kEmojiStickerName)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                logoIndex++;

                                name = item.StickerName;
                            }
                        }
                    }

                }

                _currentStickerLogoIndex = logoIndex;
                _currentStickerLogoName = data.StickerName;
            }

            return _currentStickerLogoIndex;
        }
        #endregion
        /// <summary>
        /// True when ArrangeStickerLogoData has recorded the category and DeleteSticker has not
        /// removed it; the key scan matches names exactly.
        /// </summary>
        public bool StickerExist(string name)
        {
            string str = StickerQueryMap.Keys.FirstOrDefault(s => s == name);
            return str != null;
        }

        /// <summary>
        /// Resolves a sticker reference to something displayable. A 'category/file' name found in
        /// StickerQueryMap returns its SourceFilePath and true: 'prx/abc.png' looks up 'prx', then
        /// 'abc'. Otherwise, with no stickerUri a server URL is built and true is returned if one
        /// was produced; with a stickerUri that URI is handed back and false is returned.
        /// </summary>
        public bool QueryStickerValidUri(string stickerFullName, string stickerUri, out string urlOrFilePath)
        {
            urlOrFilePath = null;
            int split = stickerFullName.IndexOf('/');
            if (split != -1)
            {
                string name = stickerFullName.Substring(0, split);
                // Substring(split) keeps the leading '/', which GetFileNameWithoutExtension
                // discards together with the extension.
                string file = System.IO.Path.GetFileNameWithoutExtension(stickerFullName.Substring(split));
                Dictionary<string, StickerData> fileMap = null;
                if (StickerQueryMap.TryGetValue(name, out fileMap))
                {
                    StickerData stickerData;
                    if (fileMap.TryGetValue(file, out stickerData))
                    {
                        urlOrFilePath = stickerData.SourceFilePath;
                        return true;
                    }
                }
            }

            if (string.IsNullOrEmpty(stickerUri))
            {
                QueryStickerUrl(stickerFullName, out urlOrFilePath);
                if (string.IsNullOrEmpty(urlOrFilePath))
                {
                    return false;
                }
                return true;
            }
            urlOrFilePath = stickerUri;
            return false;
        }

        /// <summary>
        /// Builds a download URL from a 'category/file' name: 'prx/abc.png' puts 'prx' into {0} and
        /// 'abc.png' into {1} of a template whose base comes from expanding the
        /// PRILALIX_PRODUCT_SERVER environment variable. A name without '/' returns false and a
        /// null URL.
        /// </summary>
        public bool QueryStickerUrl(string stickerFullName, out string stickerUrl)
        {
            stickerUrl = null;
            int split = stickerFullName.IndexOf('/');
            if (split != -1)
            {
                string name = stickerFullName.Substring(0, split);
                string file = stickerFullName.Substring(split + 1);
                stickerUrl = string.Format(System.Environment.ExpandEnvironmentVariables("%PRILALIX_PRODUCT_SERVER%yixinpublic/pr_6_{0}_{1}"), name, file);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the category from the lookups and its pages from StickerLogoDatas synchronously,
        /// then deletes its folder in the background at the online chartlet directory plus the
        /// name, ignoring any failure. StickerInfoQueryMap keeps its entry.
        /// </summary>
        public void DeleteSticker(string stickerName)
        {
            StickerQueryMap.Remove(stickerName);

            StickerDescQueryMap.Value.Remove(stickerName);

            StickerDataSet.StickerLogoDatas.DeleteSticker(stickerName);

            Task.Run(async () =>
            {
                string path = null;
                PrilalixCoreProvider.GetUserOnlineChartletDirectory(ref path);
                path += stickerName;

                try
                {
                    await StoreFolderAccess.LocalUserFolder.DeleteFolderAsync(path);
                }
                catch
                {

                }
            });
        }

        /// <summary>
        /// IService hooks; there is nothing to set up or release, so both report success.
        /// </summary>
        public bool Onload()
        {
            return true;
        }

        public bool OnUnload()
        {
            return true;
        }
        #region New Sticker Flag
        /// <summary>
        /// Stores the raw server response string; LoadNewStickerTimetagData later parses timeTag
        /// and gameLastCreateTime out of it.
        /// </summary>
        void SaveNewStickerTimetag(string data)
        {
            SettingHelper.SetValue(Constant.kStickerTimetag, data);
        }
        /// <summary>
        /// Latest sticker timetag seen, compared with server responses and with shop entries'
        /// Timetag to flag new categories; 0 means none is known.
        /// </summary>
        long _stickerNewTimetag;
        long _gameNewTimetag;
        bool _stickerNewTimetagLoaded;

        /// <summary>
        /// Loads the saved timetags once. Settings are preferred; without the key the file copy in
        /// the user directory is read and deleted. Absent or null fields leave the timetags at 0.
        /// </summary>
        public async Task LoadNewStickerTimetagData()
        {
            if (!_stickerNewTimetagLoaded)
            {
                string data = null;

                if (SettingHelper.ExistKey(Constant.kStickerTimetag))
                {
                    data = SettingHelper.GetValue<string>(Constant.kStickerTimetag);
                }
                else
                {
                    data = await LoadNewStickerTimetagDataFromOldFile();
                }

                if (!string.IsNullOrEmpty(data))
                {
                    IDictionary<string, object> bag = new Dictionary<string, object>();
                    object outvalue = null;
                    bag = JsonParser.FromJson(data);
                    if (bag.TryGetValue("timeTag", out outvalue) && outvalue != null)
                    {
                        _stickerNewTimetag = Convert.ToInt64(outvalue);
                    }
                    if (bag.TryGetValue("gameLastCreateTime", out outvalue) && outvalue != null)
                    {
                        _gameNewTimetag = Convert.ToInt64(outvalue);
                    }
                }

                _stickerNewTimetagLoaded = true;
            }
        }

        /// <summary>
        /// Reads the whole file as UTF-16 text and deletes it after reading. A missing user
        /// directory or file returns null; errors are logged, and if only the deletion fails the
        /// text already read is still returned.
        /// </summary>
        async Task<string> LoadNewStickerTimetagDataFromOldFile()
        {
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            folder += Constant.kStickerTimetag;

            string result = null;

            try
            {
                if (!await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(folder))
                {
                    return null;
                }

                var file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(folder);

                byte[] bufAll;

                using (Stream stream = await StoreFileAccess.OpenStreamForReadAsync(file))
                {
                    bufAll = new byte[stream.Length];
                    await stream.ReadAsync(bufAll, 0, bufAll.Length);
                }

                result = Encoding.Unicode.GetString(bufAll, 0, bufAll.Length);

                await StoreFolderAccess.LocalUserFolder.DeleteFileAsync(folder);
            }
            catch (Exception e)
            {
                LogHelper.LogErr("LoadNewStickerTimetagData Exception : {0}", e.Message);
            }

            return result;
        }

        /// <summary>
        /// Callers such as the response handler in NotifyStickerNewFlag do not await this; the
        /// property is set on the main view's dispatcher.
        /// </summary>
        async void SetHasNewEmoticonFlagTrue()
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
            CoreDispatcherPriority.Normal,
            () =>
            {
                StickerDataSet.HasNewSticker = true;
            });
        }
        #endregion
        #region Recent Sticker
        /// <summary>
        /// Serializes only the first recent page's Stickers into settings as bytes. A missing or
        /// empty page writes nothing, leaving any previously saved list in place; serialization
        /// errors are logged.
        /// </summary>
        public void SaveRecentSticker()
        {
            StickerLogoData stickerLogoData = StickerDataSet.StickerLogoDatas.FirstOrDefault(item => item.StickerName == Constant.kRecentStickerName);

            if (stickerLogoData == null || stickerLogoData.Stickers == null || stickerLogoData.Stickers.Count == 0)
            {
                return;
            }

            try
            {
                MemoryStream memoryStream = new MemoryStream();

                DataContractSerializer ser = new DataContractSerializer(typeof(StickerCollection));

                ser.WriteObject(memoryStream, stickerLogoData.Stickers);

                Helpers.SettingHelper.SetValue(Constant.kRecentStickerList, memoryStream.ToArray());
            }
            catch (Exception e)
            {
                LogHelper.LogWar("SaveRecentStickerList Exception : {0}", e.Message);
            }
        }

        /// <summary>
        /// Prefers the settings copy, where a corrupt value is swallowed and yields null; without
        /// the key it falls back to the file in the user directory.
        /// </summary>
        public async Task<StickerCollection> LoadRecentSticker()
        {
            StickerCollection stickerdataset = null;

            if (SettingHelper.ExistKey(Constant.kRecentStickerList))
            {
                try
                {
                    byte[] all = SettingHelper.GetValue<byte[]>(Constant.kRecentStickerList);

                    DataContractSerializer ser = new DataContractSerializer(typeof(StickerCollection));

                    MemoryStream memoryStream = new MemoryStream();

                    await memoryStream.WriteAsync(all, 0, all.Length);

                    // The bytes are written into the stream first, so it must be rewound before
                    // ReadObject reads from the current position.
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    stickerdataset = (StickerCollection)ser.ReadObject(memoryStream);
                }
                catch
                {
                }
            }
            else
            {
                stickerdataset = await LoadRecentStickerFromOldFile();
            }

            return stickerdataset;
        }

        /// <summary>
        /// Reads the serialized collection from the user directory and deletes the file after a
        /// successful read, so this path returns data at most once per file. A missing directory, a
        /// missing file or any error returns null.
        /// </summary>
        async Task<StickerCollection> LoadRecentStickerFromOldFile()
        {
            StickerCollection stickerdataset = null;

            // get base path
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            folder += Constant.kRecentStickerList;

            stickerdataset = new StickerCollection();

            try
            {
                if (!await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(folder))
                {
                    return null;
                }

                // The existence check above means OpenIfExists only opens the file here.
                var file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(folder, CreationCollisionOption.OpenIfExists);

                using (Stream stream = await file.OpenStreamForReadAsync())
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(StickerCollection));

                    stickerdataset = (StickerCollection)ser.ReadObject(stream);
                }

                await StoreFolderAccess.LocalUserFolder.DeleteFileAsync(folder);
            }
            catch (Exception e)
            {
                LogHelper.LogWar("LoadRecentStickerList Exception: {0}", e.Message);

                return null;
            }

            return stickerdataset;
        }
        #endregion

        #region Sticker List Manage
        /// <summary>
        /// Writes the whole page list to the new-format file, replacing it. Callers cannot await
        /// this method, and errors are only logged.
        /// </summary>
        public async void SaveStickerLogo()
        {
            if (StickerDataSet.StickerLogoDatas == null || StickerDataSet.StickerLogoDatas.Count == 0)
            {
                return;
            }

            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return;
            }

            folder += Constant.kSrickerLogoListNewFile;

            try
            {
                var file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(folder, CreationCollisionOption.ReplaceExisting);

                using (Stream stream = await file.OpenStreamForWriteAsync())
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(StickerLogoCollection));

                    ser.WriteObject(stream, StickerDataSet.StickerLogoDatas);
                }
            }
            catch (Exception e)
            {
                LogHelper.LogWar("SaveStickerLogo Exception : {0}", e.Message);
            }
        }

        /// <summary>
        /// If the name-list file exists it is used; otherwise the serialized page collection is
        /// read. An error during the existence check counts as absent.
        /// </summary>
        async Task<StickerLogoCollection> LoadStickerLogo()
        {
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            string oldFile = folder + Constant.kSrickerLogoListOldFile;

            bool usable = false;

            try
            {
                if (await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(oldFile))
                {
                    usable = true;
                }
            }
            catch
            {

            }

            if (!usable)
            {
                return await LoadStickerLogoFromNewFile();
            }

            return await LoadStickerLogoFromOldFile();
        }

        /// <summary>
        /// Deserializes the saved page collection and deletes the file once read, so later starts
        /// rebuild pages unless SaveStickerLogo has written it again. A missing file is created
        /// empty by OpenIfExists, deserializing it fails, and the catch returns null, so
        /// EnumStickerData keeps the enumerated pages.
        /// </summary>
        async Task<StickerLogoCollection> LoadStickerLogoFromNewFile()
        {
            StickerLogoCollection stickerdataset = null;

            // get base path
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            folder += Constant.kSrickerLogoListNewFile;

            stickerdataset = new StickerLogoCollection();

            try
            {
                var file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(folder, CreationCollisionOption.OpenIfExists);
                using (Stream stream = await file.OpenStreamForReadAsync())
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(StickerLogoCollection));

                    stickerdataset = (StickerLogoCollection)ser.ReadObject(stream);
                }

                await StoreFolderAccess.LocalUserFolder.DeleteFileAsync(folder);
            }
            catch (Exception e)
            {
                LogHelper.LogWar("Load New StickerLogoList Exception: {0}", e.Message);

                return null;
            }

            return stickerdataset;
        }

        /// <summary>
        /// Reads a list of category names and turns it into pages, so it has to run after the pages
        /// are built, as EnumStickerData ensures. The file is deleted after reading. Categories
        /// missing from the list are absent from the result and, once EnumStickerData installs it,
        /// from the keyboard; an empty list yields an empty collection, which EnumStickerData
        /// ignores.
        /// </summary>
        async Task<StickerLogoCollection> LoadStickerLogoFromOldFile()
        {
            StickerLogoCollection stickerdataset = null;

            // get base path
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            folder += Constant.kSrickerLogoListOldFile;

            stickerdataset = new StickerLogoCollection();

            List<string> data = new List<string>();

            try
            {
                if (!await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(folder))
                {
                    return null;
                }

                var file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(folder, CreationCollisionOption.OpenIfExists);

                using (Stream stream = await file.OpenStreamForReadAsync())
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(List<string>));

                    data = (List<string>)ser.ReadObject(stream);
                }

                await StoreFolderAccess.LocalUserFolder.DeleteFileAsync(folder);
            }
            catch (Exception e)
            {
                LogHelper.LogWar("Load Old StickerLogoList Exception: {0}", e.Message);

                return null;
            }

            if (data.Count > 0)
            {
                foreach (var item in data)
                {
                    // Names are mapped to every page of that category, and unknown names
                    // are dropped.
                    foreach (var logo in StickerDataSet.StickerLogoDatas.Where(d => d.StickerName == item))
                    {
                        stickerdataset.Add(logo);
                    }
                }
            }

            return stickerdataset;
        }
        #endregion
        #region Sticker List Manage

        /// <summary>
        /// Serializes StickerInfoQueryMap to the shop file, replacing it; callers cannot await it
        /// and errors are only logged.
        /// </summary>
        async void SaveStickerShopData()
        {
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return;
            }

            folder += Constant.kStickerShopFile;

            try
            {
                var file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(folder, CreationCollisionOption.ReplaceExisting);

                using (Stream stream = await file.OpenStreamForWriteAsync())
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(Dictionary<string, StickerInfoData>));

                    ser.WriteObject(stream, StickerInfoQueryMap);
                }
            }
            catch (Exception e)
            {
                LogHelper.LogWar("SaveStickerShopDate Exception : {0}", e.Message);
            }
        }

        /// <summary>
        /// Any failure, including reading a newly created empty file, leaves the empty dictionary
        /// created before the try, so once the user directory is known callers get an empty map
        /// rather than null. Unlike the logo files, this file is not deleted after reading.
        /// </summary>
        async Task<Dictionary<string, StickerInfoData>> LoadStickerShopData()
        {
            Dictionary<string, StickerInfoData> stickerdataset = null;

            // get base path
            string folder = PrilalixCoreProvider.GetUserDirectory();

            if (string.IsNullOrEmpty(folder))
            {
                return null;
            }

            folder += Constant.kStickerShopFile;

            stickerdataset = new Dictionary<string, StickerInfoData>();

            try
            {
                var file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(folder, CreationCollisionOption.OpenIfExists);

                using (Stream stream = await file.OpenStreamForReadAsync())
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(Dictionary<string, StickerInfoData>));

                    stickerdataset = (Dictionary<string, StickerInfoData>)ser.ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                LogHelper.LogWar("GetStickerShopDate Exception : {0}", e.Message);
            }

            return stickerdataset;
        }
        #endregion
        /// <summary>
        /// Reports a finished download: the URL template is filled with uid, session ID, sticker
        /// name and version, posted with an empty body, and the response code is only logged, as 0
        /// when absent.
        /// </summary>
        public void NotifyDownloadSticker(string sticker_name)
        {
            String curl = StickerManager.GetChartletUrl(ChartletUrl.NotifySeverDownloadStatus);
            String url = String.Format(curl, PrilalixCoreProvider.GetUid(), PrilalixCoreProvider.GetSessionID(), sticker_name, PrilalixCoreProvider.GetYXVersion());
            MemoryStream requestContent = new MemoryStream();
            PrilalixWebClient webClient = new PrilalixWebClient();
            webClient.PostStringAsync(url, requestContent).ContinueWithStandard(task =>
            {
                var responseToString = task.Result;
                if (!string.IsNullOrWhiteSpace(responseToString))
                {
                    IDictionary<string, object> bag = new Dictionary<string, object>();
                    object code = null;
                    bag = JsonParser.FromJson(responseToString);
                    int iCode = 0;
                    if (bag.TryGetValue("code", out code) && code != null)
                    {
                        iCode = Convert.ToInt16(code);
                    }
                    LogHelper.LogApp("DownloadSticker Code : {0}", iCode);
                }
            });
        }

        /// <summary>
        /// Asks the server for the newest sticker timetag. A missing session ID is logged, but the
        /// request still goes out. The Cache-Control max-age directive allows a response up to an
        /// hour old.
        /// </summary>
        public void NotifyStickerNewFlag()
        {
            string sessionID = PrilalixCoreProvider.GetSessionID();

            if (string.IsNullOrEmpty(sessionID))
            {
                LogHelper.LogErr("NotifyStickerNewFlag SessionID Null");
            }

            string curl = StickerManager.GetChartletUrl(ChartletUrl.NewestStickerTime);

            string url = string.Format(curl, PrilalixCoreProvider.GetUid(), sessionID, PrilalixCoreProvider.GetYXVersion());
            IDictionary<object, string> headers = new Dictionary<object, string>();
            headers[HttpRequestHeader.CacheControl] = "max-age=3600";
            MemoryStream requestContent = new MemoryStream();
            PrilalixWebClient webClient = new PrilalixWebClient();
            webClient.Headers = headers;
            webClient.PostStringAsync(url, requestContent).ContinueWithStandard(task =>
            {
                var responseToString = task.Result;

                if (!string.IsNullOrEmpty(responseToString))
                {
                    IDictionary<string, object> bag = new Dictionary<string, object>();
                    object outvalue = null;
                    bag = JsonParser.FromJson(responseToString);
                    int code = 0;
                    long time = 0;
                    long gameNewTimetag = 0;

                    if (bag.TryGetValue("code", out outvalue) && outvalue != null)
                    {
                        code = Convert.ToInt16(outvalue);
                    }
                    if (bag.TryGetValue("timeTag", out outvalue) && outvalue != null)
                    {
                        time = Convert.ToInt64(outvalue);
                    }
                    if (bag.TryGetValue("gameLastCreateTime", out outvalue) && outvalue != null)
                    {
                        gameNewTimetag = Convert.ToInt64(outvalue);
                    }

                    // Only a 200 response with a newer timetag raises the flag and persists the
                    // response: stored 100 and server 120 set it, while server 100 changes
                    // nothing. The game timetag below updates in memory whatever the code and is
                    // not saved here.
                    if (code == 200 && time > _stickerNewTimetag)
                    {
                        _stickerNewTimetag = time;

                        SetHasNewEmoticonFlagTrue();

                        SaveNewStickerTimetag(responseToString);
                    }

                    if (gameNewTimetag > _gameNewTimetag) {
                        _gameNewTimetag = gameNewTimetag;
                    }
                }
            });
        }

        /// <summary>
        /// Fetches shop banners in either of two response shapes. A non-empty list under the
        /// banners tag yields one BannerData per element; otherwise a 200 response is read as a
        /// single banner from its top-level fields. The collection is assigned on the UI dispatcher
        /// even when empty, e.g. for a non-200 response without a list.
        /// </summary>
        public void RemoteGetBanners()
        {
            string sessionID = PrilalixCoreProvider.GetSessionID();

            if (string.IsNullOrEmpty(sessionID))
            {
                LogHelper.LogErr("RemoteGetBanners SessionID Null");
            }

            string curl = StickerManager.GetChartletUrl(ChartletUrl.Banner);

            string url = string.Format(curl, PrilalixCoreProvider.GetUid(), sessionID, PrilalixCoreProvider.GetYXVersion());
            
            IDictionary<object, string> headers = new Dictionary<object, string>();
            headers[HttpRequestHeader.CacheControl] = "max-age=3600";
            MemoryStream requestContent = new MemoryStream();
            PrilalixWebClient webClient = new PrilalixWebClient();
            webClient.Headers = headers;
            webClient.PostStringAsync(url, requestContent).ContinueWithStandard(async task =>
            {
                var responseToString = task.Result;
                if (!string.IsNullOrEmpty(responseToString))
                {
                    var bannerDatas = new ObservableCollection<BannerData>();

                    IDictionary<string, object> bannerBag = new Dictionary<string, object>();
                    bool isInnerTag = false;
                    bannerBag = JsonParser.FromJson(responseToString);
                    object outvalue = null;
                    int code = 0;

                    if (bannerBag.TryGetValue("code", out outvalue) && outvalue != null)
                    {
                        code = Convert.ToInt16(outvalue);
                    }

                    if (bannerBag.TryGetValue(Constant.kChartletShopBannerBannersTag, out outvalue) && outvalue != null)
                    {
                        var bannersList = outvalue as List<object>;

                        if (bannersList != null && bannersList.Count > 0)
                        {
                            isInnerTag = true;

                            foreach (var item in bannersList)
                            {
                                var banner = item as Dictionary<string, object>;

                                var data = new BannerData();

                                if (banner.TryGetValue(Constant.kChartletShopBannersLinkTag, out outvalue) && outvalue != null)
                                {
                                    data.Link = Convert.ToString(outvalue);
                                }
                                if (banner.TryGetValue(Constant.kChartletShopBannersIDTag, out outvalue) && outvalue != null)
                                {
                                    data.Content = Convert.ToString(outvalue);
                                }
                                if (banner.TryGetValue(Constant.kChartletShopBannersDescTag, out outvalue) && outvalue != null)
                                {
                                    data.Desc = Convert.ToString(outvalue);
                                }

                                bannerDatas.Add(data);
                            }
                        }
                    }

                    // The single-banner shape is used only when no list was found; a list response
                    // is accepted whatever its code.
                    if (!isInnerTag && code == 200)
                    {
                        var data = new BannerData();

                        if (bannerBag.TryGetValue(Constant.kChartletShopBannerContentTag, out outvalue) && outvalue != null)
                        {
                            data.Content = Convert.ToString(outvalue);
                        }
                        if (bannerBag.TryGetValue(Constant.kChartletShopBannerIDTag, out outvalue) && outvalue != null)
                        {
                            data.Id = Convert.ToString(outvalue);
                        }
                        if (bannerBag.TryGetValue(Constant.kChartletShopBannerLinkTag, out outvalue) && outvalue != null)
                        {
                            data.Link = Convert.ToString(outvalue);
                        }
                        if (bannerBag.TryGetValue(Constant.kChartletShopBannerStateTag, out outvalue) && outvalue != null)
                        {
                            data.State = Convert.ToUInt16(outvalue);
                        }
                        if (bannerBag.TryGetValue(Constant.kChartletShopBannerTimetagTag, out outvalue) && outvalue != null)
                        {
                            data.Timetag = Convert.ToUInt64(outvalue);
                        }
                        if (bannerBag.TryGetValue(Constant.kChartletShopBannerTypeTag, out outvalue) && outvalue != null)
                        {
                            data.Type = Convert.ToUInt16(outvalue);
                        }

                        bannerDatas.Add(data);
                    }

                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                    CoreDispatcherPriority.Normal,
                    () =>
                    {
                        StickerDataSet.BannerDatas = bannerDatas;
                    });
                }
            });
        }

        /// <summary>
        /// Builds the category list URL from uid, session ID and version; a missing session ID is
        /// logged and formatted in anyway.
        /// </summary>
        public string ChartletListServerUrl
        {
            get
            {
                string uid = PrilalixCoreProvider.GetUid();
                uint version = PrilalixCoreProvider.GetYXVersion();
                string sessionID = PrilalixCoreProvider.GetSessionID();

                if (string.IsNullOrEmpty(sessionID))
                {
                    LogHelper.LogErr("ChartletListServerUrl SessionID Null");
                }

                string curl = StickerManager.GetChartletUrl(ChartletUrl.StickerList);

                return string.Format(curl, uid, sessionID, version);
            }
        }

        /// <summary>
        /// Downloads the shop category list. Each entry goes through ParseChartletFromJSONData,
        /// which also stores it in StickerInfoQueryMap, so the map is complete before
        /// SaveStickerShopData writes it. The list object is then built on the UI dispatcher. A
        /// response without a 'categorys' list does nothing.
        /// </summary>
        public async void RequestChartletListFromServer()
        {
            Dictionary<string, object> bag = new Dictionary<string, object>();

            var webResponse = await YxWebClientHelper.YxWebRequest(bag, ChartletListServerUrl);

            var responseObj = StickerManager.RetrieveContentFromResponse(webResponse, "categorys", false);

            var categoryList = responseObj as IList<object>;

            if (categoryList != null)
            {
                List<StickerInfoData> dataList = new List<StickerInfoData>();

                foreach (var stickerObj in categoryList)
                {
                    var dataObj = stickerObj as Dictionary<string, object>;

                    var data = ParseChartletFromJSONData(dataObj);

                    dataList.Add(data);
                }

                SaveStickerShopData();

                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                    CoreDispatcherPriority.Normal,
                    () =>
                    {
                        StickerShopListDataCollection data = new StickerShopListDataCollection(dataList);
                        StickerDataSet.StickerShopListData = data;
                    });
            }
        }

        public string ChartletServerUrl
        {
            get
            {
                return StickerManager.GetChartletUrl(ChartletUrl.ChartletShop);
            }
        }

        /// <summary>
        /// Fetches one category by ID; the parsed entry is also stored in StickerInfoQueryMap.
        /// Returns null when the response holds no 'category' object.
        /// </summary>
        public async Task<StickerInfoData> RequestChartletInfoFromServer(string chartletID)
        {
            Dictionary<string, object> bag = new Dictionary<string, object>();

            bag["name"] = chartletID;

            bag["version"] = PrilalixCoreProvider.GetYXVersion();

            bag["uid"] = PrilalixCoreProvider.GetUid();

            var webResponse = await YxWebClientHelper.YxWebRequest(bag, ChartletServerUrl);

            var responseObj = StickerManager.RetrieveContentFromResponse(webResponse, "category", true);

            var stickerObj = responseObj as Dictionary<string, object>;

            if (stickerObj != null)
            {
                var data = ParseChartletFromJSONData(stickerObj);

                return data;
            }

            return null;
        }

        /// <summary>
        /// Wraps StickerManager's parser with two side effects: the entry replaces any same-named
        /// entry in StickerInfoQueryMap, and NewChartlet becomes true only for a category absent
        /// from StickerQueryMap whose Timetag equals a nonzero _stickerNewTimetag, e.g. 120 and
        /// 120.
        /// </summary>
        StickerInfoData ParseChartletFromJSONData(Dictionary<string, object> jsonBag)
        {
            var data = StickerManager.ParseChartletFromJSONData(jsonBag);

            StickerInfoQueryMap[data.Name] = data;

            if (!StickerExist(data.Name))
            {
                data.NewChartlet = _stickerNewTimetag != 0 && (long)data.Timetag == _stickerNewTimetag;
            }
            else
            {
                data.NewChartlet = false;
            }

            return data;
        }

        /// <summary>
        /// Parses shop JSON entries field by field into StickerInfoData, stores each in
        /// StickerInfoQueryMap and orders the result with categories not present locally first.
        /// With theStickerName the first entry becomes the detail view; otherwise the whole list
        /// becomes the shop list, both assigned on the UI dispatcher.
        /// </summary>
        async void ParseStickersFromShop(List<object> stickers, bool theStickerName = false)
        {
            List<StickerInfoData> datas = new List<StickerInfoData>();
            List<StickerInfoData> downloadedDatas = new List<StickerInfoData>();
            foreach (object stickerObject in stickers)
            {
                var sticker = stickerObject as Dictionary<string, object>;
                var stickerData = new StickerInfoData();
                var outvalue = (object)null;
                if (sticker.TryGetValue(Constant.kStickerShopCatalogNameTag, out outvalue) && outvalue != null)
                {
                    stickerData.Name = Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogTitleTag, out outvalue) && outvalue != null)
                {
                    stickerData.Title = Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogAuthorTag, out outvalue) && outvalue != null)
                {
                    stickerData.Author = Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogDescriptionTag, out outvalue) && outvalue != null)
                {
                    stickerData.Desc = Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogTimeTag, out outvalue) && outvalue != null)
                {
                    stickerData.Timetag = Convert.ToUInt64(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogURLPrefixTag, out outvalue) && outvalue != null)
                {
                    stickerData.Prefix = Convert.ToString(outvalue).Contains("http") ? Convert.ToString(outvalue) : ("http://" + Convert.ToString(outvalue));
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogCoverUrlTag, out outvalue) && outvalue != null)
                {
                    stickerData.CoverUrl = stickerData.Prefix + Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogPreviewTag, out outvalue) && outvalue != null)
                {
                    stickerData.Preview = stickerData.Prefix + Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogSizeTag, out outvalue) && outvalue != null)
                {
                    stickerData.Size = Convert.ToUInt64(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogBigIconTag, out outvalue) && outvalue != null)
                {
                    stickerData.BigIcon = stickerData.Prefix + Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogAndroidUrlTag, out outvalue) && outvalue != null)
                {
                    stickerData.AndroidUrl = stickerData.Prefix + Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogIOSUrlTag, out outvalue) && outvalue != null)
                {
                    stickerData.IosUrl = stickerData.Prefix + Convert.ToString(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogStateTag, out outvalue) && outvalue != null)
                {
                    stickerData.State = Convert.ToUInt16(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogTimeLimitTag, out outvalue) && outvalue != null)
                {
                    stickerData.TimeLimit = Convert.ToBoolean(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogStickerTypeTag, out outvalue) && outvalue != null)
                {
                    stickerData.StickerType = Convert.ToUInt16(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogTypeTag, out outvalue) && outvalue != null)
                {
                    stickerData.Type = Convert.ToUInt16(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogCountTag, out outvalue) && outvalue != null)
                {
                    stickerData.Count = Convert.ToUInt16(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogPublicAccountPIdTag, out outvalue) && outvalue != null)
                {
                    stickerData.RelatedPAID = Convert.ToUInt32(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogPublicAccountNickTag, out outvalue) && outvalue != null)
                {
                    stickerData.RelatedPANick = Convert.ToString(outvalue);
                }
                // The sound type is read only when the sound flag is true, and a name that
                // Enum.TryParse does not recognise leaves SoundType unchanged.
                if (sticker.TryGetValue(Constant.kStickerShopCatalogSoundTag, out outvalue) && outvalue != null)
                {
                    if ((stickerData.SoundChartlet = Convert.ToBoolean(outvalue)))
                    {
                        if (sticker.TryGetValue(Constant.kStickerShopCatalogSoundTypeTag, out outvalue) && outvalue != null)
                        {
                            StickerSoundType soundType;

                            if (Enum.TryParse(Convert.ToString(outvalue), out soundType))
                            {
                                stickerData.SoundType = soundType;
                            }
                        }
                    }
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogHasFilterTag, out outvalue) && outvalue != null)
                {
                    stickerData.HasFilter = Convert.ToBoolean(outvalue);
                }
                if (sticker.TryGetValue(Constant.kStickerShopCatalogFilterTag, out outvalue) && outvalue != null)
                {
                    stickerData.FilterUrl = stickerData.Prefix + Convert.ToString(outvalue);
                }
                // Related app info is read only for Type 2 entries and needs at least four
                // '##'-separated parts; fewer parts leave the related app fields unset.
                if (stickerData.Type == 2 && sticker.TryGetValue(Constant.kStickerShopCatalogRelatedAppInfoTag, out outvalue) && outvalue != null)
                {
                    // by @"##"
                    // 1 iOS Url Scheme
                    // 2 Android Url Scheme
                    // 3 Name
                    // 4 Install Url
                    string strValue = Convert.ToString(outvalue);
                    string separator = @"##";
                    string[] values = strValue.Split(new[] { separator }, StringSplitOptions.None);
                    if (values.ToList().Count >= 4)
                    {
                        stickerData.RelatedAppIOSUrlScheme = values[0];
                        stickerData.RelatedAppAndroidUrlScheme = values[1];
                        stickerData.RelatedAppName = values[2];
                        stickerData.RelatedAppInstallUrl = values[3];
                    }
                }

                // StickerType 1 selects .gif originals in the preview list; any other value
                // selects .png.
                stickerData.PreviewsUrl = GetPreviews(stickerData.Prefix, stickerData.Name, stickerData.Count, stickerData.StickerType == 1);

                // The map written here belongs to the service DataCenter returns, while
                // NewChartlet is decided from this instance's timetag.
                var stickerService = DataCenter.GetService<StickerService>();
                stickerService.StickerInfoQueryMap[stickerData.Name] = stickerData;

                if (!stickerService.StickerExist(stickerData.Name))
                {
                    stickerData.NewChartlet = _stickerNewTimetag != 0 && (long)stickerData.Timetag == _stickerNewTimetag;

                    datas.Add(stickerData);
                }
                else
                {
                    stickerData.NewChartlet = false;

                    downloadedDatas.Add(stickerData);
                }
            }

            // Categories already present locally are appended after the rest, so new ones lead the
            // list.
            datas.AddRange(downloadedDatas);
            SaveStickerShopData();

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                CoreDispatcherPriority.Normal,
                () =>
                {
                    if (theStickerName)
                    {
                        if (datas.Count > 0)
                        {
                            StickerShopListItemData data = new StickerShopListItemData(datas[0]);
                            StickerDataSet.StickerDetailData = data;
                        }
                    }
                    else
                    {
                        StickerShopListDataCollection data = new StickerShopListDataCollection(datas);
                        StickerDataSet.StickerShopListData = data;
                    }
                });
        }

        ObservableCollection<StickerPreviewData> GetPreviews(string prefixUrl, string stickerName, int stickerCount, bool animation)
        {
            var datas = new ObservableCollection<StickerPreviewData>();
            for (int i = 1; i <= stickerCount; ++i)
            {
                var curStickerName = string.Format("{0:000}", i);
                var previewUrl = prefixUrl + "thumb_" + stickerName + curStickerName + "@2x.png";
                var normalUrl = prefixUrl + stickerName + curStickerName + (animation ? ".gif" : ".png");
                datas.Add(new StickerPreviewData()
                {
                    PreviewUrl = previewUrl,
                    NormalUrl = normalUrl
                });
            }
            return datas;
        }

        public StickerService()
        {
        }
    }
}
