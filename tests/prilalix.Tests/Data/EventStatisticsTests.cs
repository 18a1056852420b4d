using System;
using System.Reflection;
using prilalix.Da;
using Xunit;

namespace prilalix.Tests.Data
{
    /// <summary>
    /// An interaction event's name as the views report it: looked up in the event declaration file
    /// that ships with the core library. Handing it to the analytics kit needs the kit launched,
    /// and the launch starts a timer of the host.
    /// </summary>
    public class EventStatisticsTests
    {
        [Fact]
        public void ReportEvent_ResolvesTheEventNameFromTheDeclarationFile()
        {
            // The resolved name is not exposed; it is read through the lookup ReportEvent uses.
            MethodInfo getEventName = typeof(EventStatistics).GetMethod(
                "GetEventName", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(Enum) }, null);
            var name = (string)getEventName.Invoke(null, new object[] { InteractionEvent.Register.ClickRegister });
            Assert.Equal("Register_ClickRegister", name);
        }
    }
}
