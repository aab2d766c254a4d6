namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The explosions an enemy's death can play, in the order of the numbers that name them (see
/// <see cref="EnemyDeathExplosionDefinitions.LeftoverNumbered"/>).
/// </summary>
public enum EnemyDeathExplosion
{
    Small,
    KilledBySamusContact,
    Normal,
    FakeKraid,
    Big
}
