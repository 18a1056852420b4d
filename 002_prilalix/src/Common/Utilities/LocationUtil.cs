/*
 * Wraps two Windows location services. GetCurrentCoordinate reads the device position through
 * Geolocator and passes the latitude and longitude through CoordinateTransformUtil. It returns the
 * resulting Geopoint inside a QueryCurrentCoordinateResult. GetMapAddress reverse-geocodes a
 * Geopoint with MapLocationFinder and returns a list of MapLocation. The two methods share no
 * state, and each takes a CancellationToken that can end its wait early.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Services.Maps;
using prilalix.Data;
using MapLocation = prilalix.Data.MapLocation;

namespace prilalix.Common.Utilities
{
    class LocationUtil
    {
        /// <summary>
        /// 获取当前坐标
        /// </summary>
        public static async Task<QueryCurrentCoordinateResult> GetCurrentCoordinate(
            TimeSpan? maximumAge, 
            TimeSpan? timeout,
            PositionAccuracy positionAccuracy,
            uint? desiredAccuracyInMeters,
            CancellationToken token)
        {
            //获取当前位置坐标
            var loc = new Geolocator();
            loc.DesiredAccuracy = positionAccuracy;
            loc.DesiredAccuracyInMeters = desiredAccuracyInMeters;

            QueryCurrentCoordinateResult result = null;
            try
            {
                // If maximumAge or timeout is null, .Value throws InvalidOperationException; the
                // general catch turns that into a failure result instead of letting it propagate.
                var geopos = await loc.GetGeopositionAsync(
                        maximumAge: maximumAge.Value,
                        timeout: timeout.Value).AsTask(token);

                double lat, lon;
                CoordinateTransformUtil.Transform(geopos.Coordinate.Point.Position.Latitude,
                                                geopos.Coordinate.Point.Position.Longitude,
                                                out lat, out lon);

                // Only latitude and longitude go through the transform; altitude is copied
                // unchanged from the raw reading.
                var converted = new BasicGeoposition()
                {
                    Altitude = geopos.Coordinate.Point.Position.Altitude,
                    Latitude = lat,
                    Longitude = lon
                };

                var mappoint = new Geopoint(converted);

                // A success carries error code 0, while a failure carries the caught exception's
                // HResult.
                result = new QueryCurrentCoordinateResult(true, mappoint, 0);
            }
            catch (TaskCanceledException)
            {
                //视为timeout, normal.
                //timeout 取消不抛出异常
            }
            catch(Exception e)
            {
                //失败，不应该抛异常。将错误码返回给上端
                result = new QueryCurrentCoordinateResult(false, null, e.HResult);
            }

            // A cancelled lookup leaves result null. If the caller's token was cancelled, this
            // throws OperationCanceledException; otherwise the method returns null.
            token.ThrowIfCancellationRequested();
            
            return result;
        }

        /// <summary>
        /// 获取地图地址
        /// </summary>
        public static Task<IList<MapLocation>> GetMapAddress(Geopoint coordinate, CancellationToken token)
        {
            // The continuation decides how the task completes through this source, and callers
            // await tcs.Task rather than the continuation itself.
            var tcs = new TaskCompletionSource<IList<MapLocation>>();
            MapLocationFinder.FindLocationsAtAsync(coordinate).AsTask(token).ContinueWith(task =>
            {
                // When the lookup faulted, tcs takes its exception; when it was cancelled, the helper
                // settles tcs. In both cases the rest is skipped.
                if (task.IsFaulted)
                {
                    tcs.TrySetException(task.Exception.InnerExceptions);
                    return;
                }

                if (TaskUtil.HandleFaultAndCancelation(tcs, token))
                {
                    return;
                }

                var locResObj = task.Result;
                // A null result, a status other than Success, or a null Locations collection each
                // fault the returned task with a generic exception.
                if (locResObj == null || locResObj.Status != MapLocationFinderStatus.Success || locResObj.Locations == null)
                {
                    tcs.SetException(new Exception("do not fetch map address"));
                    return;
                }

                // Each found location is wrapped in MapLocation in the finder's order, so an empty
                // Locations collection yields an empty list.
                var locList = new List<MapLocation>();
                foreach (var it in locResObj.Locations)
                {
                    var location = new MapLocation(it);
                    locList.Add(location);
                }

                tcs.TrySetResult(locList);
            });

            return tcs.Task;
        }
    }
}
