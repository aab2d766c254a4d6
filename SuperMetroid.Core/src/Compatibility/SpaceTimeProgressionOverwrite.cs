using SuperMetroid.Core;
namespace SuperMetroid.Core.Compatibility;

/// <summary>The special-overwrite records that a SpaceTime shot animates.</summary>
public sealed partial class SpaceTimeProgressionOverwrite<TCursor, TOverwrite> : IStateGraphNode
    where TOverwrite : class
{
    readonly IReadOnlyDictionary<TCursor, IReadOnlyDictionary<int, TOverwrite>> _overwrites;

    /// <summary>Builds the table from the cursors that animate and their places.</summary>
    public SpaceTimeProgressionOverwrite(
        IReadOnlyDictionary<TCursor, IReadOnlyDictionary<int, TOverwrite>> overwrites)
        => _overwrites = Ensure.NotNull(overwrites);

    /// <summary>The special overwrite that step should issue.</summary>
    /// <exception cref="ArgumentOutOfRangeException">
    /// The cursor is not an animated one, or the place is outside its place-count.
    /// </exception>
    public TOverwrite For(TCursor cursor, int place)
    {
        // A missing cursor or place throws instead of yielding null, so callers never receive an
        // absent overwrite.
        if (!_overwrites.TryGetValue(cursor, out var places))
            throw new ArgumentOutOfRangeException(nameof(cursor), cursor,
                "No SpaceTime shot animates from this position.");
        // Places are looked up as keys, not indexes: with places {0, 2}, place 1 throws although
        // the message reports two places.
        if (!places.TryGetValue(place, out var overwrite))
            throw new ArgumentOutOfRangeException(nameof(place), place,
                $"A SpaceTime shot occupies one of {places.Count} places.");
        return overwrite;
    }
}
