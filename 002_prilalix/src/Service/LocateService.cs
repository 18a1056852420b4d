/*
 * Fetches the device's current position and, when that succeeds, the map addresses for it,
 * returning both as one result task. The public calls go through a private builder that chains a
 * coordinate query into an address lookup and completes a single task source from whichever step
 * ends the chain. One overload uses a cancellation source kept on the instance, which the unload
 * hook cancels, and clears that state once its wait ends. The other overload takes the caller's
 * token and touches no instance state.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using prilalix.Common.Utilities;

namespace prilalix.Service
{
    public class LocateService : IService
    {
        public bool Onload()
        {
            return true;
        }

        /// <summary>
        /// Cancels whatever fetch is waiting on the instance's token source; a fetch started with a
        /// caller's own token is not affected.
        /// </summary>
        public bool OnUnload()
        {
            var token_source = CurrentTokenSource;
            if (token_source != null)
            {
                token_source.Cancel();
            }
            return true;
        }

        #region property
        public Geopoint CachedGeoCoordinate { get; set; }

        CancellationTokenSource CurrentTokenSource { get; set; }

        Task<FetchGeoCoordinateResult> CurrentTask { get; set; }
        #endregion property

        public async Task<FetchGeoCoordinateResult> GetCurrentCoordinate(
            TimeSpan maximumAge,
            TimeSpan timeout,
            PositionAccuracy positionAccuracy,
            uint? desiredAccuracyInMeters)
        {
            // A new source is made only when none is kept, so a call made while another is still
            // waiting reuses the same token, and one unload cancels both.
            if (CurrentTokenSource == null)
            {
                CurrentTokenSource = new CancellationTokenSource();
            }
            Task<FetchGeoCoordinateResult> current_task = CurrentTask == null ?
                CreateTask(maximumAge, timeout, positionAccuracy, desiredAccuracyInMeters, CurrentTokenSource.Token) :
                CurrentTask;

            FetchGeoCoordinateResult result;
            try
            {
                result = await current_task;
            }
            finally
            {
                // Cleared in finally so the next call starts with a fresh token source even when
                // the wait throws or is cancelled; after this, unload can no longer reach any
                // fetch still using the old source.
                CurrentTask = null;
                CurrentTokenSource = null;
            }

            return result;
        }

        public async Task<FetchGeoCoordinateResult> GetCurrentCoordinate(
            TimeSpan maximumAge,
            TimeSpan timeout,
            PositionAccuracy positionAccuracy,
            uint? desiredAccuracyInMeters,
            CancellationToken token)
        {
            FetchGeoCoordinateResult result =
                await CreateTask(maximumAge, timeout, positionAccuracy, desiredAccuracyInMeters, token);

            return result;
        }

        private Task<FetchGeoCoordinateResult> CreateTask(
            TimeSpan? maximumAge,
            TimeSpan? timeout,
            PositionAccuracy positionAccuracy,
            uint? desiredAccuracyInMeters,
            CancellationToken token)
        {
            // The returned task is completed by hand from inside the continuations, so it ends
            // only once the last step of the chain has run.
            TaskCompletionSource<FetchGeoCoordinateResult> tcs = new TaskCompletionSource<FetchGeoCoordinateResult>();

            try
            {
                Task<QueryCurrentCoordinateResult> continue_task = LocationUtil.GetCurrentCoordinate(maximumAge, timeout, positionAccuracy,
                    desiredAccuracyInMeters, token);

                TaskUtil.ContinueWithStandard(continue_task, task =>
                {
                    // Reads Result after the fault check, so a faulted or cancelled query is
                    // handled before its result is used.
                    if (TaskUtil.HandleFaultsAndCancelation(task, tcs))
                    { return; }
                    QueryCurrentCoordinateResult result = task.Result;
                    // On a failed query no address lookup is made, and the result carries the
                    // query's coordinate and code with no locations.
                    if (!result.Success)
                    {
                        tcs.TrySetResult(new FetchGeoCoordinateResult(result.Success, result.GeoCoordinate, null, result.HResult));
                        return;
                    }
                    var address_task = LocationUtil.GetMapAddress(result.GeoCoordinate, token);
                    TaskUtil.ContinueWithStandard(address_task, location_task =>
                    {
                        if (TaskUtil.HandleFaultsAndCancelation(location_task, tcs))
                        { return; }
                        var locations = location_task.Result;
                        // The success flag, coordinate and code come from the coordinate query
                        // captured above; only the locations come from the address lookup.
                        tcs.TrySetResult(new FetchGeoCoordinateResult(result.Success, result.GeoCoordinate, locations, result.HResult));
                    });
                });
            }
            catch (TaskCanceledException)
            { tcs.TrySetCanceled(); }
            catch (Exception exception)
            { tcs.TrySetException(exception); }

            return tcs.Task;
        }
    }
}
