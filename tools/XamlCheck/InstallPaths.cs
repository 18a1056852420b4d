// Files and folders the code opens from the install folder (paths relative to the app's output folder),
// found by going through every ms-appx:///, ms-appx-web:///, Package.Current.InstalledLocation, StoreFolderAccess.PackageInstalledFolder
// and FileUtilex.GetAppInstallStorageFolder call that opens a file (pictures only shown through a URI are not opened).
// kind: 'f' a file that must exist, 'd' a folder that must exist and hold something.
static class InstallPaths
{
    public static readonly (string path, char kind, string site)[] All =
    {
        // storyboards loaded with XamlReader
        ("View/BeginnersGuide/FadeOutTop.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/FadeOutCenter.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/FadeOutBottom.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/FadeInTop.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/FadeInCenter.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/FadeInBottom.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/Forward.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("View/BeginnersGuide/Goback.xaml", 'f', "003 View/BeginnersGuide.xaml.cs CreateStoryBoard"),
        ("prilalix.Core/Common/Controls/Effect/InFromRight.xaml", 'f', "002 Common/Controls/SlidePrompt.cs GetStoryBoardXaml"),
        ("prilalix.Core/Common/Controls/Effect/SlideRightFadeOut.xaml", 'f', "002 Common/Controls/SlidePrompt.cs GetStoryBoardXaml"),
        // the beginners' guide counts its pages (files named *top*) and shows N_top/center/bottom.png
        ("Assets/BeginnersGuide", 'd', "003 View/BeginnersGuide.xaml.cs CountGuideImages (GetFilesAsync)"),
        ("Assets/BeginnersGuide/1_top.png", 'f', "003 View/BeginnersGuide.xaml SetGridContent"),
        ("Assets/BeginnersGuide/1_center.png", 'f', "003 View/BeginnersGuide.xaml SetGridContent"),
        ("Assets/BeginnersGuide/1_bottom.png", 'f', "003 View/BeginnersGuide.xaml SetGridContent"),
        // data files
        ("Assets/QRCodeMakeupResource/QRCodeMakeup.config", 'f', "003 ViewModel/MyQRCodeVM.cs ReadQRStyleInfoAsync"),
        ("Resources/city.plist", 'f', "002 Data/RegionInfo.cs LoadRegionData"),
        ("Resources/country.txt", 'f', "002 Common/Controls/DateSource.cs"),
        ("Assets/Emoticon/emoji.xml", 'f', "002 Service/StickerService.cs (Constant.kEmojiXmlPath)"),
        ("prilalix.Core/Resources/InteractionEvents.xml", 'f', "002 Da/EventStatistics.cs"),
        ("prilalix.Core/Resources/PrilalixProductUrl.xml", 'f', "002 Common/ServiceAddressManager.cs"),
        ("prilalix.Core/Common/JsBridge/WebViewJsonRPC.js.txt", 'f', "002 Common/JsBridge/WebViewJsonRPC.cs"),
        ("prilalix.Core/Common/JsBridge/ServiceConfig.json", 'f', "002 Common/JsBridge/ServiceManager.cs"),
        ("prilalix.Core/Common/Controls/PrilalixWebViewer/DarkThemeCover.js", 'f', "002 Common/Controls/WebViewComponent.xaml.cs"),
        ("prilalix.Core/Common/Controls/PrilalixWebViewer/SimpleHtmlPage.html", 'f', "002 Common/UserAgentHelper.cs GetDefaultUserAgent (ms-appx-web)"),
        // default pictures opened as files
        ("Assets/PublicAccount/ImageViewerBk.jpg", 'f', "002 Data/RemoteThumbnailedImage.cs, WebViewThumbnailedImage.cs DefaultImage"),
        ("Assets/Faces/default/male_big.png", 'f', "003 ViewModel/HeadIconViewerVM.cs (DefaultImage), TeamMobileAddressBookVM.cs (SaveContactAsync)"),
        ("Assets/Faces/default/male_small.png", 'f', "002 Data/DataConverter.cs -> ImageConverter.CreateTeamPhoto"),
        ("Assets/Faces/default/pa_big.png", 'f', "002 Common/Utilities/PublicAccountUtil.cs GetDefaultPublicAccountHeadIcon"),
        ("Assets/Moment/sns_undownload.png", 'f', "002 Data/RemoteThumbnailedImage.cs, Service/Helpers/SnsHelper.cs SnsImageDefault"),
        ("Assets/Session/Msg/DefaultCover.png", 'f', "002 Common/PraseWebPageForShare.cs GetImageAsync"),
        ("Assets/Logo/300x300.png", 'f', "002 Common/Utilities/ContactsManager.cs (contact picture)"),
        ("Assets/Chartlet/ChartletShopItemDefault.png", 'f', "002 Common/Controls/AnimatedSource.cs SetDefaultSource (DefaultUri of EmojiKeyboard, 003 StickerDetailControl)"),
        ("Assets/Sticker/Src/prx/prx_01.png", 'f', "002 Common/Controls/AnimatedSource.cs (a built-in sticker's SourceFilePath)"),
        // built-in sticker packs: the subfolders of Assets/Sticker/Src, each with its files
        ("Assets/Sticker/Src", 'd', "002 Service/StickerService.cs EnumLocalStickerData"),
        ("Assets/Sticker/Src/prx", 'd', "002 Service/StickerService.cs EnumLocalStickerData (GetFilesAsync)"),
    };

    /// <summary>Opened by the code but not shipped, on purpose (README, "Data files", Not written).</summary>
    public static readonly (string path, string why)[] Absent =
    {
        ("prilalix.Core/Common/Utilities/System/PrilalixCallCantacts.xml", "only the maker has its call-service numbers; the reader logs and retries at the next sign-in"),
    };
}
