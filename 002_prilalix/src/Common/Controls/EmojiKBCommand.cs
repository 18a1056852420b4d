/*
 * Lets markup bind an ICommand to each of two EmojiKeyboard events, one for emoji or sticker picks
 * and one for function keys. Setting either attached property on an EmojiKeyboard subscribes a
 * shared static handler to the matching event. On any other object the value is only stored. When
 * the event fires, the handler reads the command from the keyboard that raised it, so a later
 * change of the property takes effect without subscribing again. The event args are passed as the
 * parameter of both CanExecute and Execute.
 */
using System;
using Windows.UI.Xaml;
using System.Windows.Input;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    public static class EmojiKBCommand
    {
        /// <summary>
        /// Default is null, and the change callback runs only when the value changes, so a keyboard
        /// whose command is never set never gets the handler.
        /// </summary>
        public static readonly DependencyProperty EmojiClickCommandProperty = DependencyProperty.RegisterAttached(
            "EmojiClickCommand",
            typeof(ICommand),
            typeof(EmojiKBCommand),
            new PropertyMetadata(null, OnEmojiClickCommandPropertyChanged));

        public static void SetEmojiClickCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(EmojiClickCommandProperty, value);
        }

        public static ICommand GetEmojiClickCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(EmojiClickCommandProperty);
        }

        private static void OnEmojiClickCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctr = d as EmojiKeyboard;
            if (ctr != null)
            {
                // Any earlier subscription is removed first, so the handler is held at most once
                // however often the value changes.
                ctr.EmojiOutputHandler -= OnEmojiClick;
                ctr.EmojiOutputHandler += OnEmojiClick;
            }
        }

        /// <summary>
        /// The command is looked up when the event fires. Clearing the property leaves the
        /// subscription in place, but the null check below then skips the event.
        /// </summary>
        private static void OnEmojiClick(object sender, EmojiKBOutputArgs e)
        {
            EmojiKeyboard ctr = sender as EmojiKeyboard;
            ICommand command = EmojiKBCommand.GetEmojiClickCommand(ctr);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }


        public static readonly DependencyProperty EmojiFuncCommandProperty = DependencyProperty.RegisterAttached(
            "EmojiFuncCommand",
            typeof(ICommand),
            typeof(EmojiKBCommand),
            new PropertyMetadata(null, OnEmojiFuncCommandPropertyChanged));

        public static void SetEmojiFuncCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(EmojiFuncCommandProperty, value);
        }
        public static ICommand GetEmojiFuncCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(EmojiFuncCommandProperty);
        }
        private static void OnEmojiFuncCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctr = d as EmojiKeyboard;
            if (ctr != null)
            {
                // Same rule as the emoji command: the function event holds at most one
                // subscription.
                ctr.EmojiFunctionHandler -= OnEmojiFunctionClick;
                ctr.EmojiFunctionHandler += OnEmojiFunctionClick;
            }
        }

        private static void OnEmojiFunctionClick(object sender, EmojiKBFunctionArgs e)
        {
            EmojiKeyboard ctr = sender as EmojiKeyboard;
            ICommand command = EmojiKBCommand.GetEmojiFuncCommand(ctr);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }
    }

    /// <summary>
    /// Parameter given to the click command: the sticker name and its data item, as the keyboard
    /// passes them.
    /// </summary>
    public class EmojiKBOutputArgs : EventArgs
    {
        public EmojiKBOutputArgs(string stickerName, StickerData Item)
        {
            StickerName = stickerName;
            this.Item = Item;
        }

        public string StickerName { get; private set; }
        public StickerData Item { get; private set; }
    }

    /// <summary>
    /// Parameter given to the function command, telling which function key was used.
    /// </summary>
    public class EmojiKBFunctionArgs : EventArgs
    {
        public EmojiKBFunctionArgs(EmojiFunctionType type)
        {
            FuncType = type;
        }

        public EmojiFunctionType FuncType { get; private set; }
    }
}
