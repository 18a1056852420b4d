/*
 * Records crashes to a text file in the app's local folder and submits that file as feedback on a
 * later start. ReportException drops expected exceptions, builds a report from the message, stack
 * trace and the frame's navigation state, and writes it to the file. Navigation state can only be
 * read on the UI thread, so callers on other threads block until the dispatcher has run that step.
 * CheckIsNeedToSubmitFeedback starts feedback when the file is non-empty, and GetFileContent
 * returns the text and deletes the file. Unobserved task exceptions go only to the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.System;
using Windows.Foundation.Diagnostics;
using System.Threading;
using nbiz.provider;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 获取错误报告等
    /// </summary>
    public class LittleWatsonUtil
    {
        /// <summary>
        /// The report writer, the startup check and the reader all use this name, so they all work
        /// on the same file in LocalFolder.
        /// </summary>
        static readonly string LogFileName = "LittleWatson.txt";
        /// <summary>
        /// ShouldIgnorException compares exception messages with this exact text, and matching
        /// exceptions are dropped without a report.
        /// </summary>
        static readonly string NavigationFailedException = "Navigation is not allowed when the task is not in the foreground.";

        /// <summary>
        /// The report holds the extra text, a timestamp and the message and stack-trace sections,
        /// each under a 20-dash rule, followed by navigation info. A failure while building or
        /// writing the report goes to the error log and is not rethrown, because this method runs
        /// inside error handling.
        /// </summary>
        public static void ReportException(Exception ex, string extra)
        {
            if (ShouldIgnorException(ex))
                return;

            try
            {
                StringBuilder errorMessage = new StringBuilder();
                errorMessage.AppendLine(extra);
                errorMessage.AppendLine(DateTime.Now.ToString("G"));

                errorMessage.AppendLine("Message:" + Environment.NewLine + new string('-', 20));
                errorMessage.AppendLine(ex.Message);

                errorMessage.AppendLine("StackTrace:" + Environment.NewLine + new string('-', 20));
                errorMessage.AppendLine(ex.StackTrace);

                ReportAppExtraInfo(errorMessage);

                string filePath = Path.Combine(ApplicationData.Current.LocalFolder.Path, LogFileName);
                FileProvider.WriteTextToFile(filePath, errorMessage.ToString());
            }
            catch (Exception e)
            {
                Service.Helpers.LogHelper.LogErr("ReportException Error,Exception:{0}", e.ToString());
            }
        }

        /// <summary>
        /// Marking the exception observed stops the runtime from treating it as unobserved. The
        /// text, framed by lines of 50 plus signs, goes to the log and not to the report file.
        /// </summary>
        public static void RecordUnobservedTaskException(UnobservedTaskExceptionEventArgs args)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(new string('+', 50));
            sb.AppendLine("UnobservedTaskException:");
            sb.AppendLine(args.Exception.ToString());
            sb.AppendLine(new string('+', 50));
            args.SetObserved(); // 标记异常已经被处理
            Service.Helpers.LogHelper.LogErr(sb.ToString());
            sb.Clear();
        }

        internal static void ReportAppExtraInfo(StringBuilder writer)
        {
            // Window.Current and the root frame are only reachable on the UI thread, so the direct
            // call is made only when this thread already has dispatcher access.
            if (CoreApplication.MainView.CoreWindow.Dispatcher.HasThreadAccess)
            {
                RecordNavigationBackStack(writer);
            }
            else
            {
                // The initial count is zero, so Wait blocks until exactly one Release happens.
                var semaphore = new SemaphoreSlim(0);
                try
                {
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            try
                            {
                                RecordNavigationBackStack(writer);
                            }
                            finally
                            {
                                // The release sits in finally, so the waiting thread resumes even
                                // if recording throws.
                                semaphore.Release();
                            }
                        });
                }
                catch (Exception ex)
                {
                    writer.AppendLine("ReportAppExtraInfo Error:" + ex.Message);
                    semaphore.Release();
                }
                // Blocks the calling thread until the UI thread has run the callback. If RunAsync
                // throws, the catch releases Wait so this call returns.
                semaphore.Wait();
            }
        }

        /// <summary>
        /// If the window content is not a Frame, rootFrame is null. The catch then swallows the
        /// error, and the report gets only the leading blank line.
        /// </summary>
        internal static void RecordNavigationBackStack(StringBuilder writer)
        {
            try
            {
                writer.AppendLine();
                var rootFrame = Window.Current.Content as Frame;

                writer.AppendFormat("Current Page:{0}\r\n", rootFrame.CurrentSourcePageType);
                writer.AppendLine("Navigation BackStack Pages:");

                foreach (PageStackEntry pageEntry in rootFrame.BackStack)
                    writer.AppendLine(pageEntry.SourcePageType.ToString());
                writer.AppendLine();
            }
            catch (Exception)
            {
            }
        }

        private static bool ShouldIgnorException(Exception e)
        {
            // These two exceptions are expected conditions, so they are logged as warnings instead
            // of being reported.
            if (e is InstallInSDException || e is DeclineUsingCellularDataException)
            {
                Service.Helpers.LogHelper.LogWar(e.Message);
                return true;

            }
            // The match is exact and case-sensitive, so any other wording is still reported.
            if (e.Message == NavigationFailedException)
                return true;

            return false;
        }

        /// <summary>
        /// Callers cannot await this async void method, and every exception is swallowed.
        /// OpenIfExists means a missing file is created rather than raising an error. An empty file
        /// is deleted, while any content starts feedback on a thread-pool thread.
        /// </summary>
        internal static async void CheckForPreviousException()
        {
            try
            {
                var store = ApplicationData.Current.LocalFolder;
                StorageFile file = await store.CreateFileAsync(LogFileName, CreationCollisionOption.OpenIfExists);
                Windows.Storage.FileProperties.BasicProperties prop = await file.GetBasicPropertiesAsync();
                if (prop.Size > 0)
                {
                    // 如果文件大小大0,说明有日志
                    await Task.Run(() =>
                    {
                        FeedBackUtil util = new FeedBackUtil();
                        util.SendFeedback("--auto commit log--");
                    });
                }
                else
                    await file.DeleteAsync();
            }
            catch (Exception)
            {

            }
        }

        async static void SafeDeleteFile(Windows.Storage.StorageFolder store)
        {
            try
            {
                var file = await store.GetFileAsync(LogFileName);
                if (null != file)
                    await file.DeleteAsync();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取异常日志文件
        /// </summary>
        public static void CheckIsNeedToSubmitFeedback()
        {
            CheckForPreviousException();
        }


        /// <summary>
        /// Reading deletes the file, so a second call returns null, as does a missing file or any
        /// I/O failure.
        /// </summary>
        public static async Task<string> GetFileContent()
        {
            try
            {
                var store = ApplicationData.Current.LocalFolder;
                var file = await store.GetFileAsync(LogFileName);
                var content = await Windows.Storage.FileIO.ReadTextAsync(file);
                await file.DeleteAsync();
                return content;
            }
            catch (Exception )
            {
                return null;
            }
             
        }




 
    }
}
