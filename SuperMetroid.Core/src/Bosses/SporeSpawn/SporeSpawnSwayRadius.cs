namespace SuperMetroid.Core.Bosses.SporeSpawn;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The body's oversized hitbox around the underlying 16×16 sprite,
/// stepped out 8 px at a time up to sway radius 40.
/// </summary>
internal readonly partial record struct SporeSpawnSwayRadius(int Pixels) : IStateGraphNode
{
    /// <summary>
    /// The body's sprite extent around its anchor: reach
    /// <c>Pixels</c> out, <c>Pixels - 16</c> back.
    /// </summary>
    internal Extent16<RoomPixels> Reach =>
        new(Pixels, Pixels - 16);

    /// <summary>The next wider sway radius, holding once expanded.</summary>
    internal SporeSpawnSwayRadius Widened() =>
        Pixels >= 40
            ? this
            : new SporeSpawnSwayRadius(Pixels + 8);
}
