namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// The Powamp spawn settings: the shared enemy spawn settings plus the Powamp's contact scheme.
/// </summary>
internal abstract partial record PowampSpawnSettings(PowampContact Contact) : EnemySpawnSettings;
