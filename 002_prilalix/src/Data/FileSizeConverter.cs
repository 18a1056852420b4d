namespace prilalix.Data
{
    /// <summary>
    /// The name the app's XAML uses for the file size converter of the controls (a size in bytes
    /// written with its unit).
    /// </summary>
    public class FileSizeConverter : prilalix.Common.Controls.FileSizeConverter
    {
    }
}
