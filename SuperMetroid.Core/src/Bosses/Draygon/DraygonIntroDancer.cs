using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Walks one drifting Draygon specimen through its trace
/// (<see cref="DraygonIntroDanceDefinitions.TracedPath"/>). Each
/// <see cref="Step"/> moves the sprite by the next offset and keeps the rest:
/// <c>untaken</c> is exactly the offsets that remain.
/// </summary>
internal sealed partial class DraygonIntroDancer(RoomEffectActor sprite, int startDelay)
    : IStateGraphNode
{
    internal RoomEffectActor Sprite => sprite;

    internal int StartDelay => startDelay;

    /// <summary>
    /// Each dancer holds its own view over the shared trace, so slicing it here never advances
    /// another dancer.
    /// </summary>
    private ReadOnlyMemory<Offset16<RoomPixels>> _untaken = (ReadOnlyMemory<Offset16<RoomPixels>>)DraygonIntroDanceDefinitions.TracedPath;

    /// <summary>One jump; blinks the effect out once the trace is spent.</summary>
    internal void Step()
    {
        // Once the trace is spent, each further Step calls End again and leaves the position
        // alone.
        if (_untaken.IsEmpty)
        {
            sprite.End();
            return;
        }

        // Offsets are relative, so a three-offset trace moves the sprite three times and ends it
        // on the fourth Step.
        sprite.Position += _untaken.Span[0];
        _untaken = _untaken.Slice(1);
    }
}
