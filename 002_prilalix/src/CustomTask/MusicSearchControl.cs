/*
 * Lets the user search a remote music catalogue by typing, browse the results page by page,
 * preview one track on the shared background media player and hand the chosen track to a bound
 * command. SearchTextBox_TextChanged debounces typing, then WebRequest posts the query.
 * ParseSearch and GetMusicData turn the JSON reply into MusicData items, and the view model's
 * SearchResult list is filled or extended on the UI thread. The UI handlers and the request
 * continuation share _searchText, _searchOffset and _searchMore, which decide whether a reply
 * replaces the list, is appended or is dropped. Template parts are looked up and handlers attached
 * only in OnApplyTemplate, so searching starts once the template is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Windows.Input;
using Windows.ApplicationModel.Core;
using Windows.Media.Playback;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Imaging;
using Json;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Common.Controls;

namespace prilalix.CustomTask
{
    public class MusicSearchControl: ContentControl
    {
        /// <summary>
        /// Registered as a dependency property so the host can bind the command; it defaults to
        /// null, in which case the send button does nothing.
        /// </summary>
        public static readonly DependencyProperty SendButtonCommandProperty = DependencyProperty.Register(
            "SendButtonCommand", typeof(ICommand), typeof(MusicSearchControl), new PropertyMetadata(null));

        public ICommand SendButtonCommand
        {
            get { return (ICommand)GetValue(SendButtonCommandProperty); }
            set { SetValue(SendButtonCommandProperty, value); }
        }

        /// <summary>
        /// %PRILALIX_MUSIC_SEARCH% is expanded from the environment in WebRequest; {0} is the
        /// escaped query, {1} the page size and {2} the offset of the first song wanted.
        /// </summary>
        const string kCloudMusicUrlFormat = "%PRILALIX_MUSIC_SEARCH%search/get?src=prilalix&s={0}&type=1&limit={1}&offset={2}";
        /// <summary>
        /// Page size: each request asks for at most 10 songs, and the offset then advances by
        /// however many songs the reply actually contained.
        /// </summary>
        const int kClounMusicSearchLimit = 10;

        /// <summary>
        /// JSON keys of the search reply; the song, artist and album id and name keys share the
        /// same strings because each is looked up in a different nested object.
        /// </summary>
        const string kKeySearchResult = "result";
        const string kKeySearchCode = "code";

        const string kKeyMusicCount = "songCount";
        const string kKeyMusics = "songs";
        const string kKeyMusicID = "id";
        const string kKeyMusicName = "name";

        const string kKeyArtists = "artists";
        const string kKeyArtistID = "id";
        const string kKeyArtistName = "name";
        const string kKeyArtistPicUrl = "picUrl";

        const string kKeyAlbum = "album";
        const string kKeyAlbumID = "id";
        const string kKeyAlbumName = "name";
        const string kKeyAlbumPicUrl = "picUrl";

        const string kKeyAudioUrl = "audio";

        /// <summary>
        /// True means the next reply is appended to the list rather than replacing it, and that an
        /// empty or failed reply shows no tip.
        /// </summary>
        bool _searchMore = false;
        /// <summary>
        /// Number of songs received so far for the current query; ParseSearch adds each page's
        /// count. Two full pages leave it at 20, so the third request asks for offset=20.
        /// </summary>
        int _searchOffset = 0;
        /// <summary>
        /// Query of the latest request; a reply whose query differs from this is ignored.
        /// </summary>
        string _searchText = null;
        MusicData _selectedMusicData = null;
        /// <summary>
        /// Tells OnBackKeyClick whether the result panel is showing and should be closed.
        /// </summary>
        bool _showResultPanelNow = false;
        int _musicTotalCount = 0;
        /// <summary>
        /// The app-wide background player, shared with anything else that uses
        /// BackgroundMediaPlayer.Current.
        /// </summary>
        MediaPlayer _mediaPlayer = BackgroundMediaPlayer.Current;

        Grid _uiSearchPanel;
        Grid _uiResultPanel;
        CustomTextBox _uiSearchTextBox;
        RefreshableListView _uiSearchListView;
        TextBlock _uiSearchNoResultTip;
        Image _uiMusicCoverImage;
        Button _uiMusicControlButton;
        TextBlock _uiMusicName;
        TextBlock _uiMusicArtist;
        Button _uiMusicSendButton;

        /// <summary>
        /// Takes its look from the MusicSearchControlStyle resource and owns a fresh view model.
        /// AutoPlay makes a newly set source start playing without a separate Play call, which
        /// MusicControlButton_Click relies on.
        /// </summary>
        public MusicSearchControl()
        {
            this.Style = Application.Current.Resources["MusicSearchControlStyle"] as Style;
            this.DataContext = new MusicSearchControlVM();

            _mediaPlayer.CurrentStateChanged += MediaPlayer_CurrentStateChanged;
            _mediaPlayer.AutoPlay = true;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The part names are those of the "MusicSearchControlStyle" template.
            _uiSearchPanel = this.GetTemplateChild("SearchPanel") as Grid;
            _uiResultPanel = this.GetTemplateChild("ResultPanel") as Grid;
            _uiSearchTextBox = this.GetTemplateChild("SearchTextBox") as CustomTextBox;
            _uiSearchListView = this.GetTemplateChild("SearchListView") as RefreshableListView;
            _uiSearchNoResultTip = this.GetTemplateChild("SearchNoResultTip") as TextBlock;
            _uiMusicCoverImage = this.GetTemplateChild("MusicCoverImage") as Image;
            _uiMusicControlButton = this.GetTemplateChild("MusicControlButton") as Button;
            _uiMusicName = this.GetTemplateChild("MusicName") as TextBlock;
            _uiMusicArtist = this.GetTemplateChild("MusicArtist") as TextBlock;
            _uiMusicSendButton = this.GetTemplateChild("MusicSendButton") as Button;

            // A template part that is missing or of another type comes back as null from the
            // as-cast, and attaching its handler here then throws.
            _uiSearchTextBox.KeyUp += SearchTextBox_KeyUp;
            _uiSearchTextBox.LostFocus += SearchTextBox_LostFocus;
            _uiSearchTextBox.GotFocus += SearchTextBox_GotFocus;
            _uiSearchTextBox.TextChanged += SearchTextBox_TextChanged;
            _uiSearchListView.Stretching += SearchListView_Stretching;
            _uiSearchListView.StretchingBottom += SearchListView_StretchingBottom;
            _uiSearchListView.SelectionChanged += SearchListView_SelectionChanged;
            _uiMusicControlButton.Click += MusicControlButton_Click;
            _uiMusicSendButton.Click += MusicSendButton_Click;
        }

        /// <summary>
        /// Moves keyboard focus to the list through the main view's dispatcher whenever the list is
        /// stretched, which takes focus away from the search box.
        /// </summary>
        private void SearchListView_Stretching(object sender, EventArgs e)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                _uiSearchListView.Focus(FocusState.Programmatic);
            });
        }

        /// <summary>
        /// Pulling past the bottom of the list asks for the next page of the current query.
        /// </summary>
        private void SearchListView_StretchingBottom(object sender, EventArgs e)
        {
            SearchMore();
        }

        /// <summary>
        /// Passes the track last selected in the list; it is null if nothing has been selected yet.
        /// </summary>
        private void MusicSendButton_Click(object sender, RoutedEventArgs e)
        {
            if (SendButtonCommand != null && SendButtonCommand.CanExecute(_selectedMusicData))
            {
                SendButtonCommand.Execute(_selectedMusicData);
            }
        }

        /// <summary>
        /// Acts on the state mirrored into the view model by MediaPlayer_CurrentStateChanged rather
        /// than asking the player directly. Closed or Stopped loads the selected track's URL and
        /// AutoPlay starts it; Opening matches no case, so a click then does nothing. Any
        /// exception, such as one from a missing selection or a malformed URL, is swallowed and the
        /// click has no effect.
        /// </summary>
        private void MusicControlButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var akey = this.DataContext as MusicSearchControlVM;
                switch (akey.PlayerStatus)
                {
                    case MediaPlayerState.Playing:
                    case MediaPlayerState.Buffering:
                        _mediaPlayer.Pause();
                        break;
                    case MediaPlayerState.Closed:
                    case MediaPlayerState.Stopped:
                        _mediaPlayer.SetUriSource(new Uri(_selectedMusicData.MusicUrl));
                        break;
                    case MediaPlayerState.Paused:
                        _mediaPlayer.Play();
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The view model is updated through the main view's dispatcher so the bound player state
        /// changes on the UI thread.
        /// </summary>
        private void MediaPlayer_CurrentStateChanged(MediaPlayer sender, object args)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                (this.DataContext as MusicSearchControlVM).PlayerStatus = sender.CurrentState;
            });
        }

        /// <summary>
        /// Only a non-null selection switches to the result panel, so clearing the selection does
        /// not bring back the search panel.
        /// </summary>
        private void SearchListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView && (sender as ListView).SelectedItem != null)
            {
                _selectedMusicData = (sender as ListView).SelectedItem as MusicData;
                ShowResultPanel(true);
            }
        }
        private void SearchTextBox_KeyUp(object sender, KeyRoutedEventArgs e)
        {
        }

        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void SearchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Blank text hides both the list and the no-result tip without querying. Otherwise the
        /// list is shown at half opacity while a reply is pending; WebRequest's continuation sets
        /// it back to 1.
        /// </summary>
        private async void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace((sender as TextBox).Text))
            {
                _uiSearchListView.Visibility = Visibility.Collapsed;
                _uiSearchNoResultTip.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (_uiSearchListView.Visibility == Visibility.Collapsed)
                {
                    _uiSearchListView.Visibility = Visibility.Visible;
                    _uiSearchListView.Opacity = 0.5;
                    _uiSearchNoResultTip.Visibility = Visibility.Collapsed;
                }

                // Gives a 500 ms pause before querying; a keystroke followed by another within it
                // sends nothing.
                string typedText = (sender as TextBox).Text;
                await System.Threading.Tasks.Task.Delay(500);
                if (typedText != (sender as TextBox).Text)
                {
                    return;
                }

                // These run before the request builds its URL. A new query therefore always
                // starts at offset 0 and replaces the list instead of appending.
                _searchMore = false;
                _searchOffset = 0;
                WebRequest((sender as TextBox).Text);
            }
        }

        /// <summary>
        /// Swaps between the search panel and the result panel, so exactly one of them is visible
        /// after each call; showing fills the cover, name and artist from the selected track.
        /// </summary>
        private void ShowResultPanel(bool show)
        {
            _showResultPanelNow = show;
            _uiResultPanel.Visibility = (show) ? Visibility.Visible : Visibility.Collapsed;
            _uiSearchPanel.Visibility = (show) ? Visibility.Collapsed : Visibility.Visible;
            if (show)
            {
                if (_selectedMusicData != null)
                {
                    _uiMusicCoverImage.Source = new BitmapImage(new Uri(_selectedMusicData.AlbumPicUrl));
                    _uiMusicName.Text = _selectedMusicData.MusicName;
                    _uiMusicArtist.Text = _selectedMusicData.ArtistName;
                }
            }
            else
            {
                // Hiding ends the preview by clearing the player's source, and any exception from
                // the player is ignored.
                try
                {
                    if (_mediaPlayer.CurrentState > MediaPlayerState.Stopped && _mediaPlayer.CurrentState < MediaPlayerState.Paused && _mediaPlayer.CanPause)
                    {
                        _mediaPlayer.Pause();
                    }

                    _mediaPlayer.SetUriSource(null);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Called by the host on the back key. Returns false when it has handled the key by closing
        /// the result panel, and true when it did nothing and the caller may handle the key.
        /// </summary>
        public bool OnBackKeyClick()
        {
            if (_showResultPanelNow)
            {
                ShowResultPanel(false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads a whole response body as text; a missing response yields null and, for a
        /// first-page search, shows an error tip in place of the list.
        /// </summary>
        private string WebResponseToString(WebResponse webResponse)
        {
            var response = (HttpWebResponse)webResponse;
            if (response == null)
            {
                if (!_searchMore)
                {
                    var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        _uiSearchListView.Visibility = Visibility.Collapsed;
                        _uiSearchNoResultTip.Visibility = Visibility.Visible;
                        _uiSearchNoResultTip.Text = "网络错误";
                    });
                }

                return null;
            }

            using (var stream = new System.IO.StreamReader(response.GetResponseStream()))
            {
                return stream.ReadToEnd();
            }
        }

        /// <summary>
        /// Waits 500 ms, marks the request as a follow-up page, then queries the box's current text
        /// again at the offset that ParseSearch advanced. With the text unchanged, the reply passes
        /// WebRequest's query check and is appended.
        /// </summary>
        private async void SearchMore()
        {
            await System.Threading.Tasks.Task.Delay(500);
            _searchMore = true;

            WebRequest(_uiSearchTextBox.Text);
        }

        /// <summary>
        /// Builds the URL from the current offset, posts it and returns at once; results reach the
        /// list only through the continuation, never through the return value, which is always
        /// null.
        /// </summary>
        private string WebRequest(string searchText)
        {
            // Recorded before the request starts, so a later call overwrites it and any earlier
            // reply still in flight is ignored when it arrives.
            _searchText = searchText;
            string url = string.Format(Environment.ExpandEnvironmentVariables(kCloudMusicUrlFormat), Uri.EscapeDataString(searchText ?? string.Empty), kClounMusicSearchLimit, _searchOffset);

            System.IO.MemoryStream objMemStreamIn = new System.IO.MemoryStream();
            var prilalixWebClient = new PrilalixWebClient();
            // The continuation first restores full opacity, even when the reply is empty or
            // dropped.
            prilalixWebClient.PostStringAsync(url, objMemStreamIn).ContinueWithStandard(async (task) =>
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    _uiSearchListView.Opacity = 1;
                });

                var response = task.Result;
                // A reply to an older query is dropped, so it can't replace a newer query's list
                // or move its offset.
                if (!string.IsNullOrWhiteSpace(response) && searchText == _searchText)
                {
                    // ParseSearch also advances _searchOffset and may show the no-result tip, so
                    // it runs only for a reply that is kept.
                    var datas = ParseSearch(response);

                    // A first page clears and refills the list in one dispatched step; a follow-up
                    // page is appended by AddSearchResult.
                    if (!_searchMore)
                    {
                        var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            (this.DataContext as MusicSearchControlVM).SearchResult.Clear();
                            (this.DataContext as MusicSearchControlVM).SearchResult.AddRangeEx(datas);
                        });

                        await action;
                    }
                    else
                    {
                        AddSearchResult(datas);
                    }
                }
            });

            return null;
        }

        private void InitSearchObservable()
        {
            Func<string, IObservable<string>> search = searchText => Observable.Return(WebRequest(searchText));
            var textWatcher = Observable.FromEventPattern<TextChangedEventArgs>(_uiSearchTextBox, "TextChanged")
                 .Select(e => (e.Sender as TextBox).Text)
                 .Where(text => text.Length > 0)
                 .Do(s => _uiSearchListView.Opacity = 0.5)
                 .Throttle(TimeSpan.FromMilliseconds(500))
                 .SelectMany(txt => search(txt));
        }

        /// <summary>
        /// Returns an empty list for an empty response. The song count goes to _musicTotalCount,
        /// and the offset grows by the number of songs in this page: 0 to 10 for a full first page,
        /// or 10 to 13 when only 3 songs remain.
        /// </summary>
        private List<MusicData> ParseSearch(string response)
        {
            var ret = new List<MusicData>();
            if (string.IsNullOrEmpty(response))
            {
                return ret;
            }

            IDictionary<string, object> dicts = new Dictionary<string, object>();
            dicts = Json.JsonParser.FromJson(response);
            object obj = null;
            if (dicts.TryGetValue(MusicSearchControl.kKeySearchCode, out obj)
                && obj != null)
            {
                var code = Convert.ToInt32(obj);
            }

            // Nested objects are read as Dictionary<string, object> and arrays as List<object>; a
            // songs value of another type counts as no songs.
            if (dicts.TryGetValue(MusicSearchControl.kKeySearchResult, out obj)
                && obj != null)
            {
                var dictResult = obj as Dictionary<string, object>;
                if (dictResult.TryGetValue(MusicSearchControl.kKeyMusicCount, out obj) && obj != null)
                {
                    _musicTotalCount = Convert.ToInt32(obj);
                }
                if (dictResult.TryGetValue(MusicSearchControl.kKeyMusics, out obj) && obj != null)
                {
                    var nodes = obj as List<object>;
                    if (nodes != null && nodes.Count > 0)
                    {
                        _searchOffset += nodes.Count;
                        ret = GetMusicData(nodes);
                    }
                }
            }

            // Only a first page with no songs shows the no-result tip; an empty follow-up page
            // leaves the list already shown untouched.
            if (ret.Count == 0 && !_searchMore)
            {
                var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    _uiSearchListView.Visibility = Visibility.Collapsed;
                    _uiSearchNoResultTip.Visibility = Visibility.Visible;
                    _uiSearchNoResultTip.Text = "无结果";
                });
            }

            return ret;
        }

        /// <summary>
        /// Maps each song object to a MusicData; a key that is absent or null leaves that property
        /// unset. Only the first entry of the artists array is read.
        /// </summary>
        private List<MusicData> GetMusicData(List<object> root)
        {
            List<MusicData> ret = new List<MusicData>();

            foreach (var node in root)
            {
                var dict = node as Dictionary<string, object>;
                MusicData musicData = new MusicData();

                object obj = null;
                if (dict.TryGetValue(MusicSearchControl.kKeyMusicID, out obj) && obj != null)
                {
                    musicData.MusicID = Convert.ToString(obj);
                }
                if (dict.TryGetValue(MusicSearchControl.kKeyMusicName, out obj) && obj != null)
                {
                    musicData.MusicName = Convert.ToString(obj);
                }

                if (dict.TryGetValue(MusicSearchControl.kKeyArtists, out obj) && obj != null)
                {
                    var artists = obj as List<object>;
                    var dictArtist = (artists[0] as Dictionary<string, object>);
                    if (dictArtist.TryGetValue(MusicSearchControl.kKeyArtistID, out obj) && obj != null)
                    {
                        musicData.ArtistID = Convert.ToString(obj);
                    }
                    if (dictArtist.TryGetValue(MusicSearchControl.kKeyArtistName, out obj) && obj != null)
                    {
                        musicData.ArtistName = Convert.ToString(obj);
                    }
                    if (dictArtist.TryGetValue(MusicSearchControl.kKeyArtistPicUrl, out obj) && obj != null)
                    {
                        musicData.ArtistPicUrl = Convert.ToString(obj);
                    }
                }

                if (dict.TryGetValue(MusicSearchControl.kKeyAlbum, out obj) && obj != null)
                {
                    var dictAlbum = obj as Dictionary<string, object>;
                    if (dictAlbum.TryGetValue(MusicSearchControl.kKeyAlbumID, out obj) && obj != null)
                    {
                        musicData.AlbumID = Convert.ToString(obj);
                    }
                    if (dictAlbum.TryGetValue(MusicSearchControl.kKeyAlbumName, out obj) && obj != null)
                    {
                        musicData.AlbumName = Convert.ToString(obj);
                    }
                    if (dictAlbum.TryGetValue(MusicSearchControl.kKeyAlbumPicUrl, out obj) && obj != null)
                    {
                        musicData.AlbumPicUrl = Convert.ToString(obj);
                    }
                }

                if (dict.TryGetValue(MusicSearchControl.kKeyAudioUrl, out obj) && obj != null)
                {
                    musicData.MusicUrl = Convert.ToString(obj);
                }

                // Joins artist and album with a dash: artist A and album B give "A-B", and with
                // both missing the result is just "-".
                musicData.MusicDesc = musicData.ArtistName + "-" + musicData.AlbumName;

                ret.Add(musicData);
            }
            return ret;
        }

        /// <summary>
        /// Appends a follow-up page on the UI thread through this control's own dispatcher, keeping
        /// the items already shown.
        /// </summary>
        private async void AddSearchResult(List<MusicData> datas)
        {
            var action = Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                (this.DataContext as MusicSearchControlVM).SearchResult.AddRangeEx(datas);
            });

            await action;
        }
    }
}
