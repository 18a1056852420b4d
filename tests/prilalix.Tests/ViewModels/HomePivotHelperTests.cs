/*
 * Checks what HomePivotHelper.CreateSessionUriParam returns for a friend, a team session, null,
 * and a public-account session whose account is private or normal.
 */
using nbiz.provider;
using prilalix.Data;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// Opening a chat from a search result or a session: what the chat or card page is given.
    /// </summary>
    public class HomePivotHelperTests
    {
        [Fact]
        public void AFriendOpensItsChat_ATeamSessionItsTeamChat()
        {
            var friend = new Friend { Uid = "10001" };
            // A friend gives a ParameterDictionary with its uid as "id", the normal session type
            // as "stype" and the friend itself as "object".
            var p = (ParameterDictionary)HomePivotHelper.CreateSessionUriParam(friend);
            Assert.Equal("10001", p["id"]);
            Assert.Equal(SessionType.kSessionNormal.ToString(), p["stype"]);
            Assert.Same(friend, p["object"]);

            var team = new Session { Sid = "t7", SessionType = SessionType.kSessionTeam };
            p = (ParameterDictionary)HomePivotHelper.CreateSessionUriParam(team);
            Assert.Equal("t7", p["id"]);
            Assert.Equal(SessionType.kSessionTeam.ToString(), p["stype"]);

            // A null argument gives null rather than an empty dictionary.
            Assert.Null(HomePivotHelper.CreateSessionUriParam(null));
        }

        [Fact]
        public void APrivatePublicAccountSessionOpensTheAccountCard()
        {
            var account = new PublicAccountBase { Pid = "p1", DetailInfo = new RecommendPublicAccountDetailedInfo { PAccountStatus = PaStatus.kStatusPrivate } };
            var session = new Session { Sid = "s1", SessionType = SessionType.kSessionPublicAccount, Object = account };

            // A private account's session opens the account card instead of a chat, with the
            // session list as its source.
            var card = Assert.IsType<PaCardNavigationParam>(HomePivotHelper.CreateSessionUriParam(session));
            Assert.Equal("p1", card.Pid);
            Assert.Equal(PACardPageNavigateSource.SessionList, card.Source);

            // The same account object set to normal status now gives a chat dictionary, so the
            // status is read at each call.
            account.DetailInfo.PAccountStatus = PaStatus.kStatusNormal;
            var p = (ParameterDictionary)HomePivotHelper.CreateSessionUriParam(session);
            Assert.Equal("p1", p["id"]);
            Assert.Equal(SessionType.kSessionPublicAccount.ToString(), p["stype"]);
        }
    }
}
