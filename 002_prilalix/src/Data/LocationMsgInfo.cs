/*
 * Converts a location between latitude, longitude and zoom level and a comma-separated text body.
 */
using System;
using System.Globalization;
using System.Linq;
using prilalix.Common.Utilities;
using Json;

namespace prilalix.Data
{
    public class LocationMsgInfo
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Zoomlevel { get; set; }

        public string MakeRequestBodyString()
        {
            // The body is plain text, not JSON, for example "30.5,120.1,15". The numbers use the
            // invariant culture's format.
            string result = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", Latitude, Longitude, Zoomlevel);
            return result;
        }

        public bool ParseLocationMsgInfo(string body)
        {
            // A null body throws NullReferenceException here.
            string[] locationKeys = body.Split(',');

            // Exactly three parts are needed: "30.5,120.1" or "30.5,120.1,15,2" return false and
            // leave all three properties unchanged.
            if (locationKeys.ToList().Count == 3)
            {
                // A part that is not a number in invariant format, such as the empty part in
                // "30.5,,15", throws FormatException.
                Latitude = Convert.ToDouble(locationKeys[0], CultureInfo.InvariantCulture);
                Longitude = Convert.ToDouble(locationKeys[1], CultureInfo.InvariantCulture);
                Zoomlevel = Convert.ToDouble(locationKeys[2], CultureInfo.InvariantCulture);
                return true;
            }

            return false;
        }
    }
}
