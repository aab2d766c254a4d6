using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// Every enemy sheet's Visual name: an enemy's body frame under its own, a projectile's
/// under its own, an effect actor's, and an encounter's.
/// </summary>
public static partial class EnemySheetDefinitions
{
    /// <summary>
    /// The encounter art's Visual name: the encounter files sit under an "Encounter."
    /// prefix, the body frames' alone under their sheet key.
    /// </summary>
    public static string EncounterFrameName(EnemyFrameId frame) => "Encounter." + EnemyFrameSheetKeys.Of(frame);
    /// <summary>
    /// The body frame's bare key, apart from the prefixed encounter, projectile and effect names.
    /// Every form throws ArgumentOutOfRangeException for a frame with no key.
    /// </summary>
    public static string FrameName(EnemyFrameId frame) => EnemyFrameSheetKeys.Of(frame);
    internal static string ProjectileFrameName(EnemyProjectileFrameId frame) => "Projectile." + EnemyProjectileFrameSheetKeys.Of(frame);

    /// <summary>
    /// An effect actor frame's Visual name: the effect actors under their own prefix, distinct
    /// from an enemy's body frame.
    /// </summary>
    internal static string EffectActorFrameName(EnemyFrameId frame) => "EffectActor." + EnemyFrameSheetKeys.Of(frame);
}
