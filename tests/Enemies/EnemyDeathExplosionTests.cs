/*
 * Checks how a leftover number picks an enemy death explosion. Numbers in the table name
 * explosions in order. A number outside it, negative or too large, gives the normal explosion. The
 * latest spawn recorded in the projectile places supplies the number.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Tests.Enemies;

public class EnemyDeathExplosionTests
{
    [Fact]
    public void LeftoverNumbersNameTheExplosionsInOrderAndPastThemTheNormalOne()
    {
        Assert.Equal(EnemyDeathExplosion.Small, EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(0));
        Assert.Equal(EnemyDeathExplosion.KilledBySamusContact, EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(1));
        Assert.Equal(EnemyDeathExplosion.Big, EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(4));
        Assert.Equal(EnemyDeathExplosion.Normal, EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(20));
        Assert.Equal(EnemyDeathExplosion.Normal, EnemyDeathExplosionDefinitions.LeftoverNumbered.Named(-1));

        var places = new EnemyProjectilePlaces();
        // With no spawn recorded the result is Small, the same as number 0.
        Assert.Equal(EnemyDeathExplosion.Small, EnemyDeathExplosionDefinitions.LeftoverNumbered.LeftByLatestSpawn(places));
        places.RecordSpawn(3);
        Assert.Equal(EnemyDeathExplosion.FakeKraid, EnemyDeathExplosionDefinitions.LeftoverNumbered.LeftByLatestSpawn(places));
    }
}
