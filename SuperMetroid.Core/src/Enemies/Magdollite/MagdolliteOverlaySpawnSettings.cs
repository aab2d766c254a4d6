namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
///     Spawn settings for the room-owned detached overlay crystal part.
/// </summary>
[StateGraph]
internal sealed partial record MagdolliteOverlaySpawnSettings : MagdolliteSpawnSettings
{
    /// <summary>
    /// Adds no fields; all settings come from the base Magdollite spawn settings.
    /// </summary>
    public MagdolliteOverlaySpawnSettings()
    {
    }
}
