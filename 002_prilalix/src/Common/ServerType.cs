namespace prilalix.Common
{
    /// <summary>
    /// The server types, this controls which the configuration path that will be using 
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// Public production server
        /// </summary>
        Online,
        /// <summary>
        /// Public pre-release  server
        /// </summary>
        Prerelease,
        /// <summary>
        /// Ali test server
        /// </summary>
        Test,
        /// <summary>
        /// Local test server
        /// </summary>
        LocalTest
    }
}
