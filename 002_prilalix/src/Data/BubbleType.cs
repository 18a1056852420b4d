/*
 * Lists the message bubble kinds, with explicit codes from 0 to 15.
 */
namespace prilalix.Data
{
    public enum BubbleType
    {
        /// <summary>
        /// This is value zero, so an unset bubble type reads as unknown.
        /// </summary>
        kBubbleTypeUnkown = 0,

        kBubbleTypeText = 1,

        //贴图
        kBubbleTypeChartlet = 2,

        kBubbleTypeImage = 3,

        kBubbleTypeAudio = 4,

        kBubbleTypeCard = 5,

        kBubbleTypeCloudMusic = 6,

        kBubbleTypeLocation = 7,

        kBubbleTypeShare = 8,

        kBubbleTypeVideo = 9,

        kBubbleTypeVoice = 10,

        kBubbleTypeFile = 11,

        /// <summary>
        /// Code 12 is skipped, so casting 12 gives an unnamed value rather than a bubble kind.
        /// </summary>
        kBubbleTypeCommand = 13,

        //带图片图文
        kBubbleTypePAImageText = 14,

        //组队邀请队员消息
        kmsgBubbleTemplateTypeJoinTeamInvitation = 15,
    }
}
