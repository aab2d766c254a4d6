using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Tests.Bosses;

public class BossRulesTests
{
    [Fact]
    public void KraidsBandsAreWholeEighthsOfHisStartingHealth()
    {
        Assert.Equal(915, KraidHealthThresholds.Eighths(7322, 1));
        Assert.Equal(7320, KraidHealthThresholds.Eighths(7322, 8));
        Assert.Throws<ArgumentOutOfRangeException>(() => KraidHealthThresholds.Eighths(7322, 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => KraidHealthThresholds.Eighths(7322, 9));
        Assert.Throws<ArgumentOutOfRangeException>(() => KraidHealthThresholds.Eighths(-1, 1));
    }

    [Fact]
    public void SporeSpawnCollidesOnlyThroughItsOwnFrames()
    {
        Assert.True(SporeSpawnCollision.IsFrame(EnemyFrameId.SporeSpawnOpen));
        Assert.False(SporeSpawnCollision.IsFrame(null));
        Assert.False(SporeSpawnCollision.ComponentsAt(EnemyFrameId.SporeSpawnShut).IsEmpty);
        Assert.True(SporeSpawnCollision.ComponentsAt(null).IsEmpty);
        // A frame of another enemy is bad data, not a miss.
        Assert.False(SporeSpawnCollision.IsFrame(EnemyFrameId.CrocomireTongueFlat));
        Assert.Throws<InvalidDataException>(() => { SporeSpawnCollision.ComponentsAt(EnemyFrameId.CrocomireTongueFlat); });
    }
}
