/*
 * Client-side flows for deleting feed comments and for the SNS blacklist and block flags. Each
 * flow calls SnsProtocol, casts the reply to its specific result type, updates local state only
 * when the server's error code allows it, and returns that code as an SnsResult. Comment removal
 * keeps three places in step: the feed from GetFeed, the stored comment or comment draft, and the
 * record of pending deletions.
 */
using nbiz.provider;
using System;
using System.Threading.Tasks;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Service.Helpers
{
    public static partial class SnsHelper
    {
        #region external interface

        #region comment delete

        public static async Task<SnsResult> RemoveFeedCommentDraft(long fid, long cid, bool is_comment)
        {
            var feed = SnsHelper.GetFeed(fid);
            SnsHelper.RemoveComment(feed, cid, is_comment);
            // A non-negative cid is removed locally, recorded and then sent. A negative cid is
            // handled by RemoveCommentDraft alone and reports success without any request.
            if (cid >= 0)
            {
                await SnsHelper.RemoveComment(cid);
            }
            else
            {
                await SnsHelper.RemoveCommentDraft(cid);
                return new SnsResult(SnsError.kSuccess);
            }

            // The pending deletion is recorded before DoRemoveFeedCommentDraft runs; DeleteComment
            // is where such a record is removed after a server reply.
            await SnsHelper.AddDeletedCommentDraft(fid, cid, is_comment);
            return await SnsHelper.DoRemoveFeedCommentDraft(fid, cid, is_comment);
        }

        public static async Task<SnsResult> DeleteComment(long fid, long cid, bool is_comment)
        {
            var result = await SnsProtocol.DeleteComment(fid, cid, is_comment);
            var delete_result = result as DeleteCommentResult;
            // kCommentNotExist is handled like success, since either way the comment is gone from
            // the server, so the local copy and the pending-deletion record are cleared too. The
            // ids used come from the reply, not from the arguments.
            if (delete_result.SnsError == SnsError.kSuccess || delete_result.SnsError == SnsError.kCommentNotExist)
            {
                await SnsHelper.RemoveComment(delete_result.Cid);
                await SnsHelper.RemoveDeletedCommentDraft(delete_result.Fid, delete_result.Cid);

                var feed = SnsHelper.GetFeed(fid);
                if (feed != null)
                    SnsHelper.RemoveComment(feed, delete_result.Cid, delete_result.IsComment);
            }
            return new SnsResult(delete_result.SnsError);
        }
        #endregion

        #region blacklist

        public static async Task<SnsResult> SetSnsBlackStatus(string uid, bool is_black)
        {
            // A blank uid throws before any request is made.
            if (string.IsNullOrWhiteSpace(uid))
            {
                throw new ArgumentException("uid is empty or null");
            }
            var result = await SnsProtocol.SetSnsBlack(uid, is_black);
            var black_result = result as SetSnsBlackResult;
            if (black_result.SnsError == SnsError.kSuccess)
            {
                //Add user EX info about blacklist
                UsersHelper.ModifyUserExTypeFlag(uid, FriendExFlag.TypeSnsBlack, black_result.IsBlack);
            }
            return new SnsResult(black_result.SnsError);
        }

        #endregion

        #region about public number block status

        public static async Task<SnsResult> SetSnsBlockStatus(Snser snser, bool is_block)
        {
            // A null snser, or one that IsSnserZero accepts, throws instead of returning an error
            // result.
            if (snser == null || IsSnserZero(snser.Uid, snser.SnserType))
            {
                throw new ArgumentException("snser is null or snser zero");
            }
            var result = await SnsProtocol.SetSnsBlock(snser, is_block);
            var block_result = result as SetSnsBlockResult;
            if (block_result.SnsError == SnsError.kSuccess)
            {
                //Add public number EX info about block
                UsersHelper.ModifyUserExTypeFlag(snser.Uid, FriendExFlag.TypeSnsUserBlock, block_result.IsBlock);
            }
            return new SnsResult(block_result.SnsError);
        }
        #endregion

        #endregion
    }
}
