/*
 * Helpers for bridging tasks into TaskCompletionSource results. The two Handle methods move a
 * cancellation or fault into the completion source and return true when they did so, letting
 * callers stop early. The ContinueWithStandard overloads attach continuations with fixed options.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 任务辅助扩展类
    /// </summary>
    public static class TaskUtil
    {
        /// <summary>
        /// 处理task取消和异常情况
        /// </summary>
        public static bool HandleFaultAndCancelation<T>(
                                this TaskCompletionSource<T> tcs, CancellationToken token)
        {
            // Returns false while the token is not cancelled. Once cancellation is requested, the
            // tcs is marked canceled and the method returns true.
            try
            {
                token.ThrowIfCancellationRequested();
                return false;
            }
            catch (OperationCanceledException)
            {
                // The Try variants don't throw if the tcs was already completed elsewhere.
                tcs.TrySetCanceled();
            }
            catch (System.Exception ex)
            {
                tcs.TrySetException(ex);
            }

            return true;
        }

        /// <summary>
        /// 处理task异常和取消情况
        /// </summary>
        public static bool HandleFaultsAndCancelation<T>(
                        Task task, TaskCompletionSource<T> tcs)
        {
            // The fault check comes first. GetBaseException unwraps the task's AggregateException,
            // so the tcs gets the innermost exception rather than the wrapper.
            if (task.IsFaulted)
            {
                tcs.TrySetException(task.Exception.GetBaseException());
                return true;
            }

            if (task.IsCanceled)
            {
                tcs.TrySetCanceled();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Task的ContinueWith标准版本
        /// </summary>
        public static Task ContinueWithStandard(this Task task, System.Action<Task> continuation)
        {
            // ExecuteSynchronously runs the continuation on the thread that completes the task
            // when possible. TaskScheduler.Default keeps it off any ambient scheduler such as a UI
            // context. CancellationToken.None means the continuation cannot be cancelled.
            return task.ContinueWith(continuation, CancellationToken.None,
            TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Task的ContinueWith泛型标准版本
        /// </summary>
        public static Task ContinueWithStandard<T>(this Task<T> task, System.Action<Task<T>> continuation)
        {
            return task.ContinueWith(continuation, CancellationToken.None,
            TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }
    }
}
