using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>The horizontal speeds a movement takes in the air while submerged, from Wiki/Movement#Horizontal_top_speeds.</summary>
/// <remarks>Preserve as authored. On ground in water the run takes the land's mid-air values, the walk takes the run's pair, and crouching alone halves the air pair.</remarks>
public sealed partial class WaterSpeedsInAir<TMovement, TSpeeds> : IStateGraphNode where TMovement : notnull
{
    public WaterSpeedsInAir(IReadOnlyDictionary<TMovement, TSpeeds> speeds)
    {
        Ensure.NotNull(speeds, nameof(speeds));
        // An empty table is rejected. A movement simply left out keeps its own speed instead of
        // throwing.
        if (speeds.Count == 0)
        {
            throw new ArgumentException("At least one movement takes water's speeds in air.", nameof(speeds));
        }
        _speeds = speeds;
    }

    /// <summary>The air speed of water, or <see langword="false"/> when the movement keeps its own speed there.</summary>
    public bool TryRead(TMovement movement, [MaybeNullWhen(false)] out TSpeeds speeds) => _speeds.TryGetValue(movement, out speeds);

    /// <summary>
    /// Held as given, not copied.
    /// </summary>
    private readonly IReadOnlyDictionary<TMovement, TSpeeds> _speeds;
}
