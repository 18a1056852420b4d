/*
 * Holds the outcome of a geocoordinate lookup: the constructor copies a success flag, a point, a
 * list of map locations and an error code into properties with private setters, so callers can
 * only read them afterwards.
 */
using System.Collections.Generic;
using Windows.Devices.Geolocation;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Http;
using Newtonsoft.Json;
using Windows.Services.Maps;
using MapLocation = prilalix.Data.MapLocation;
using Windows.System;
using prilalix.Service.Helpers;

namespace prilalix.Service
{
    public class FetchGeoCoordinateResult
    {
        /// <summary>
        /// The value passed as HResult is stored as ErrorCode, and nothing here checks that it
        /// agrees with success.
        /// </summary>
        public FetchGeoCoordinateResult(bool success, Geopoint cooedinate, IList<MapLocation> locations,int HResult)
        {
            Success = success;
            GeoCoordinate = cooedinate;
            MapLocations = locations;
            ErrorCode = HResult;
        }

        public bool Success { get; private set; }
        public Geopoint GeoCoordinate { get; private set; }
        public IList<MapLocation> MapLocations { get; private set; }
        public int ErrorCode { get; private set; }
    }
}
