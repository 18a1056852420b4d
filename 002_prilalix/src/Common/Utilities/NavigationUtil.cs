/*
 * Wraps page navigation on the window's root Frame so it can be requested from any thread. Each
 * public navigation method builds a handler and either runs it at once, when the caller is already
 * on the main view's dispatcher thread, or queues it there; the handler then works on
 * Window.Current.Content cast to Frame. GoPage goes through BackOrNavigate, which finds the target
 * with IndexOfBackStacks and PageCompare, trims the back stack and goes back to the existing entry
 * instead of pushing a new one. Navigate always pushes. When the root content is not a Frame, most
 * methods return without doing anything.
 */
using System;
using System.Linq;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;

namespace prilalix.Common.Utilities
{
    public static class NavigationUtil
    {
        /// <summary>
        /// 跳转到指定页面（关于返回逻辑请慎用，若为引擎调用，请使用此函数）
        /// </summary>
        public static async void GoPage(Type type, object parameters, bool onlyType = true
            , Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo info_override = null)
        {
            // The handler is built first so the same code can run inline or through the
            // dispatcher, because the Frame may only be used on its UI thread.
            DispatchedHandler process = () =>
            {
                // With the default onlyType of true, only the page type is matched, and nothing
                // happens if no back stack entry has that type. Pass false to match parameters as
                // well and to push the page when there is no match.
                BackOrNavigate(type, parameters, info_override, onlyType);
            };
            if (!CoreApplication.MainView.CoreWindow.Dispatcher.HasThreadAccess)
            {
                // Because the method is async void, callers cannot await it, and control returns
                // to them here before navigation has run.
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, process);
            }
            else
            {
                process();
            }
        }

