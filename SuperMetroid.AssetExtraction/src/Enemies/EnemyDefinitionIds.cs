using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The extraction-side part of the <c>vanilla-original</c>
/// extraction IDs (<see cref="EnemyDefinitionId"/>): the
/// definition-header word of each ID.
/// </summary>
[StateGraph]
internal static partial class EnemyDefinitionIds
{
    /// <summary>
    /// The definition-header word of <paramref name="id"/>: the word of
    /// the unplaced artwork header the ID shares, if any, else the
    /// ID's own header word.
    /// </summary>
    internal static ushort HeaderPointer(EnemyDefinitionId id) =>
        EnemyHeaderWords.SharedHeaders.TryGetValue(id, out var artwork)
            ? EnemyHeaderWords.UnplacedArtworkHeaders.Word(artwork)
            : EnemyHeaderWords.Headers.Word(id);
}
