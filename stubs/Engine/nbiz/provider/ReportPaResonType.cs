// Stands in for the messaging engine's ReportPaResonType (the maker's native component, which can't be had).
// Why a public account is reported (the names are the resource keys of the report page, without the k).
namespace nbiz.provider
{
    public enum ReportPaResonType
    {
        kSpam = 1,
        kFraud = 2,
        kPornography = 3,
        kHarassment = 4,
        Other = 5,
    }
}
