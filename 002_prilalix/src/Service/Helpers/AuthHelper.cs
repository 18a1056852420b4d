/*
 * Asks AuthProvider about other signed-in clients and records the answers on the auth service's
 * data set, and it limits how often a session key update is requested.
 */
using System;
using nbiz.provider;
using prilalix.Data;

namespace prilalix.Service.Helpers
{
	public static class AuthHelper
	{

		/// <summary>
		/// Copies each returned property into login_client, so with several entries the last one
		/// wins, and with none the object is left unchanged. It returns true when the provider's
		/// return value is non-zero.
		/// </summary>
		public static bool GetLoginedOtherClient(LoginedClient login_client)
		{
			var props = new System.Collections.Generic.List<Property>();
			var retval = AuthProvider.GetOtherOnlineClients(props);
			foreach (var item in props)
			{
				login_client.SessionId = item.get_string((uint)nbiz.CmdAuthParam.SESSION_ID);
				login_client.ClientType = item.get_uint32((uint)nbiz.CmdAuthParam.CLIENTTYE);
			}
			return retval != 0;
		}
		
		public static void RefreshLoginedClient()
		{
			var account_service = DataCenter.GetService<AuthService>();
			if(account_service == null)
			{
				return;
			}
			account_service.DataSet.HasOtherClients = AuthProvider.HasOtherOnlineClients();
			account_service.DataSet.IsMultiClientNotifyEnabled = PushProvider.NotifyWhileMultiClientsOnline();
			var login_client = new LoginedClient();

			if(!GetLoginedOtherClient(login_client))
			{
				account_service.DataSet.LoginOtherClient = null;
				return;
			}
			account_service.DataSet.LoginOtherClient = login_client;

			// Only a PC client triggers a file-transfer refresh.
			if (login_client.ClientType == (uint)LoginedClientType.kClientPc)
			{
				SessionHelper.RefreshFiletrans();
			}
		}

		/// <summary>
		/// The default DateTime has zero ticks, so the first call always requests an update. After
		/// that, requests go out at most once per 60 seconds: a call at t requests, one at t+45s is
		/// skipped, and one at t+61s requests again.
		/// </summary>
		static DateTime last_update_session_key_time_;
		public static void UpdateSessionKey()
		{
			
			var now = DateTime.Now;
			var flag = false;
			if(last_update_session_key_time_.Ticks == 0)
			{
				flag = true;
			}
			else if ((now - last_update_session_key_time_).TotalSeconds > 60)
			{
				flag = true;
			}
			if (flag)
			{
				LogHelper.LogApp("http 510 : Invoke Update Session key");
				AuthProvider.InvokeUpdateSessionKey();
				last_update_session_key_time_ = now;
			}
		}

	}
}
