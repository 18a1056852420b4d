// Stands in for the messaging engine's VoipError (the maker's native component, which can't be had).
// Call limits of the service: too many calls to phones today or this month.
namespace nbiz.provider
{
    public enum VoipError
    {
        kVoipErrorDailyPhoneJam = 801,
        kVoipErrorMonthlyPhoneJam = 802,
    }
}
