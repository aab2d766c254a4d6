/*
 * Checks how an earthquake's reach decides which layers its displacement moves. Strength sets the
 * pixel amount and direction picks the axes. Reach leaves at zero the foreground, background or
 * projectile offsets it does not cover, and decides whether enemies shake.
 */
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Bosses;

public class EarthquakeShakeTests
{
    [Fact]
    public void EachReachCarriesTheShakeToItsOwnLayers()
    {
        // Strong on both axes gives three pixels each, carried to all three layers.
        var all = new EarthquakeShake(EarthquakeStrength.Strong, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocksSceneryAndEnemies);
        Assert.True(all.ShakesEnemies);
        Assert.Equal(new Offset16<RoomPixels>(3, 3), all.Displacement.Foreground);
        Assert.Equal(new Offset16<BackgroundPixels>(3, 3), all.Displacement.Background);
        Assert.Equal(new Offset16<RoomPixels>(3, 3), all.Displacement.Projectile);

        // Medium horizontal gives two pixels on X, on the foreground alone.
        var blocks = new EarthquakeShake(EarthquakeStrength.Medium, EarthquakeDirection.Horizontal, EarthquakeReach.RoomBlocks);
        Assert.False(blocks.ShakesEnemies);
        Assert.Equal(new Offset16<RoomPixels>(2, 0), blocks.Displacement.Foreground);
        Assert.Equal(Offset16<BackgroundPixels>.Zero, blocks.Displacement.Background);
        Assert.Equal(Offset16<RoomPixels>.Zero, blocks.Displacement.Projectile);

        // Scenery reach moves background and projectiles but not the foreground; light vertical is
        // one pixel on Y.
        var scenery = new EarthquakeShake(EarthquakeStrength.Light, EarthquakeDirection.Vertical, EarthquakeReach.SceneryAndEnemies);
        Assert.Equal(Offset16<RoomPixels>.Zero, scenery.Displacement.Foreground);
        Assert.Equal(new Offset16<BackgroundPixels>(0, 1), scenery.Displacement.Background);
        Assert.Equal(new Offset16<RoomPixels>(0, 1), scenery.Displacement.Projectile);
    }
}
