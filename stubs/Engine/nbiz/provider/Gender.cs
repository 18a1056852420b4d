// Stands in for the messaging engine's Gender (the maker's native component, which can't be had).
namespace nbiz.provider
{
    public enum Gender
    {
        Unknow = 0,
        Male = 1,
        Female = 2,

        Unknown = Unknow,
        GENDER_UNKNOWN = Unknow,
        MALE = Male,
        kMale = Male,
        GENDER_MALE = Male,
        FEMALE = Female,
        kFemale = Female,
        GENDER_FEMALE = Female,
    }
}
