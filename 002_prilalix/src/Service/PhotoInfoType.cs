/*
 * Lists what a photo belongs to: a team at zero or a user at one.
 */
using prilalix;
using prilalix.Http;
using prilalix.Service;

namespace prilalix.Service
{
    public enum PhotoInfoType
    {
        kPhotoTeam,

        kPhotoUser,
    }
}
