/*
 * Checks how FusionSetting maps the shared CommonSettings to mesh quality and unit factor,
 * restoring each changed setting at the end.
 */
using ProductSettings;
using Xunit;

namespace Tests
{
    [Collection("Product")]
    public class ProductSettingsTests
    {
        [Fact]
        public void MeshQualityFollowsTheLevelBands()
        {
            CommonSettings settings = CommonSettings.getSettings;
            // Levels 1-3 give 0, 4-6 give 1, and so on up to 13-15 giving 4; 0, 16 and -5 fall
            // outside these bands and give 2.
            int[] expected = { 2, 0, 0, 0, 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4, 2 };
            for (int level = 0; level <= 16; level++)
            {
                settings.LevelOfDetail = level;
                Assert.Equal(expected[level], FusionSetting.getMeshQuality());
            }
            settings.LevelOfDetail = -5;
            Assert.Equal(2, FusionSetting.getMeshQuality());
            settings.LevelOfDetail = 8;
        }

        [Fact]
        public void UnknownOrNullUnitGivesFactorOne()
        {
            CommonSettings settings = CommonSettings.getSettings;
            string unit = settings.Unit;
            settings.Unit = "furlong";
            Assert.Equal(1, FusionSetting.getUnit());
            settings.Unit = null;
            Assert.Equal(1, FusionSetting.getUnit());
            settings.Unit = unit;
        }
    }
}
