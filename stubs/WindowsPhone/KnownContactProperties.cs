// Stands in for Windows.Phone.PersonalInformation.KnownContactProperties of the Windows Phone 8.1
// host (not in the Windows 10 SDK projection): the keys of a stored contact's property set. Only
// the keys the app writes.
namespace Windows.Phone.PersonalInformation
{
    public static class KnownContactProperties
    {
        public static string MobileTelephone { get { return "MobileTelephone"; } }
        public static string Telephone { get { return "Telephone"; } }
        public static string AlternateMobileTelephone { get { return "AlternateMobileTelephone"; } }
        public static string AlternateTelephone { get { return "AlternateTelephone"; } }
        public static string AlternateWorkTelephone { get { return "AlternateWorkTelephone"; } }
        public static string CompanyTelephone { get { return "CompanyTelephone"; } }
        public static string WorkTelephone { get { return "WorkTelephone"; } }
        public static string Notes { get { return "Notes"; } }
    }
}