        /// <summary>
        /// 跳转到指定页面（关于返回逻辑请慎用，若为引擎调用，请使用此函数）
        /// </summary>
        public static async void GoPage(Type type)
        {
            DispatchedHandler process = () =>
            {
                // Null parameters make PageCompare accept any parameter on a page of the same
                // type, so this matches by type only. With onlyType false, it still pushes the
                // page when no entry matches.
                BackOrNavigate(type, null, null, false);
            };
            if (!CoreApplication.MainView.CoreWindow.Dispatcher.HasThreadAccess)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, process);
            }
            else
            {
                process();
            }
        }

        /// <summary>
        /// Always pushes a new entry, unlike GoPage, even when the page is already current or in
        /// the back stack.
        /// </summary>
        public static async void Navigate(Type type, object parameters = null
            , NavigationTransitionInfo info_override = null)
        {
            DispatchedHandler process = () =>
            {
                InternalNavigate(type, parameters, info_override);
            };
            if (!CoreApplication.MainView.CoreWindow.Dispatcher.HasThreadAccess)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, process);
            }
            else
            {
                process();
            }
        }

        public static async void GoBack()
        {
            // The frame is read on the calling thread before dispatch. When it is not a Frame,
            // nothing is queued.
            var frame = Window.Current?.Content as Frame;
            if (frame == null) return;
            DispatchedHandler process = () =>
            {
                // CanGoBack is checked inside the handler, so the check and GoBack happen together
                // on the UI thread.
                if (frame.CanGoBack) frame.GoBack();
            };
            if (!CoreApplication.MainView.CoreWindow.Dispatcher.HasThreadAccess)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, process);
            }
            else
            {
                process();
            }
        }


        public static async void GoForward()
        {
            var frame = Window.Current?.Content as Frame;
            if (frame == null) return;
            DispatchedHandler process = () =>
            {
                if (frame.CanGoForward) frame.GoForward();
            };
            if (!CoreApplication.MainView.CoreWindow.Dispatcher.HasThreadAccess)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, process);
            }
            else
            {
                process();
            }
        }

        private static void InternalNavigate(Type type, object parameters = null
            , NavigationTransitionInfo info_override = null)
        {
            var frame = Window.Current.Content as Frame;
            if (frame == null)
                return;
            // The overload depends on what was supplied. A transition override wins and is passed
            // with the parameters, even null ones; otherwise the parameters are passed alone, or
            // else only the type.
            if (info_override != null)
                frame.Navigate(type, parameters, info_override);
            else if (parameters != null)
                frame.Navigate(type, parameters);
            else
                frame.Navigate(type);
        }
        /// <summary>
        /// 在BackStacks中查找指定页面
        /// </summary>
        /// <returns>若MinValue则为栈顶,否则返回查找到在back stack的层数</returns>
        public static int? IndexOfBackStacks(Type type, object parameters)
        {
            var frame = Window.Current.Content as Frame;
            if (frame == null) return null;

            // The current page is checked only when it is an AwarePage, since its parameter comes
            // from AwarePage.Parameter. int.MinValue marks a current-page match, distinct from any
            // real back stack index, which is never negative.
            var awarePage = frame.Content as AwarePage;
            if (awarePage != null)
            {
                //检查当前页
                if (PageCompare(type, parameters, frame.CurrentSourcePageType, awarePage.Parameter))
                    return int.MinValue;
            }
            //再查找栈中其余页面
            var found = frame.BackStack.FirstOrDefault(
                entry => PageCompare(type, parameters, entry.SourcePageType, entry.Parameter));
            if (found == null)
                return null;
            // Index 0 is the oldest back stack entry, and BackStackDepth - 1 is the page GoBack
            // would show. FirstOrDefault picks the oldest match, so entries A, B, A give 0.
            var index = frame.BackStack.IndexOf(found);
            return index;
        }
        /// <summary>
        /// Pages match when their types are equal and either p1 is null, p1.Equals(p2), or both are
        /// ParameterDictionary instances with the same count and an equal value in p2 for every key
        /// of p1. For example, two distinct dictionaries {id: 7} match, but {id: 7} and {id: 8} do
        /// not.
        /// </summary>
        private static bool PageCompare(Type type, object p1, Type type2, object p2)
        {
            bool result = false;
            if (type == type2)
            {
                if (p1 == null || p1.Equals(p2)) result = true;
                else if (p1 is ParameterDictionary && p2 is ParameterDictionary)
                {
                    var pd1 = p1 as ParameterDictionary;
                    var pd2 = p2 as ParameterDictionary;
                    if (pd1.Count == pd2.Count)
                    {
                        result = true;
                        foreach (var pair in pd1)
                        {
                            if (!(pd2.ContainsKey(pair.Key) && pd2[pair.Key].Equals(pair.Value)))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 在BackStacks中查找指定页面(只比类型，不比参数)
        /// </summary>
        /// <returns>返回查找到在back stack的层数</returns>
        public static int? IndexOfBackStacks(Type type)
        {
            // Unlike the two-argument overload, this does not check the current page, so a page
            // that is shown now but is absent from the back stack gives null.
            var frame = Window.Current.Content as Frame;
            if (frame == null) return null;
            var found = frame.BackStack.FirstOrDefault(
                entry => type == entry.SourcePageType);
            if (found == null)
                return null;
            var index = frame.BackStack.IndexOf(found);
            return index;
        }

        /// <summary>
        /// Reuses an existing back stack entry rather than adding a new one: entries above the
        /// match are removed so it becomes the top, then GoBack lands on it.
        /// </summary>
        private static void BackOrNavigate(Type type, object parameters, NavigationTransitionInfo infoOverride, bool onlyType)
        {
            var frame = Window.Current.Content as Frame;
            if (frame == null) return;

            int? find = onlyType ? IndexOfBackStacks(type) : IndexOfBackStacks(type, parameters);
            if (find != null)
            {
                // Real indexes are never negative, so this catches only int.MinValue, a
                // current-page match, which leaves everything unchanged.
                if (find < 0 && find.HasValue)
                {
                    return;
                }
                // Example: depth 5 and a match at 2 give index 3. Entries 4 and 3 are removed,
                // depth becomes 3, and GoBack shows the entry that was at 2.
                var index = (int)find + 1;
                while (frame.BackStackDepth > index)
                {
                    // Removing from the end each time leaves lower indexes, including the match,
                    // unchanged.
                    frame.BackStack.RemoveAt(frame.BackStackDepth - 1);
                }
                if (frame.CanGoBack) frame.GoBack();
            }
            else
            {
                // With onlyType true, a page that is not found is never navigated to.
                if (!onlyType)
                {
                    frame.Navigate(type, parameters, infoOverride);
                }
            }
        }

        //清空backstack
        public static void ClearHistoryStack()
        {
            // Requires the window content to be a Frame. Clearing the forward stack too leaves
            // nothing for GoBack or GoForward until new navigation happens.
            var frame = Window.Current.Content as Frame;
            frame.BackStack.Clear();
            frame.ForwardStack.Clear();
        }

        /// <summary>
        /// Returns true when target is the current page type or the type of any back stack entry.
        /// Parameters and the forward stack are ignored, and the result is false when there is no
        /// Frame.
        /// </summary>
        public static bool VisitedSpecifiedPage(Type target)
        {
            bool result = false;
            Frame f = Window.Current.Content as Frame;
            if (f != null)
            {
                result = f.CurrentSourcePageType == target;
                if (!result)
                {
                    PageStackEntry entry = f.BackStack.FirstOrDefault(c => c.SourcePageType == target);
                    result = entry != null;
                }
            }
            return result;
        }
    }
}
