using prilalix.Data;
using Xunit;

namespace prilalix.Tests.Data
{
    /// <summary>
    /// The region picker of the profile page reads the region tree from the plist the app ships
    /// (Resources/city.plist): countries, their states, the states' cities.
    /// </summary>
    public class RegionDataTests
    {
        [Fact]
        public void LoadRegionData_ReadsTheShippedTreeByLevel()
        {
            var countries = RegionInfoReader.LoadRegionData();

            var country = Assert.Single(countries);
            Assert.Equal(RegionType.Country, country.Type);
            Assert.False(string.IsNullOrEmpty(country.Name));
            Assert.NotEmpty(country.LowerLevelRegions);
            Assert.All(country.LowerLevelRegions, state =>
            {
                Assert.Equal(RegionType.State, state.Type);
                Assert.False(string.IsNullOrEmpty(state.Name));
                Assert.All(state.LowerLevelRegions, city => Assert.Equal(RegionType.City, city.Type));
                Assert.NotEmpty(state.LowerLevelRegions);
            });
        }
    }
}
