/*
 * Holds the two badge icon addresses that RecommendAccount compares VIcon against to choose an
 * auth type.
 */
namespace prilalix.Data
{
    public static class PublicAccountAuthIconUrls
    {
        public static readonly string YellowIconUrl = "http://icons.example/public/icon-public40.png";
        public static readonly string GreenIconUrl = "http://icons.example/public/geren-public40.png";
    }
}
