/*
 * Event payload for a map task carrying a location, zoom level, description, confirm flag and
 * error code. Values are set only through the constructor.
 */
using System;

namespace prilalix.CustomTask
{
    public class MapTaskArgs : EventArgs
    {
        /// <summary>
        /// When omitted, confirm defaults to true and error defaults to 200.
        /// </summary>
        public MapTaskArgs(double latitude, double longitude, double zoomlevel, string desc, bool confirm = true, uint error = 200)
        {
            Confirm = confirm;

            this.Latitude = latitude;
            this.Longitude = longitude;
            this.ZoomLevel = zoomlevel;
            Desc = desc;
            this.Error = error;
        }

        public bool Confirm { get; private set; }

        public uint Error { get; private set; }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        public double ZoomLevel { get; private set; }

        public string Desc { get; private set; }
    }
}
