/*
 * Answers a script bridge request with the user's own star rating data. It reads Self.UserInfo
 * from the user service, maps the gender enum to a Chinese display label, and returns uid, level,
 * score, city, avatar URL and sex under the request ID.
 */
using System.Collections.Generic;
using prilalix.Service;

namespace prilalix.Common.JsBridge
{
    internal class PrilalixUserInfoService : BridgeService
    {
        public void GetStarRatingInfo(JsonRPCInfo param)
        {
            var userService = prilalix.Service.DataCenter.GetService<UserService>();
            var userInfo = userService.DataSet.Self.UserInfo;

            string gender;

            switch (userInfo.Gender)
            {
                case nbiz.provider.Gender.Male:
                    gender = "男";
                    break;

                case nbiz.provider.Gender.Female:
                    gender = "女";
                    break;

                // Unknown and any unlisted enum value both fall to the "not set" label, so sex
                // always has a value.
                case nbiz.provider.Gender.Unknown:
                default:
                    gender = "未设置";
                    break;
            }
            Dictionary<string, object> starRatingInfo = new Dictionary<string, object>();
            starRatingInfo["uid"] = userInfo.Uid;
            starRatingInfo["level"] = userInfo.StarRatingLevel;
            starRatingInfo["score"] = userInfo.StarRatingScore;
            starRatingInfo["city"] = userInfo.City;
            starRatingInfo["avatar"] = nbiz.provider.UsersProvider.GetUserPhotoURL(userInfo.Uid);
            starRatingInfo["sex"] = gender;
            // The notify call is not awaited, so the method returns before delivery completes.
            this.JsBridge.NotifyExecResultAsync(param.ID, starRatingInfo);
        }
    }
}
