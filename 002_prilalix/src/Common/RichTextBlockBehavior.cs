/*
 * Fills a RichTextBlock from nested lists of inlines, and provides factory helpers that build
 * those inlines. Setting Paragraphs on a RichTextBlock runs a callback that replaces all of its
 * blocks, turning each inner list into one Paragraph in list order. CreateText, CreateLink and
 * CreateEmot produce Run, Hyperlink or InlineUIContainer items that callers can place in those
 * lists. CreateLink's non-underlined path and CreateEmot both wrap their elements through
 * CreateUIElement.
 */
using System;
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common
{
    public class RichTextBlockBehavior : Behavior<RichTextBlock>
    {
        /// <summary>
        /// Runs whenever Paragraphs changes on an element. Targets that are not a RichTextBlock are
        /// ignored, and a null new value leaves the existing blocks untouched.
        /// </summary>
        private static PropertyChangedCallback OnParagraphsChanged = (DependencyObject dp, DependencyPropertyChangedEventArgs e) =>
        {
            if (dp != null && dp is RichTextBlock)
            {
                RichTextBlock rich_text_block = (dp as RichTextBlock);
                if (e.NewValue != null)
                {
                    List<List<Inline>> list_paragraphs = e.NewValue as List<List<Inline>>;
                    // Clearing first makes each assignment a full replacement rather than an
                    // append. For example, [[a,b],[c]] yields two paragraphs: the first holds a
                    // then b, the second holds c.
                    rich_text_block.Blocks.Clear();
                    foreach (List<Inline> list_inlines in list_paragraphs)
                    {
                        var paragraph = new Paragraph();
                        foreach (Inline inline in list_inlines)
                        {
                            paragraph.Inlines.Add(inline);
                        }
                        rich_text_block.Blocks.Add(paragraph);
                    }
                }
            }
        };

        /// <summary>
        /// The default is null, so nothing is rendered until a list is assigned. The callback
        /// reacts only to value changes, so assigning the same list instance again does not rebuild
        /// the blocks.
        /// </summary>
        public static readonly DependencyProperty ParagraphsProperty =
            DependencyProperty.Register("Paragraphs", typeof(List<List<Inline>>), typeof(RichTextBlockBehavior), new PropertyMetadata(null, OnParagraphsChanged));

        public static List<List<Inline>> GetParagraphs(DependencyObject obj)
        {
            return (List<List<Inline>>)obj.GetValue(ParagraphsProperty);
        }
        public static void SetParagraphs(DependencyObject obj, List<List<Inline>> value)
        {
            obj.SetValue(ParagraphsProperty, value);
        }

        /// <summary>
        /// Null or empty text returns null instead of an empty Run, so callers must handle a null
        /// result.
        /// </summary>
        public static Run CreateText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            return new Run() { Text = text };
        }

        /// <summary>
        /// 创建URI链接
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="name"></param>
        /// <param name="forground"></param>
        /// <param name="mouseover_foreground"></param>
        /// <param name="command"></param>
        /// <param name="command_parameter"></param>
        /// <param name="need_underline"></param>
        /// <returns></returns>
        public static Inline CreateLink(Uri uri, string name, SolidColorBrush forground, SolidColorBrush mouseover_foreground,
            System.Windows.Input.ICommand command = null, object command_parameter = null, bool need_underline = true)
        {
            // When an underline is requested the result is a Hyperlink. Otherwise it is a
            // TextBlock inside an InlineUIContainer that reacts to taps.
            Inline result = null;
            if (need_underline)
            {
                Hyperlink hyperlink = new Hyperlink();
                result = hyperlink;

                Run run = new Run()
                {
                    Text = name,
                };

                if (need_underline)
                {
                    Underline underline = new Underline();
                    underline.Inlines.Add(run);
                    hyperlink.Inlines.Add(underline);
                }
                else
                {
                    hyperlink.Inlines.Add(run);
                }

                hyperlink.Foreground = forground;

                // A uri takes precedence: when one is given the command is not wired at all, so
                // the command runs only for links without a uri.
                if (uri != null)
                {
                    hyperlink.NavigateUri = uri;
                }
                else if (command != null)
                {
                    //  粗暴使用command当事件
                    hyperlink.Click += delegate(Hyperlink s, HyperlinkClickEventArgs e)
                    {
                        // CanExecute is checked on every click, so a command that becomes disabled
                        // later is not executed.
                        if (command.CanExecute(command_parameter))
                        {
                            command.Execute(command_parameter);
                        }
                    };
                }
            }
            else
            {
                TextBlock _text_block = new TextBlock();
                // The TextBlock is wrapped before its properties are set. The container holds this
                // same instance, so the later assignments still show.
                result = CreateUIElement(_text_block);
                _text_block.Text = name;
                _text_block.Margin = new Thickness(0);
                _text_block.Padding = new Thickness(0);
                _text_block.Foreground = forground;

                _text_block.Tapped += delegate(object s, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
                {
                    // Marking the tap handled stops it from routing to parent elements, even when
                    // command is null or cannot execute.
                    e.Handled = true;

                    if (command != null && command.CanExecute(command_parameter))
                    {
                        command.Execute(command_parameter);
                    }
                };
            }

            return result;
        }

        /// <summary>
        /// 创建表情
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static InlineUIContainer CreateEmot(string file_name, int width, int height)
        {
            // Blank or whitespace-only names return null rather than building an image with an
            // incomplete path.
            if (string.IsNullOrWhiteSpace(file_name))
            {
                return null;
            }

            string uri = "ms-appx:///Assets/Emoticon/" + file_name;

            Image image = new Image()
            {
                Source = new BitmapImage(new Uri(uri)),
                Width = width,
                Height = height,
            };

            return CreateUIElement(image);
        }

        /// <summary>
        /// 创建一个可内联入RichText中的UIElement容器
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static InlineUIContainer CreateUIElement(UIElement element)
        {
            // A null element yields null rather than an empty container.
            if (element == null)
            {
                return null;
            }

            InlineUIContainer container = new InlineUIContainer();
            container.Child = element;
            return container;
        }
    }
}
