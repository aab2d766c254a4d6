using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.OldTourianWall;

/// <summary>
/// Fixed data for the escape-shaft wall explosion: its spawn point, scatter, sound and frame
/// sequence.
/// </summary>
internal static partial class OldTourianEscapeShaftWallExplosionAnimationDefinitions
{
    /// <summary>X position of the fake Old Tourian wall explosion spawn point.</summary>
    internal const int XPosition = 272;

    /// <summary>Y position of the fake Old Tourian wall explosion spawn point.</summary>
    internal const int YPosition = 2184;

    /// <summary>Scatter applied when the explosion bursts from its spawn point.</summary>
    internal static EnemyProjectileScatter Scatter => new(
        new Extent16<RoomPixels>(8, 16),
        new Extent16<RoomPixels>(0, 0));

    /// <summary>Explosion sound effect.</summary>
    internal static SoundEffectId ExplosionSound => EnemySound.SmallExplosion;

    /// <summary>
    /// Passed along with ExplosionSound each time the sound cue queues it.
    /// </summary>
    internal static readonly SoundRequestPriority ExplosionSoundPriority = SoundRequestPriority.Normal;

    /// <summary>
    /// Frames play in list order; the second values of the six beats add up to 31.
    /// </summary>
    internal static IReadOnlyList<OldTourianWallExplosionBeat> Beats { get; } =
    [
        new(EnemyProjectileFrameId.OldTourianWallExplosionSpark,        4),
        new(EnemyProjectileFrameId.OldTourianWallExplosionFireballSmall, 6),
        new(EnemyProjectileFrameId.OldTourianWallExplosionFireballLarge, 5),
        new(EnemyProjectileFrameId.OldTourianWallExplosionFlamingRing,   5),
        new(EnemyProjectileFrameId.OldTourianWallExplosionStarburst,     5),
        new(EnemyProjectileFrameId.OldTourianWallExplosionEmbers,        6),
    ];
}
