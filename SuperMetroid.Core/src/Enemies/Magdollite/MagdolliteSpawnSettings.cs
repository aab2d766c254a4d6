namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>A Magdollite body's spawn settings, with no settings of its own.</summary>
internal abstract partial record MagdolliteSpawnSettings : EnemySpawnSettings
{
    /// <summary>
    /// This record adds no settings. Derived records supply the concrete ones.
    /// </summary>
    protected MagdolliteSpawnSettings()
    {
    }
}
