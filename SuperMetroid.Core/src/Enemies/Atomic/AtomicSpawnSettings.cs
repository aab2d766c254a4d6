using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Atomic
{
    /// <summary>
    /// Speed is added on each axis every AI frame, toward Samus.
    /// </summary>
    internal sealed partial record AtomicSpawnSettings(
        AtomicSegment Spin,
        SignedSixteenSixteen Speed) : EnemySpawnSettings;
}
