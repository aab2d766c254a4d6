using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Drawing;

/// <summary>
/// Enemy frames that draw nothing.
/// </summary>
internal static partial class CommonEnemyEmptyFrameDefinitions
{
    /// <summary>
    /// The frames that draw no sprites.
    /// </summary>
    internal static readonly EnemyFrameId[] EmptyFrames = [EnemyFrameId.PointAtOrigin];
}
