namespace prilalix.Data
{
    /// <summary>
    /// Relation between the signed-in user and another user: None, or friends on both sides.
    /// </summary>
    public enum FriendLevel
    {
        None = 0,
        Both = 1,
    }
}
