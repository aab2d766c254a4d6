using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers
{
    /// <summary>
    /// Speed is applied every frame. Heading only seeds the state's heading.
    /// </summary>
    internal sealed partial record MultiviolaSpawnSettings(TrigonometryAngle Heading, int Speed) : EnemySpawnSettings;
}
