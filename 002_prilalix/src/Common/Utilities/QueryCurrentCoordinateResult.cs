/*
 * Read-only result of a current-position query, carrying a success flag, the point and an HResult,
 * all set once in the constructor.
 */
using Windows.Devices.Geolocation;

namespace prilalix.Common.Utilities
{
    //query current position result
    class QueryCurrentCoordinateResult
    {
        public QueryCurrentCoordinateResult(bool success, Geopoint cooedinate,int HResult)
        {
            this.Success = success;
            this.GeoCoordinate = cooedinate;
            this.HResult = HResult;
        }

        public bool Success { get; private set; }

        /// <summary>
        /// GPS 坐标， by using Gcj02.
        /// </summary>
        public Geopoint GeoCoordinate { get; private set; }

        /// <summary>
        /// Private setters keep the result unchanged after construction.
        /// </summary>
        public int HResult { get; private set; }
    }
}
