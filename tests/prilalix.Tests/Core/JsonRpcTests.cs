/*
 * Checks the JSON-RPC bridge without running any service. A call string becomes a JsonRPCInfo
 * through JsonUtil, and Json.JsonParser rejects text that is not an object. The checks also cover
 * the JSON written for a NativeExecResult and how BridgeServiceInfo finds a method by its page
 * name.
 */
using System.Collections.Generic;
using prilalix.Common.JsBridge;
using prilalix.Common.Utilities;
using Xunit;

namespace prilalix.Tests.Core
{
    // What the JSON-RPC bridge does with a page's call before any service runs, and how the reply
    // it sends back is written.
    public class JsonRpcTests
    {
        [Fact]
        public void Call_MapsOntoJsonRPCInfoWithPlainParams()
        {
            const string call = "{\"jsonrpc\":\"2.0\",\"method\":\"getUserInfo\",\"params\":{\"uid\":\"42\",\"fields\":[\"nick\",\"photo\"],\"n\":3},\"id\":12}";

            var info = (JsonRPCInfo)JsonUtil.CreateObjectFromJson(call, typeof(JsonRPCInfo));

            Assert.Equal("2.0", info.Version);
            Assert.Equal("getUserInfo", info.MethodName);
            Assert.Equal(12, info.ID);
            var p = Assert.IsAssignableFrom<IDictionary<string, object>>(info.Params);
            Assert.Equal("42", p["uid"]);
            // JSON integers come back as long, so 3 is compared as 3L, and the array comes back as
            // an IList<object> of strings.
            Assert.Equal(3L, p["n"]);
            Assert.Equal(new object[] { "nick", "photo" }, Assert.IsAssignableFrom<IList<object>>(p["fields"]));
        }

        [Fact]
        public void Call_ThatIsNotAnObjectGivesNoInfo()
        {
            // FromJson returns null both for a top-level array and for malformed text, so callers
            // check for null rather than catch.
            Assert.Null(Json.JsonParser.FromJson("[1,2]"));
            Assert.Null(Json.JsonParser.FromJson("{broken"));
        }

        [Fact]
        public void Reply_CarriesVersionIdAndResult()
        {
            var reply = new NativeExecResult { ID = 12, Result = new Dictionary<string, object> { { "code", 200 } } };

            var bag = Json.JsonParser.FromJson(JsonUtil.ConvertToJson(reply));

            // The reply's version is never set here yet is written as 2.0, the id reads back as a
            // long, and no error key is written when only Result is set.
            Assert.Equal("2.0", bag["jsonrpc"]);
            Assert.Equal(12L, bag["id"]);
            Assert.Equal(200L, ((IDictionary<string, object>)bag["result"])["code"]);
            Assert.False(bag.ContainsKey("error"));
        }

        [Fact]
        public void ServiceInfo_FindsExportedMethodsByTheirPageName()
        {
            var service = new BridgeServiceInfo { ServiceName = "PrilalixBasicService" };
            service.AddMethod("close", new NativeMethodInfo { MethodName = "CloseWebView", Level = 0 });
            // A second AddMethod under the same page name replaces the first, so GetMethod returns
            // CloseWebViewPage with Service pointing back at this BridgeServiceInfo; an unknown
            // name gives null.
            service.AddMethod("close", new NativeMethodInfo { MethodName = "CloseWebViewPage", Level = 1 });

            NativeMethodInfo method = service.GetMethod("close");
            Assert.Equal("CloseWebViewPage", method.MethodName);
            Assert.Same(service, method.Service);
            Assert.Null(service.GetMethod("open"));
        }
    }
}
