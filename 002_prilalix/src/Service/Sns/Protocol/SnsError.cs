/*
 * Lists SNS result codes: negative values for local upload and HTTP failures, 200 for success, and
 * server codes elsewhere.
 */
using Newtonsoft.Json;

namespace prilalix.Service.Sns.Protocol
{
    public enum SnsError
    {
        //自定义扩展
        kUploadFailed = -2,
        kHttpFailed = -1,

        kSuccess = 200,
        /// <summary>
        /// An unset SnsError equals this zero member, not kSuccess.
        /// </summary>
        kSDV = 0,
        kAddFailed = 1,
        kDeleteFailed = 2,
        kQueryFailed = 11,
        kNotExist = 16,
        kAuthFailed = 17,        
        kUpdateFailed = 21,
        kParseFailed = 23,

        kDuplicatedComment = 24, // 重复回复
        kCommentNotExist = 25,   // 该回复不存在
        kCommentForbidden = 30, // 禁止回复

        kParamInvalid = 1000,
        kUnknownFailed = 1001
    }
}
