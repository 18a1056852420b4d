/*
 * Shows a music search control inside a popup and reports the user's pick through the Completed
 * event. Show creates the control and popup if needed, clears any earlier selection, hands the
 * control the send command, hooks the back-press handler and displays the popup. The popup closes
 * either when the send command stores the chosen MusicData or when a back press is accepted by the
 * control. Close awaits the popup closing, drops the popup reference and raises Completed, filled
 * from the selection or with empty defaults. MusicCollection and the converter are small helpers
 * for the result list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Data;
using prilalix.Common.Controls;
using prilalix.Common;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using Windows.Storage;
using System.ComponentModel;
using Windows.Security.Cryptography;
using System.Windows.Input;
using Windows.UI.Xaml.Media.Imaging;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace prilalix.CustomTask
{
    public class MusicCollection : System.Collections.ObjectModel.ObservableCollection<MusicData>
    {
        /// <summary>
        /// Adds items one by one, so each item raises its own collection-changed notification
        /// rather than one batch reset.
        /// </summary>
        public void AddRangeEx(IEnumerable<MusicData> datas)
        {
              foreach (MusicData data in datas)
                  this.Add(data);
        }
    }
    public partial class MusicResultControlButtonBGConverter : IValueConverter
    {
   

        /// <summary>
        /// The converter is one-way only, so any attempt to convert back throws
        /// NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
    public class MusicSearchTaskEventArgs : EventArgs
    {
        /// <summary>
        /// When Confirm is false, OnComplete passes empty strings and zeros for every other field.
        /// </summary>
        public MusicSearchTaskEventArgs(bool confirm, string picUrl,string name,int id,string artists,int album_Id,string audio,string album)
        {
            this.Confirm = confirm;
            this.PicUrl = picUrl;
            this.Name = name;
            this.Artists = artists;
            this.ID = id;
            this.AlbumID = album_Id;
            this.Audio = audio;
            this.Album = album;
        }
        public bool Confirm { get; private set; }
        public string PicUrl { get; private set; }
        public string Name { get; private set; }
        public string Artists { get; private set; }
        public int ID { get; private set; }
        public int AlbumID { get; private set; }
        public string Audio { get; private set; }
        public string Album { get; private set; }
    }
    public class MusicData : NotificationObject
    {
        public string MusicID { get; set; }
        public string MusicName { get; set; }
        public string ArtistID { get; set; }
        public string ArtistName { get; set; }
        public string ArtistPicUrl { get; set; }
        public string AlbumID { get; set; }
        public string AlbumName { get; set; }
        public string AlbumPicUrl { get; set; }
        public string MusicUrl { get; set; }
        public string MusicDesc { get; set; }
    }
    public class MusicSearchTask
    {
        public event EventHandler<MusicSearchTaskEventArgs> Completed;
        
        public void Show()
        {

            if (_uiMusicSearchControl == null)
            {
                _uiMusicSearchControl = new  MusicSearchControl();
            }      
            
            // Reset on each Show so that closing by back press reports Confirm false instead of a
            // pick from an earlier session.
            _selectedMusicData = null;
            _uiMusicSearchControl.SendButtonCommand = SendButtonCommand;

            if (_uiPopup == null)
            {
                _uiPopup = new PopupUIBase();
            }

            _uiPopup.ChildElement = _uiMusicSearchControl;
            // Removed before it is subscribed, so a popup reused without being closed first keeps
            // the handler attached once.
            _uiPopup.BackPressed -= new EventHandler<CancelEventArgs>(Popup_BackPressed);
            _uiPopup.BackPressed += new EventHandler<CancelEventArgs>(Popup_BackPressed);
            _uiPopup.Show();
        }

        /// <summary>
        /// Being async void, callers such as the back handler don't wait for it. Completed is
        /// raised only after the popup has finished closing, or at once if there is no popup.
        /// Dropping the popup reference makes the next Show build a new one.
        /// </summary>
        private async void Close()
        {
            if (_uiPopup != null)
            {
                await _uiPopup.CloseAsync();
                _uiPopup = null;
            }
            OnComplete();
        }

        private void OnComplete()
        {
            if (Completed != null)
            {
                // Convert.ToInt32 turns MusicID "123" into 123 and a null id into 0, but a
                // non-numeric id throws FormatException here before Completed is raised.
                MusicSearchTaskEventArgs e = new MusicSearchTaskEventArgs((_selectedMusicData == null ? false : true), _selectedMusicData == null?"":_selectedMusicData.AlbumPicUrl, _selectedMusicData == null ? "" : _selectedMusicData.MusicName, _selectedMusicData == null ? 0 : Convert.ToInt32(_selectedMusicData.MusicID), _selectedMusicData == null ? "" : _selectedMusicData.ArtistName, _selectedMusicData == null ? 0 : Convert.ToInt32(_selectedMusicData.AlbumID), _selectedMusicData == null ? "" : _selectedMusicData.MusicUrl, _selectedMusicData == null ? "" : _selectedMusicData.AlbumName);
                Completed(this, e);
            }
        }
        void Popup_BackPressed(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default back handling. The control's OnBackKeyClick then
            // decides, and a false result keeps the popup open.
            e.Cancel = true;

            bool callBack = true;

            //处理弹出页面
            if (_uiMusicSearchControl != null)
            {
                callBack = _uiMusicSearchControl.OnBackKeyClick();
            }

            if (callBack)
                Close();
        }

        private ICommand SendButtonCommand
        {
            get
            {
                // Each read builds a new command, and Show assigns it to the control once per
                // display.
                return new DelegateCommand<object>((param) =>
                { 
                    // A null parameter or one that isn't a MusicData both leave the selection
                    // null, so Completed reports Confirm false.
                    _selectedMusicData = param == null?null:param as MusicData;
                    Close();
                    return;
                });
            }
        }

        private PopupUIBase _uiPopup;
        private MusicData _selectedMusicData;
        private MusicSearchControl _uiMusicSearchControl;
        }
   
    
}
