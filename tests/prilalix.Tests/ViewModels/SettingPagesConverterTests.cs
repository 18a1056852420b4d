using System;
using prilalix.ViewModel;
using Windows.UI.Xaml;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// Converters the settings pages bind through: the quiet-hours pickers and the steps of
    /// changing the bound mobile.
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
            Assert.Equal(DateTime.Today.AddHours(7).AddMinutes(15), picked);
        }

        [Fact]
        public void ChangeBinding_ShowsOnlyTheCurrentStepsFields()
        {
            var converter = new EnumVisibleConverter();

            Assert.Equal(Visibility.Visible, converter.Convert(ChangeBindingStep.kStepInputPhone, typeof(Visibility), "kStepInputPhone", null));
            Assert.Equal(Visibility.Collapsed, converter.Convert(ChangeBindingStep.kStepInputPhone, typeof(Visibility), "kStepVerifyCode", null));
        }
    }
}
