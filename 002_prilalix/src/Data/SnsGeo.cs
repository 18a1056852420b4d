namespace prilalix.Data
{
    /// <summary>
    /// Place of a post: latitude, longitude and the place's name.
    /// </summary>
    public class SnsGeo
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
        public string Address { get; set; }
    }
}
