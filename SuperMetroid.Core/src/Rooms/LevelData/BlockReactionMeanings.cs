namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// One-to-one meaning for reaction keys: every listed key of enum TReaction maps
/// to one meaning, and no two keys share a meaning, so a meaning leads back to
/// its key. An empty table or a shared meaning is a definition error found when
/// the table is built.
/// </summary>
public sealed class BlockReactionMeanings<TReaction, TMeaning> where TReaction : struct, Enum where TMeaning : struct
{
    readonly Dictionary<TReaction, TMeaning> meanings;
    readonly Dictionary<TMeaning, TReaction> reactions;

    public BlockReactionMeanings(IReadOnlyDictionary<TReaction, TMeaning> meanings)
    {
        Ensure.NotNull(meanings);
        // Two keys sharing one meaning leave fewer distinct values than entries and fail here. For
        // example, two keys both mapped to Left give 1 distinct value against 2 entries.
        if (meanings.Count == 0 || meanings.Values.Distinct().Count() != meanings.Count)
        {
            throw new ArgumentException("Reaction meanings pair each of at least one meaning with one reaction.", nameof(meanings));
        }

        // Copied, so later changes to the caller's dictionary do not reach this table.
        this.meanings = new(meanings);
        // This cannot meet a duplicate key, since the meanings were just checked to be distinct.
        reactions = meanings.ToDictionary(pair => pair.Value, pair => pair.Key);
    }

    /// <summary>The reaction key paired with a meaning.</summary>
    public TReaction ReactionFor(TMeaning meaning) =>
        reactions.TryGetValue(meaning, out TReaction reaction)
            ? reaction
            : throw new ArgumentOutOfRangeException(nameof(meaning), meaning, $"Undefined {typeof(TMeaning).Name}.");

    public bool TryGetMeaning(TReaction? reaction, out TMeaning meaning)
    {
        // A null reaction yields false and a default meaning instead of throwing.
        if (reaction is { } sampled)
        {
            return meanings.TryGetValue(sampled, out meaning);
        }

        meaning = default;
        return false;
    }
}
