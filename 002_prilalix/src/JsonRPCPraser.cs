/*
 * Handles a jsonrpc activation by pulling a pending command from the current page's web view and
 * running it natively. The frame's current page must implement ISupportJsonRPC and expose a web
 * view component. The script result is deserialized into JsonRPCInfo, whose attributes map the
 * JSON-RPC keys, and is passed back to that component. Errors are logged, not rethrown.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;

namespace prilalix
{
	public class JsonRPCInfo
	{
		[Json(JsonTagField = "jsonrpc")]
		public string Version { get; set; }

		[Json(JsonTagField = "method")]
		public string MethodName { get; set; }

		[Json(JsonTagField = "params")]
		public object Params { get; set; }

		[Json(JsonTagField = "id")]
		public int ID { get; set; }
	}

	public class JsonRPCPraser : ProtocolPraser
	{
		public override async Task PraseAsync()
		{
			var rootFrame = Window.Current.Content as Frame;
			var apage = rootFrame?.Content as ISupportJsonRPC;

			try
			{
				// Returns quietly when the shown page cannot host the bridge.
				if (apage == null || apage.WebViewComponent == null) return;

				const string scriptCode = "window.jsbridge.nativeFetchCommand()";
				var component = apage.WebViewComponent;
				var resultStr = await JsUtil.EvalJaveScriptAsync(component.WebViewObject, scriptCode);
				// An empty script result ends the call with nothing to run.
				if (string.IsNullOrEmpty(resultStr))
					return;

				var rpcInfo = JsonUtil.CreateObjectFromJson(resultStr, typeof(JsonRPCInfo)) as JsonRPCInfo;

				if (rpcInfo == null) return;

				await component.ExcuteNativeMethodAsync(rpcInfo);
			}
			catch (NullReferenceException ex)
			{
				var message = $"JsonRPCPraser->PraseAsync {ex.Message}";
				LogHelper.LogErr(message);
			}
			catch (Exception ex)
			{
				var message = $"JsonRPCPraser->PraseAsync {ex.Message}";
				LogHelper.LogErr(message);
			}
		}
	}
}
