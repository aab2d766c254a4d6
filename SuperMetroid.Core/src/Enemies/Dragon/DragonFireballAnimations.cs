using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The fireball's segments. Its artwork has the one fireball frame, so every segment loops that
/// frame and only the motion tells rising from falling.
/// </summary>
internal static partial class DragonFireballAnimations
{
    static DragonFireballAnimations()
    {
        Segments = new(Enum.GetValues<DragonFireballSegment>().ToDictionary(
            segment => segment,
            _ => new[] { Show(EnemyProjectileFrameId.DragonFireball, 8) }));
        StartingAt = Enum.GetValues<DragonFireballSegment>().ToDictionary(
            segment => segment,
            segment => Animation<DragonFireballSegment>.Looping([Segments.Whole(segment)]));
    }
}
