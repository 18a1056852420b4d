using System;
using System.Reflection;
using prilalix.Da;
using Xunit;

namespace prilalix.Tests.Data
{
    /// <summary>
    /// An interaction event reported as the views report it: its name is looked up in the event
    /// declaration file that ships with the core library, then handed to the analytics kit.
    /// </summary>
    public class EventStatisticsTests
    {
        [Fact]
        public void ReportEvent_ResolvesTheEventNameAndReportsWithoutThrowing()
        {
            Exception error = Record.Exception(() => EventStatistics.ReportEvent(InteractionEvent.Register.ClickRegister));
            Assert.Null(error);

            // The resolved name is not exposed; it is read through the lookup ReportEvent uses.
            MethodInfo getEventName = typeof(EventStatistics).GetMethod(
                "GetEventName", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(Enum) }, null);
            var name = (string)getEventName.Invoke(null, new object[] { InteractionEvent.Register.ClickRegister });
            Assert.False(string.IsNullOrWhiteSpace(name));
        }
    }
}
