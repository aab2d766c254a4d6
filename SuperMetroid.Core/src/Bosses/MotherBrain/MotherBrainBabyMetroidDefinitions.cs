/*
 * Holds fixed data for the baby metroid in the Mother Brain fight: a music track constant and the
 * room placement used to spawn the BabyMetroidCutscene enemy.
 */
using SuperMetroid.Core.Audio;
using static SuperMetroid.Core.Audio.MusicTrack;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainBabyMetroidDefinitions
{
    /// <summary>
    /// Exposes the imported SamusTheme value as a compile-time constant that callers can reach
    /// through this class.
    /// </summary>
    internal const MusicTrack SamusThemeMusicTrack = SamusTheme;

    /// <summary>
    /// Spawns at room pixel (384, 64), with no contact and OffScreen processing alongside
    /// animation.
    /// </summary>
    internal static readonly RoomEnemyPlacement SpawnPopulation = new(
        EnemyDefinitionId.BabyMetroidCutscene,
        EnemyPlacing.At(new Position16<RoomPixels>(384, 64)),
        EnemyContact.None,
        EnemyProcessing.OffScreen | EnemyProcessing.Animates,
        EnemyPresence.None,
        false,
        EnemySpawnSettings.None);
}
