namespace prilalix.Data
{
    /// <summary>
    /// Kind of another signed-in client of the same account (LoginedClient.ClientType); any other
    /// value is a web client.
    /// </summary>
    public enum LoginedClientType : uint
    {
        kClientPc = 1,
        kClientLinux = 2,
    }
}
