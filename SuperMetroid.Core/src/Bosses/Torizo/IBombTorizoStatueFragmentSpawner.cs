namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Spawns the pieces of the crumbling Bomb Torizo statue, and the Chozo debris shown when the
/// hand wakes.
/// </summary>
internal interface IBombTorizoStatueFragmentSpawner
{
    void SpawnBombTorizoStatueBreakingProjectile(BombTorizoStatueProjectileRequest request);

    void ShowChozoDebris();
}
