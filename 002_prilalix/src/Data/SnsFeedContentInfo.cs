using prilalix.Service.Sns.Protocol;

namespace prilalix.Data
{
    /// <summary>
    /// A feed content read as a post request: its text, its kind, the whole content serialized
    /// as JSON (FeedValue, read back by SnsHelper.CreateSnsFeedContent) and its place, if any.
    /// </summary>
    public class SnsFeedContentInfo
    {
        public SnsFeedContentInfo(SnsFeedContent content)
        {
            FeedText = content.Text;
            if (content.Images != null && content.Images.Count > 0)
                FeedType = FeedType.kImage;
            // A voice still on the device is posted the text way, which keeps the whole content
            // and uploads the voice first.
            else if (content.Audio != null && !string.IsNullOrWhiteSpace(content.Audio.LocalUploadFilePath))
                FeedType = FeedType.kText;
            else if (content.Audio != null || content.Emoticon != null || content.Share != null || content.ForwardSource != null || content.RichText != null)
                FeedType = FeedType.kOther;
            else
                FeedType = FeedType.kText;
            FeedValue = Json.JsonParser.ToJson(SnsSerialize.Serialize(content, true));
            if (content.Location != null && content.Location.Coordinate != null)
            {
                var position = content.Location.Coordinate.Position;
                Geo = new SnsGeo { Lat = position.Latitude, Lng = position.Longitude, Address = content.Location.Title };
            }
        }

        public string FeedText { get; private set; }
        public FeedType FeedType { get; private set; }
        public string FeedValue { get; private set; }
        public SnsGeo Geo { get; private set; }
    }
}
