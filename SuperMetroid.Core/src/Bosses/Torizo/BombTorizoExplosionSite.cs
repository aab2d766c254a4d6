namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Where a Bomb Torizo's low-health explosions go off.</summary>
internal enum BombTorizoExplosionSite
{
    Gut,
    Face,
}
