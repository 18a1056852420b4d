/*
 * Runs a swipe-driven beginner's guide made of numbered frames, each drawn as top, center and
 * bottom images, and opens the login page after the last frame. Two grids take turns: one animates
 * the current frame out or an earlier frame in, while the other carries the neighbouring frame,
 * and they swap roles when the same direction repeats. Animations are storyboards read as XAML
 * text from package files, cached by name and parsed anew for each run. A swipe starts a
 * transition only when none is running, and the middle storyboard's completion clears that flag
 * and moves the frame index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage;
using Windows.Storage.Compression;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.View
{
    public partial class BeginnersGuide : AwarePage
    {
        /// <summary>
        /// Set by the manipulation handler before a transition starts and cleared only in
        /// completion actions, so swipes during a transition are ignored.
        /// </summary>
        private bool _isAnimating;

        /// <summary>
        /// Grid that runs the frame animation; starts as Grid1 and trades places with _backGrid in
        /// SwapAnimationGrid.
        /// </summary>
        private Grid _animationGrid;
        private Grid _backGrid;
        private readonly string sourceDir = "Assets/BeginnersGuide";

        /// <summary>
        /// Count of guide files whose name contains "top", one per frame; it stays 0 until
        /// CountGuideImages finishes its file query.
        /// </summary>
        private int MaxFrameCount;
        /// <summary>
        /// One-based index of the frame on screen; frame n uses n_top.png, n_center.png and
        /// n_bottom.png.
        /// </summary>
        private int _currentFrameIndex = 1;
        /// <summary>
        /// Direction of the last transition; it starts as None, so the first transition never swaps
        /// grids.
        /// </summary>
        private AnimationDirection _animationDirection;
        /// <summary>
        /// Maps storyboard file name to its XAML text, so each file is read from the package once.
        /// </summary>
        private Dictionary<string, string> _storyBoardXamlCache = new Dictionary<string, string>();

        public BeginnersGuide()
        {
            this.InitializeComponent();
            this._animationGrid = this.Grid1;
            this._backGrid = this.Grid2;
            this.CountGuideImages();
        }

        #region 方法

        /// <summary>
        /// Declared async void, so the constructor returns before the count is known.
        /// </summary>
        private async void CountGuideImages()
        {
            var files = await prilalix.Common.StoreFolderAccess.PackageInstalledFolder.GetFilesAsync(this.sourceDir);
            var exceptedFiles = files.Where(c => c.Name.Contains("top"));
            this.MaxFrameCount = exceptedFiles.Count();
        }

        private void SwapAnimationGrid()
        {
            Grid temp = _animationGrid;
            _animationGrid = _backGrid;
            _backGrid = temp;
        }

        /// <summary>
        /// Only the text is cached; XamlReader.Load builds a new Storyboard on each call, so one
        /// file can drive several grids at once. The result is null if the XAML root is not a
        /// Storyboard.
        /// </summary>
        private async System.Threading.Tasks.Task<Storyboard> CreateStoryBoard(string filename)
        {
            string xaml = string.Empty;
            if (_storyBoardXamlCache.ContainsKey(filename))
            {
                xaml = _storyBoardXamlCache[filename];
            }
            else
            {
                string path = System.IO.Path.Combine("/View/BeginnersGuide", filename);
                var file = await prilalix.Common.StoreFolderAccess.PackageInstalledFolder.GetFileAsync(path);
                var file_value = await FileIO.ReadTextAsync(file);
                xaml = file_value;
                _storyBoardXamlCache[filename] = xaml;
            }

            var storyboard = XamlReader.Load(xaml) as Storyboard;

            return storyboard;
        }

        private void ShowNextFrame()
        {
            // After a forward step the back grid already shows the current frame, so swapping
            // makes it the grid that animates out.
            if (_animationDirection == AnimationDirection.Next)
            {
                this.SwapAnimationGrid();
            }
            _animationDirection = AnimationDirection.Next;
            this.BeginSlideUpBackGridAnimation();

            _animationGrid.Visibility = Visibility.Visible;
            var filenames = new string[] { "FadeOutTop.xaml", "Forward.xaml", "FadeOutBottom.xaml" };
            this.SetStoryBoardForGrid(filenames, _animationGrid, new Action(()=> {
                _isAnimating = false;
                _animationGrid.Visibility = Visibility.Collapsed;
                ++_currentFrameIndex;
                // With MaxFrameCount 3, finishing the step from frame 3 raises the index to 4, so
                // the launched flag is set and the login page opens.
                if (_currentFrameIndex > MaxFrameCount)
                {
                    prilalix.Service.Helpers.SettingHelper.SetAppLaunchedFlag();
                    this.NavigateToLoginPage();
                }
            }));
        }

        private void BeginSlideUpBackGridAnimation()
        {
            // Loads the following frame into the back grid so it fades in under the outgoing one.
            this.SetGridContent(_backGrid, this._currentFrameIndex + 1);
            this._backGrid.Visibility = Visibility.Visible;
            var filenames = new string[] { "FadeInTop.xaml", "FadeInCenter.xaml", "FadeInBottom.xaml" };
            this.SetStoryBoardForGrid(filenames, _backGrid);
        }

        private void ShowPreviousFrame()
        {
            // Mirrors the forward case: after a backward step the back grid holds the frame now on
            // screen.
            if (_animationDirection == AnimationDirection.Previous)
            {
                this.SwapAnimationGrid();
            }
            // The earlier frame is loaded into the animation grid, which slides in with Goback
            // while the back grid fades out.
            this.SetGridContent(_animationGrid, this._currentFrameIndex - 1);
            this.BeginSlideDownBakcGridAnimation();
            _animationGrid.Visibility = Visibility.Visible;
            var filenames = new string[] { "FadeInTop.xaml", "Goback.xaml", "FadeInTop.xaml" };
            Action action = new Action(() =>
            {
                _isAnimating = false;
                --_currentFrameIndex;
            });
            this.SetStoryBoardForGrid(filenames, _animationGrid, action);
        }

        private void BeginSlideDownBakcGridAnimation()
        {
            _animationDirection = AnimationDirection.Previous;
            this._backGrid.Visibility = Visibility.Visible;
            var filenames = new string[] { "FadeOutTop.xaml", "FadeOutCenter.xaml", "FadeOutBottom.xaml" };
            Action action = new Action(()=> {
                this._backGrid.Visibility = Visibility.Collapsed;
            });
            this.SetStoryBoardForGrid(filenames, _backGrid, action);
        }

        /// <summary>
        /// Storyboard i targets child i of the grid, so the grid needs at least as many children as
        /// there are files. The action goes on the middle storyboard: for three files, 3 / 2 = 1,
        /// the center one. Each storyboard starts as soon as it is loaded, so starts may be
        /// staggered by file reads.
        /// </summary>
        private async void SetStoryBoardForGrid(string[] source, Grid target, Action action = null)
        {
            for (int i = 0; i < source.Length; i++)
            {
                var animation = await CreateStoryBoard(source[i]);
                Storyboard.SetTarget(animation, target.Children[i]);
                if (i == (source.Length / 2) && action != null)
                {
                    animation.Completed += (s, e) => { action(); };
                }
                animation.Begin();
            }
        }

        /// <summary>
        /// Repeats the completion steps of ShowNextFrame, with the signature of a
        /// Storyboard.Completed handler.
        /// </summary>
        private void OnAnimationCompleted(object sender, object e)
        {
            _isAnimating = false;
            _animationGrid.Visibility = Visibility.Collapsed;
            ++this._currentFrameIndex;
            if (this._currentFrameIndex > this.MaxFrameCount)
            {
                prilalix.Service.Helpers.SettingHelper.SetAppLaunchedFlag();
                this.NavigateToLoginPage();
            }
        }
        private void NavigateToLoginPage()
        {
            // The cast yields null unless the window content is a Frame.
            var rootFrame = Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
            rootFrame.Navigate(typeof(LoginPage));
        }

        /// <summary>
        /// The grid's first three children must be Images. For index 2 the center path is the
        /// install folder path followed by /Assets/BeginnersGuide/2_center.png.
        /// </summary>
        private void SetGridContent(Grid grid, int index)
        {
            var top = grid.Children[0] as Windows.UI.Xaml.Controls.Image;
            var center = grid.Children[1] as Windows.UI.Xaml.Controls.Image;
            var bottom = grid.Children[2] as Windows.UI.Xaml.Controls.Image;

            var assetFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;
            var path = assetFolder.Path;
            var topUri = path + string.Format("/{0}/{1}_top.png", sourceDir, index);
            var centerUri = path + string.Format("/{0}/{1}_center.png", sourceDir, index);
            var bottomUri = path + string.Format("/{0}/{1}_bottom.png", sourceDir, index);
            var topSource = new BitmapImage(new System.Uri(topUri, UriKind.Absolute));
            top.Source = topSource;
            var centerSource = new BitmapImage(new System.Uri(centerUri, UriKind.Absolute));
            center.Source = centerSource;
            var bottomSource = new BitmapImage(new System.Uri(bottomUri, UriKind.Absolute));
            bottom.Source = bottomSource;
        }

        #endregion

        #region 事件
        private void LayoutRootManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            if (!_isAnimating)
            {
                // The 20-unit threshold applies to each delta event: leftward shows the next
                // frame, rightward the previous one, never before frame 1.
                if (e.Delta.Translation.X < -20)
                {
                    _isAnimating = true;
                    this.ShowNextFrame();
                }
                else if (e.Delta.Translation.X > 20 && this._currentFrameIndex > 1)
                {
                    _isAnimating = true;
                    this.ShowPreviousFrame();
                }
            }
            // The gesture is marked handled even when it starts no transition.
            e.Handled = true;
        }


        #endregion

        #region 枚举

        /// <summary>
        /// None serves only as the starting value of _animationDirection.
        /// </summary>
        public enum AnimationDirection
        {
            None,
            Next,
            Previous
        }

        #endregion

    }
}
