/*
 * Attached property that lets XAML bind an ICommand to a MediaKeyboard. Setting it subscribes a
 * static handler to the keyboard's click event. Each click then runs the command with the
 * MediaKBEventArgs as its parameter, if CanExecute allows.
 */
using System.Windows.Input;
using Windows.UI.Xaml;

namespace prilalix.Common.Controls
{
    public static class MediaKeyboardCommand
    {
        public static readonly DependencyProperty MediaKBClickCommandProperty =
            DependencyProperty.RegisterAttached(
            "MediaKBClickCommand",
            typeof(ICommand),
            typeof(MediaKeyboardCommand),
            new PropertyMetadata(null, OnMediaKBClickCommandPropertyChanged));

        public static void SetMediaKBClickCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(MediaKBClickCommandProperty, value);
        }

        public static ICommand GetMediaKBClickCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(MediaKBClickCommandProperty);
        }

        private static void OnMediaKBClickCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MediaKeyboard mediaKB = d as MediaKeyboard;
            if (mediaKB != null)
            {
                // Removing before adding keeps exactly one subscription when the property is set
                // several times. Setting it to null leaves the handler attached, and it then finds
                // no command and does nothing.
                mediaKB.ClickCommandHandler -= OnMediaClickClick;
                mediaKB.ClickCommandHandler += OnMediaClickClick;
            }
        }

        private static void OnMediaClickClick(object sender, MediaKBEventArgs e)
        {
            MediaKeyboard mediaKB = sender as MediaKeyboard;
            // The command is looked up on each click, so rebinding takes effect without
            // resubscribing.
            ICommand command = GetMediaKBClickCommand(mediaKB);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }
    }
}
