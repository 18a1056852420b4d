namespace prilalix.Common.Controls
{
    /// <summary>
    /// used for knowing which one button was clicked
    /// </summary>
    public delegate void MessageBoxButtonClick(CustomMessageBoxResult result);
}
