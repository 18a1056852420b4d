/*
 * Checks TimePickDataFormatConverter, which turns a saved DateTime into its time of day for the
 * picker and turns a picked TimeSpan back into that time on today's date.
 */
using System;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// Converters the settings pages bind through: the quiet-hours pickers.
    /// </summary>
    public class SettingPagesConverterTests
    {
        [Fact]
        public void QuietHours_PickerShowsTheSavedTime_AndWritesBackATimeOfToday()
        {
            var converter = new TimePickDataFormatConverter();
            DateTime? saved = new DateTime(2020, 1, 2, 22, 30, 0);

            Assert.Equal(new TimeSpan(22, 30, 0), converter.Convert(saved, typeof(TimeSpan), null, null));
            Assert.Null(converter.Convert(null, typeof(TimeSpan), null, null));

            var picked = (DateTime?)converter.ConvertBack(new TimeSpan(7, 15, 0), typeof(DateTime?), null, null);
            // The saved date of 2 January is not kept: 07:15 comes back on DateTime.Today.
            Assert.Equal(DateTime.Today.AddHours(7).AddMinutes(15), picked);
        }
    }
}
