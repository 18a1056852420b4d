namespace prilalix.Data.Databases
{
    /// <summary>
    /// How a Database opens its file; the values are SQLite's own open flags.
    /// </summary>
    public enum kSqliteFlags
    {
        SQLITE_OPEN_READONLY = 0x00000001,
        SQLITE_OPEN_READWRITE = 0x00000002,
        SQLITE_OPEN_CREATE = 0x00000004,
    }
}
