/*
 * Names the sound effects and request priorities used for Phantoon: flames, cries, death
 * explosions and reappearance sounds. Most are readonly fields set once, while the two flame
 * sounds are properties that re-read the room sound on each access.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using System.Diagnostics.CodeAnalysis;


[StateGraph("SuperMetroid.Core.Bosses.Phantoon.PhantoonSoundDefinitions")]
internal static partial class PhantoonSoundDefinitions
{
    /// <summary>The starting flame's request priority.</summary>
    internal static readonly SoundRequestPriority StartingFlamePriority = SoundRequestPriority.Normal;

    internal static SoundEffectId StartingFlame => RoomSound.PhantoonFlame;

    internal static readonly SoundEffectId ShotCry = EnemySound.Shriek;

    internal static readonly SoundEffectId DyingCry = EnemySound.LongWail;

    /// <summary>
    /// DeathExplosionSounds copies this field, so it must stay declared above that dictionary:
    /// static initializers run in textual order, and a later field would still hold its default.
    /// </summary>
    internal static readonly SoundEffectId BigDeathExplosionSound = EnemySound.SmallExplosion;

    internal static readonly SoundEffectId DeathExplosionSound = EnemySound.RollingRumble;

    /// <summary>
    /// Holds one entry, for the big explosion animation; indexing with any other animation throws
    /// KeyNotFoundException, while TryGetValue returns false.
    /// </summary>
    internal static readonly IReadOnlyDictionary<DustExplosionAnimation, SoundEffectId> DeathExplosionSounds =
        new Dictionary<DustExplosionAnimation, SoundEffectId>
        {
            [DustExplosionAnimation.BigExplosion] = BigDeathExplosionSound,
        };

    internal static readonly SoundRequestPriority CasualFlamePriority = SoundRequestPriority.Normal;

    internal static SoundEffectId CasualFlame => RoomSound.PhantoonFlame;

    /// <summary>The sounds for the three positions Phantoon can reappear at.</summary>
    internal static IReadOnlyList<SoundEffectId> MaterializationSounds { get; } =
    [
        EnemySound.PhantoonAppearsMiddle,
        EnemySound.PhantoonAppearsLow,
        EnemySound.PhantoonAppearsHigh,
    ];

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PhantoonSoundDefinitions));
}
