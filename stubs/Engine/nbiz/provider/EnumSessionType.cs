// Stands in for the messaging engine's EnumSessionType (the maker's native component, which can't be had).
// The older names of session kinds. They are SessionType values themselves, so the callers can pass
// them where a SessionType is expected (SessionService.ProcessSession) as well as cast them.
namespace nbiz.provider
{
    public static class EnumSessionType
    {
        public const SessionType kSessionTypeTeam = SessionType.kSessionTypeTeam;
    }
}
