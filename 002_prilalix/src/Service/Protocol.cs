/*
 * Defines the star coin service's integer result codes, along with enums for mall goods, redeem
 * status and record tags. StarCoinError mixes general codes 0 to 22, a separate unknown code at
 * 1001, mall codes 5001 to 5015 and aliases that reuse those values.
 */
using System.Runtime.Serialization.Json;
using SimpleCommunication;
using prilalix.Service.Helpers;

namespace prilalix.Service
{
    public enum StarCoinError
    {
        /// <summary>
        /// Zero is the enum's default, so an unassigned StarCoinError reads as SUCCESS.
        /// </summary>
        SUCCESS = 0,
        AUTH_ERROR = 1,    //鉴权错误
        PARAMETERS_ERROR = 2,
        DDB_ERROR = 3,
        UNKNOWN_ERROR = 4,
        SIZE_LIMIT_ERROR = 5,
        OBJECT_NOTEXIST_ERROR = 6,
        OBJECT_EXIST_ERROR = 7,
        TOO_BUSY_ERROR = 8,
        FORBIDDEN_ERROR = 9,
        PART_SUCCESS = 10,  //部分成功
        UID_NOTEXIST_ERROR = 11,
        UID_INVALID_ERROR = 12,    //无效的uid
        NOT_MODIFIED = 13,    //数据未更改
        OP_CANCEL = 14,       //取消操作

        FREQUENTLY = 15,      //操作过于频繁

        INVALID = 16,          // 该pid（keyid）已失效
        SERVICE_DISABLE = 17,  // 该服务已禁用或者下线
        SERVICE_NOT_START = 18,  // 服务未开始
        SERVICE_END = 19,        // 服务结束
        SERVICE_NULL = 20,       // 无该服务

        DECRYPTED_ERROR = 21,    // 解密卡号失败


        BAD_REQUEST_ERROR = 22,

        //星币相关的error code 从1001开始
        UNKOWN_ERROR = 1001,               // 未知错误
        /// <summary>
        /// UNKOWN_ERROR at 1001 and UNKNOWN_ERROR at 4 are different values, so a check against one
        /// does not match the other.
        /// </summary>
        MALL_USER_LIMIT = 5001,           //  达到限制
        MALL_USER_CHEAT = 5002,           //  作弊用户
        MALL_USER_BLACK = 5003,           //  黑名单用户
        MALL_USER_DONE = 5004,            //  正在处理
        MALL_CAPTCHA_BANNED = 5005,       //  验证码失败次数超过限制
        MALL_CAPTCHA_NULL = 5006,         //  验证码空
        MALL_CAPTCHA_LACK = 5007,         //  缺失对应的验证码
        MALL_CAPTCHA_WRONG = 5008,        //  验证码错误
        MALL_USER_REDEEMED = 5009,       //  兑换超过指定次数
        MALL_USER_STAR_LEVEL_FAIL = 5010,      //   星级不够
        MALL_USER_STAR_COINS_FAIL = 5011,      //   星币不够
        MALL_GOODS_DAY_REMAIN_FAIL = 5012,     //   商品今日余量不足
        MALL_GOODS_PREPARE = 5013,             //   商品尚未开始
        MALL_GOODS_EXPIRE = 5014,              //   商品已过期
        MALL_GOODS_TOTAL_REMAIN_FAIL = 5015,   //   商品总余量不足

        // Names the redeem pages use for the same results.
        StarCoinNoError = SUCCESS,
        /// <summary>
        /// These aliases share values with earlier members, so Enum.ToString or a name-writing
        /// serializer may output either name for one value.
        /// </summary>
        RedeemProductError_IsPurchased = MALL_USER_REDEEMED,
        RedeemProductError_InsufficientBalance = MALL_USER_STAR_COINS_FAIL,
        RedeemProductError_PrizeOut = MALL_GOODS_TOTAL_REMAIN_FAIL,
        CheckProductError_ScoreIsNotEnough = MALL_USER_STAR_LEVEL_FAIL,
        OutOfRange = MALL_GOODS_EXPIRE,

    }

    public enum StarCoinMallGoodsRedeemStatus
    {
        OK = 0,
        /// <summary>
        /// Each nonzero status equals its MALL_ code minus 5008, e.g. GOODS_EXPIRE 6 matches
        /// MALL_GOODS_EXPIRE 5014.
        /// </summary>
        USER_REDEEMED = 1,               // 用户兑换次数不够啦
        USER_STAR_LEVEL_FAIL = 2,        // 星级不够啦
        USER_STAR_COINS_FAIL = 3,        // 星币不够啦
        GOODS_DAY_REMAIN_FAIL = 4,       // 商品今天不够啦
        GOODS_PREPARE = 5,               // 商品还未开始
        GOODS_EXPIRE = 6,                // 商品过期了
        GOODS_TOTAL_REMAIN_FAIL = 7,      // 商品总的剩余量不够啦

    }
    public enum StarCoinMallGoodsType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no goods type.
        /// </summary>
        CODE = 1,   // 兑换码
        YXCALL = 2,
        YYDB = 3,
        STICKER = 4, // 贴纸
        PHYSICAL = 5,  // 实物
    }

    public enum StarCoinRecordTag
    {
        /// <summary>
        /// As with goods types, 0 is not a member, so an unset tag matches none of these.
        /// </summary>
        CHARGE = 1,
        EXPIRE = 2,
        REDEEM = 3,
    }
}
