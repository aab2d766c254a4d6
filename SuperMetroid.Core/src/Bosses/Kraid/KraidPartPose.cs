using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// The authored pose of one Kraid part: its <see cref="EnemyFrameId"/>
/// artwork, its placement offset from Kraid's authored bias, and its
/// actor depth.
/// </summary>
/// <param name="Picture">The part's artwork frame.</param>
internal readonly partial record struct KraidPartPose(EnemyFrameId Picture) : IStateGraphNode
{
    /// <summary>
    /// The part's placement relative to Kraid's authored bias as whole
    /// <see cref="RoomPixels"/> deltas.
    /// </summary>
    internal Offset16<RoomPixels> Placement { get; init; }

    /// <summary>
    /// The part's actor depth, or <see langword="null"/> to keep the
    /// creator's own default.
    /// </summary>
    internal ActorDepth? Depth { get; init; }
}
