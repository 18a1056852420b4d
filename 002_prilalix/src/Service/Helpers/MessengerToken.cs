namespace prilalix.Service.Helpers
{
    /// <summary>
    /// Channels of MessengerInstance.
    /// </summary>
    public enum MessengerToken
    {
        /// <summary>
        /// The cached feeds were reloaded from the server.
        /// </summary>
        SnsServiceRefreshFeeds,
    }
}
