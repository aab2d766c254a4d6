/*
 * Maps each Botwoon head frame to the shared enemy frame id that draws it, so code that picks a
 * head state finds its sprite through this one table. The hidden state points at the origin frame,
 * and every other entry pairs a closed or open mouth with one of eight compass directions.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon.Artwork;

/// <summary>
/// Botwoon's head frames: hidden, then closed and open for each compass direction.
/// </summary>
[StateGraph]
internal static partial class BotwoonVisualDefinitions
{
    /// <summary>
    /// Holds seventeen entries: one hidden entry, then eight directions for closed and eight for
    /// open. A head frame with no entry here has no frame id in this table.
    /// </summary>
    internal static EnemyFrameTable<BotwoonHeadFrame> HeadFrames { get; } = new()
    {
        { BotwoonHeadFrame.Hidden, EnemyFrameId.PointAtOrigin },
        { BotwoonHeadFrame.Closed(CompassDirection.UpLeft), EnemyFrameId.BotwoonHeadClosedUpLeft },
        { BotwoonHeadFrame.Closed(CompassDirection.Left), EnemyFrameId.BotwoonHeadClosedLeft },
        { BotwoonHeadFrame.Closed(CompassDirection.DownLeft), EnemyFrameId.BotwoonHeadClosedDownLeft },
        { BotwoonHeadFrame.Closed(CompassDirection.Down), EnemyFrameId.BotwoonHeadClosedDown },
        { BotwoonHeadFrame.Closed(CompassDirection.DownRight), EnemyFrameId.BotwoonHeadClosedDownRight },
        { BotwoonHeadFrame.Closed(CompassDirection.Right), EnemyFrameId.BotwoonHeadClosedRight },
        { BotwoonHeadFrame.Closed(CompassDirection.UpRight), EnemyFrameId.BotwoonHeadClosedUpRight },
        { BotwoonHeadFrame.Closed(CompassDirection.Up), EnemyFrameId.BotwoonHeadClosedUp },
        { BotwoonHeadFrame.Open(CompassDirection.UpLeft), EnemyFrameId.BotwoonHeadOpenUpLeft },
        { BotwoonHeadFrame.Open(CompassDirection.Left), EnemyFrameId.BotwoonHeadOpenLeft },
        { BotwoonHeadFrame.Open(CompassDirection.DownLeft), EnemyFrameId.BotwoonHeadOpenDownLeft },
        { BotwoonHeadFrame.Open(CompassDirection.Down), EnemyFrameId.BotwoonHeadOpenDown },
        { BotwoonHeadFrame.Open(CompassDirection.DownRight), EnemyFrameId.BotwoonHeadOpenDownRight },
        { BotwoonHeadFrame.Open(CompassDirection.Right), EnemyFrameId.BotwoonHeadOpenRight },
        { BotwoonHeadFrame.Open(CompassDirection.UpRight), EnemyFrameId.BotwoonHeadOpenUpRight },
        { BotwoonHeadFrame.Open(CompassDirection.Up), EnemyFrameId.BotwoonHeadOpenUp },
    };
}
