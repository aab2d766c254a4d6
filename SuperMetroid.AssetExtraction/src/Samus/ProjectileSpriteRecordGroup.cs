using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>A run of projectile sprite records: one composition each.</summary>
/// <typeparam name="TAddress">The ROM address representation.</typeparam>
/// <param name="Compositions">The composition each record yields, in record order.</param>
/// <param name="RecordAt">The address of the record a place in <paramref name="Compositions"/> reads from.</param>
[StateGraph(GenerateValueRecord = false)]
internal sealed record ProjectileSpriteRecordGroup<TAddress>(
    IReadOnlyList<ProjectileSpriteId> Compositions,
    Func<int, TAddress> RecordAt)
{
    /// <summary>Pairs each composition with the ROM address of the record it reads from.</summary>
    internal IEnumerable<KeyValuePair<TAddress, ProjectileSpriteId>> Records() =>
        Compositions.Select((composition, place) =>
            new KeyValuePair<TAddress, ProjectileSpriteId>(RecordAt(place), composition));
}
