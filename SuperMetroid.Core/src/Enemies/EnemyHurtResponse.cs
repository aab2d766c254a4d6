namespace SuperMetroid.Core.Enemies;

/// <summary>
/// What an enemy does while hurt: nothing of its own, or its species' own hurt routine.
/// </summary>
public enum EnemyHurtResponse
{
    /// <summary>The common hurt flash only.</summary>
    Inert,
    /// <summary>The species runs its own hurt routine.</summary>
    SpeciesOwn,
}
