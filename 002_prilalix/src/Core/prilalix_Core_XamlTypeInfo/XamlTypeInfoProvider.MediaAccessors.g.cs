#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_210_TabSwitchControl_Headers(object instance, object Value)
        {
            prilalix.Common.Controls.TabSwitchControl that = (prilalix.Common.Controls.TabSwitchControl)instance;
            that.Headers = (object)Value;
        }

        private object get_211_TabSwitchControl_HeaderTemplate(object instance)
        {
            prilalix.Common.Controls.TabSwitchControl that = (prilalix.Common.Controls.TabSwitchControl)instance;
            return (object)that.HeaderTemplate;
        }
        private void set_211_TabSwitchControl_HeaderTemplate(object instance, object Value)
        {
            prilalix.Common.Controls.TabSwitchControl that = (prilalix.Common.Controls.TabSwitchControl)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_212_TabSwitchControl_SelectedContent(object instance)
        {
            prilalix.Common.Controls.TabSwitchControl that = (prilalix.Common.Controls.TabSwitchControl)instance;
            return (object)that.SelectedContent;
        }


        private object get_213_CustomGroupStyleSelector_Default(object instance)
        {
            prilalix.Common.CustomGroupStyleSelector that = (prilalix.Common.CustomGroupStyleSelector)instance;
            return (object)that.Default;
        }
        private void set_213_CustomGroupStyleSelector_Default(object instance, object Value)
        {
            prilalix.Common.CustomGroupStyleSelector that = (prilalix.Common.CustomGroupStyleSelector)instance;
            that.Default = (global::Windows.UI.Xaml.Controls.GroupStyle)Value;
        }


        private object get_214_CustomGroupStyleSelector_Star(object instance)
        {
            prilalix.Common.CustomGroupStyleSelector that = (prilalix.Common.CustomGroupStyleSelector)instance;
            return (object)that.Star;
        }
        private void set_214_CustomGroupStyleSelector_Star(object instance, object Value)
        {
            prilalix.Common.CustomGroupStyleSelector that = (prilalix.Common.CustomGroupStyleSelector)instance;
            that.Star = (global::Windows.UI.Xaml.Controls.GroupStyle)Value;
        }


        private object get_215_NavigateToPageAction_TargetPage(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction that = (global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            return (object)that.TargetPage;
        }
        private void set_215_NavigateToPageAction_TargetPage(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction that = (global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            that.TargetPage = (string)Value;
        }


        private object get_216_NavigateToPageAction_Parameter(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction that = (global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            return (object)that.Parameter;
        }
        private void set_216_NavigateToPageAction_Parameter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction that = (global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            that.Parameter = (object)Value;
        }

        private object get_217_PhotoHub_PictureTemplate(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.PictureTemplate;
        }
        private void set_217_PhotoHub_PictureTemplate(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.PictureTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_218_PhotoHub_PictureAlbumTemplate(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.PictureAlbumTemplate;
        }
        private void set_218_PhotoHub_PictureAlbumTemplate(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.PictureAlbumTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_219_PhotoHub_GroupedPhotos(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.GroupedPhotos;
        }
        private void set_219_PhotoHub_GroupedPhotos(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.GroupedPhotos = (global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>>)Value;
        }



        private object get_220_Media_File(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.File;
        }
        private void set_220_Media_File(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.File = (global::Windows.Storage.StorageFile)Value;
        }


        private object get_221_Media_Name(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.Name;
        }
        private void set_221_Media_Name(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.Name = (string)Value;
        }


        private object get_222_Media_ContentType(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.ContentType;
        }
        private void set_222_Media_ContentType(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.ContentType = (string)Value;
        }


        private object get_223_Media_FolderRelativeId(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.FolderRelativeId;
        }
        private void set_223_Media_FolderRelativeId(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.FolderRelativeId = (string)Value;
        }


        private object get_224_Media_ParentFolderRelativeId(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.ParentFolderRelativeId;
        }
        private void set_224_Media_ParentFolderRelativeId(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.ParentFolderRelativeId = (string)Value;
        }


        private object get_225_Media_Date(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.Date;
        }
        private void set_225_Media_Date(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.Date = (global::System.DateTime)Value;
        }


        private object get_226_Media_Path(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.Path;
        }
        private void set_226_Media_Path(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.Path = (string)Value;
        }


        private object get_227_Media_FileSize(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.FileSize;
        }
        private void set_227_Media_FileSize(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.FileSize = (global::System.UInt64)Value;
        }


        private object get_228_Media_Thumbnail(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.Thumbnail;
        }
        private void set_228_Media_Thumbnail(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.Thumbnail = (string)Value;
        }


        private object get_229_Media_AlbumName(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.AlbumName;
        }
        private void set_229_Media_AlbumName(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.AlbumName = (string)Value;
        }


        private object get_230_Media_IsVideo(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.IsVideo;
        }


        private object get_231_Media_IsSelected(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.IsSelected;
        }
        private void set_231_Media_IsSelected(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.IsSelected = (bool)Value;
        }


        private object get_232_Media_IsUseOrignal(object instance)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            return (object)that.IsUseOrignal;
        }
        private void set_232_Media_IsUseOrignal(object instance, object Value)
        {
            prilalix.Common.Controls.Media that = (prilalix.Common.Controls.Media)instance;
            that.IsUseOrignal = (bool)Value;
        }



        private object get_233_AlphaKeyGroup_Key(object instance)
        {
            global::prilalix.Common.AlphaKeyGroup<prilalix.Common.Controls.Media> that = (global::prilalix.Common.AlphaKeyGroup<prilalix.Common.Controls.Media>)instance;
            return (object)that.Key;
        }
        private void set_233_AlphaKeyGroup_Key(object instance, object Value)
        {
            global::prilalix.Common.AlphaKeyGroup<prilalix.Common.Controls.Media> that = (global::prilalix.Common.AlphaKeyGroup<prilalix.Common.Controls.Media>)instance;
            that.Key = (string)Value;
        }


        private object get_234_List_Capacity(object instance)
        {
            global::System.Collections.Generic.List<prilalix.Common.Controls.Media> that = (global::System.Collections.Generic.List<prilalix.Common.Controls.Media>)instance;
            return (object)that.Capacity;
        }
        private void set_234_List_Capacity(object instance, object Value)
        {
            global::System.Collections.Generic.List<prilalix.Common.Controls.Media> that = (global::System.Collections.Generic.List<prilalix.Common.Controls.Media>)instance;
            that.Capacity = (int)Value;
        }


        private object get_235_List_Count(object instance)
        {
            global::System.Collections.Generic.List<prilalix.Common.Controls.Media> that = (global::System.Collections.Generic.List<prilalix.Common.Controls.Media>)instance;
            return (object)that.Count;
        }


        private object get_236_PhotoHub_Photos(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.Photos;
        }
        private void set_236_PhotoHub_Photos(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.Photos = (global::System.Collections.Generic.List<prilalix.Common.Controls.MediaAlbum>)Value;
        }


        private object get_237_MediaAlbum_SelectedCount(object instance)
        {
            prilalix.Common.Controls.MediaAlbum that = (prilalix.Common.Controls.MediaAlbum)instance;
            return (object)that.SelectedCount;
        }
        private void set_237_MediaAlbum_SelectedCount(object instance, object Value)
        {
            prilalix.Common.Controls.MediaAlbum that = (prilalix.Common.Controls.MediaAlbum)instance;
            that.SelectedCount = (int)Value;
        }


        private object get_238_MediaAlbum_FolderRelativeId(object instance)
        {
            prilalix.Common.Controls.MediaAlbum that = (prilalix.Common.Controls.MediaAlbum)instance;
            return (object)that.FolderRelativeId;
        }
        private void set_238_MediaAlbum_FolderRelativeId(object instance, object Value)
        {
            prilalix.Common.Controls.MediaAlbum that = (prilalix.Common.Controls.MediaAlbum)instance;
            that.FolderRelativeId = (string)Value;
        }


        private object get_239_MediaAlbum_Thumbnail(object instance)
        {
            prilalix.Common.Controls.MediaAlbum that = (prilalix.Common.Controls.MediaAlbum)instance;
            return (object)that.Thumbnail;
        }
        private void set_239_MediaAlbum_Thumbnail(object instance, object Value)
        {
            prilalix.Common.Controls.MediaAlbum that = (prilalix.Common.Controls.MediaAlbum)instance;
            that.Thumbnail = (string)Value;
        }

        private object get_240_PhotoHub_SelectionMode(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.SelectionMode;
        }
        private void set_240_PhotoHub_SelectionMode(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.SelectionMode = (global::Windows.UI.Xaml.Controls.SelectionMode)Value;
        }


        private object get_241_PhotoHub_SelectionLimit(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.SelectionLimit;
        }
        private void set_241_PhotoHub_SelectionLimit(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.SelectionLimit = (int)Value;
        }


        private object get_242_PhotoHub_ComfirmText(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.ComfirmText;
        }
        private void set_242_PhotoHub_ComfirmText(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.ComfirmText = (string)Value;
        }


        private object get_243_PhotoHub_ComfirmButtonContent(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.ComfirmButtonContent;
        }
        private void set_243_PhotoHub_ComfirmButtonContent(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.ComfirmButtonContent = (string)Value;
        }


        private object get_244_PhotoHub_ComfirmButtonCommand(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.ComfirmButtonCommand;
        }
        private void set_244_PhotoHub_ComfirmButtonCommand(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.ComfirmButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_245_PhotoHub_CurrentPreviewImage(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.CurrentPreviewImage;
        }
        private void set_245_PhotoHub_CurrentPreviewImage(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.CurrentPreviewImage = (object)Value;
        }


        private object get_246_PhotoHub_CurrentPreviewImageIndex(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.CurrentPreviewImageIndex;
        }
        private void set_246_PhotoHub_CurrentPreviewImageIndex(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.CurrentPreviewImageIndex = (int)Value;
        }


        private object get_247_PhotoHub_SelectedItems(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.SelectedItems;
        }

        private object get_248_PhotoHub_FilterVideo(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.FilterVideo;
        }
        private void set_248_PhotoHub_FilterVideo(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.FilterVideo = (bool)Value;
        }


        private object get_249_PhotoHub_OriginalImageVisibility(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.OriginalImageVisibility;
        }
        private void set_249_PhotoHub_OriginalImageVisibility(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.OriginalImageVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }


        private object get_250_PhotoHub_IsLoading(object instance)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            return (object)that.IsLoading;
        }
        private void set_250_PhotoHub_IsLoading(object instance, object Value)
        {
            prilalix.Common.Controls.PhotoHub that = (prilalix.Common.Controls.PhotoHub)instance;
            that.IsLoading = (bool)Value;
        }

        private object get_251_ThumbnailExtension_Url(object instance)
        {
            return (object)global::prilalix.Common.Controls.ThumbnailExtension.GetUrl((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_251_ThumbnailExtension_Url(object instance, object Value)
        {
            global::prilalix.Common.Controls.ThumbnailExtension.SetUrl((global::Windows.UI.Xaml.DependencyObject)instance, (string)Value);
        }

        private object get_252_ThumbnailExtension_ThumbnailSize(object instance)
        {
            return (object)global::prilalix.Common.Controls.ThumbnailExtension.GetThumbnailSize((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_252_ThumbnailExtension_ThumbnailSize(object instance, object Value)
        {
            global::prilalix.Common.Controls.ThumbnailExtension.SetThumbnailSize((global::Windows.UI.Xaml.DependencyObject)instance, (int)Value);
        }

        private object get_253_ThumbnailExtension_ThumbnailMode(object instance)
        {
            return (object)global::prilalix.Common.Controls.ThumbnailExtension.GetThumbnailMode((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_253_ThumbnailExtension_ThumbnailMode(object instance, object Value)
        {
            global::prilalix.Common.Controls.ThumbnailExtension.SetThumbnailMode((global::Windows.UI.Xaml.DependencyObject)instance, (global::Windows.Storage.FileProperties.ThumbnailMode)Value);
        }

        private object get_254_ThumbnailExtension_ThumbnailOptions(object instance)
        {
            return (object)global::prilalix.Common.Controls.ThumbnailExtension.GetThumbnailOptions((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_254_ThumbnailExtension_ThumbnailOptions(object instance, object Value)
        {
            global::prilalix.Common.Controls.ThumbnailExtension.SetThumbnailOptions((global::Windows.UI.Xaml.DependencyObject)instance, (global::Windows.Storage.FileProperties.ThumbnailOptions)Value);
        }


    }
}
#pragma warning restore 1591
