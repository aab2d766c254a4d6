using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Drawing;

/// <summary>
/// Tests for enemy frames that draw nothing.
/// </summary>
internal static partial class CommonEnemyEmptyFrames
{
    /// <summary>Whether the frame, or an absent one, draws nothing.</summary>
    internal static bool DrawsNothing(EnemyFrameId? frame) => frame is not { } steppable || IsEmpty(steppable);
    internal static bool IsEmpty(EnemyFrameId frame) => CommonEnemyEmptyFrameDefinitions.EmptyFrames.Contains(frame);

    /// <summary>
    /// Whether an enemy that collides by its frame hitboxes stands on an empty
    /// frame.
    /// </summary>
    internal static bool CollidesAtOrigin(RoomEnemyPlace enemy)
    {
        if (enemy.CollidesByFrameHitboxes &&
            enemy.Frame is { } frame &&
            IsEmpty(frame))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A null frame lets shots pass. An empty frame blocks them only when the enemy collides by
    /// frame hitboxes.
    /// </summary>
    internal static bool ShotsPass(RoomEnemyPlace enemy) =>
        DrawsNothing(enemy.Frame) && !CollidesAtOrigin(enemy);
}
