using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using prilalix.Data;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The notification settings page picks its rows out of SettingDataSet.NotificationSettingList
    /// by key; the list's string indexer parses the key as a NotificationTag, so a key that is no
    /// tag name leaves its row without an item and its switch sends nothing.
    /// </summary>
    public class NotificationsSettingPageTests
    {
        [Fact]
        public void EveryRowKeyIsANotificationTag_AndEveryTagHasARow()
        {
            string xaml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "View", "NotificationsSetting.xaml"));
            var keys = Regex.Matches(xaml, @"NotificationSettingList\[(\w+)\]").Cast<Match>().Select(m => m.Groups[1].Value).ToList();

            NotificationTag tag;
            Assert.All(keys, key => Assert.True(Enum.TryParse(key, true, out tag), key));
            var rows = keys.Select(key => { Enum.TryParse(key, true, out tag); return tag; }).Distinct();
            Assert.Equal(Enum.GetValues(typeof(NotificationTag)).Cast<NotificationTag>().OrderBy(t => t), rows.OrderBy(t => t));
        }
    }
}
