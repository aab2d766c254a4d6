using System.Collections.Frozen;

using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Abilities.Artwork;

/// <summary>The decoded X-ray visuals the game selects by concrete room material.</summary>
[StateGraph]
public sealed partial class InstalledXrayReveals : IStateGraphNode
{
    /// <summary>
    /// Built on first use. Only the five shapes listed below count as drawable; every other shape
    /// gets an overlay with no blocks.
    /// </summary>
    private static FrozenDictionary<XrayRevealShape, XrayRevealCopyShape>? copyShapes;
    /// <summary>The decoded visuals keyed by the reaction under the face.</summary>
    internal readonly Dictionary<XrayRevealVisualKey, XrayRevealVisualBlocks> blocks = [];

    /// <summary>Creates the game's complete X-ray visual catalogue.</summary>
    /// <param name="entries">The decoded visual for each reacting face.</param>
    /// <param name="overlays">The exact overlay picture bank.</param>
    public InstalledXrayReveals(
        IEnumerable<XrayRevealVisualDefinition> entries,
        InstalledXrayOverlays overlays)
    {
        Ensure.NotNull(entries, nameof(entries));
        Overlays = Ensure.NotNull(overlays, nameof(overlays));
        // An entry is accepted only if its reaction is a reading of its type, its reveal rule is a
        // drawable copy, its blocks fit that copy and its key is new.
        foreach ((RoomCollisionType type, BlockReaction? reaction, XrayRevealVisualBlocks visual) in entries)
        {
            if (!IsReadingOf(type, reaction) ||
                XrayReveals.Find(type, reaction) is not { } shape ||
                !IsDrawable(shape, out XrayRevealCopyShape copy))
                throw new InvalidDataException(
                    $"X-ray visual {type}/reaction {reaction} has no drawable reveal rule.");
            // Rebuilding the visual from the copy shape over the entry's own blocks must give the
            // same visual, so the block list has to match the copy's layout.
            if (visual != XrayRevealVisualBlocks.ForShape(copy, visual.InReadingOrder))
                throw new InvalidDataException(
                    $"X-ray visual {type}/reaction {reaction} shows other blocks than its {shape} reveal copies.");
            // The appearance is discarded. The lookup runs here so that a block it cannot resolve
            // fails while the catalogue is built.
            ValidateBlocks(visual);
            if (!blocks.TryAdd(new(type, reaction), visual))
                throw new InvalidDataException(
                    $"X-ray visual {type}/reaction {reaction} appears more than once.");
        }
        // Second pass: every reading with a drawable reveal must now have a visual, so a missing
        // entry fails at construction and not in Apply.
        foreach (RoomCollisionType type in Enum.GetValues<RoomCollisionType>())
        {
            IReadOnlyList<BlockReaction> readings = BlockReactionFamilies.ReadingsOf(type);
            // A type with no readings is keyed with a null reaction, the same key IsReadingOf
            // accepts.
            if (readings.Count == 0)
                RequireReadingVisual(type, null);
            foreach (BlockReaction reading in readings)
                RequireReadingVisual(type, reading);
        }
    }

    /// <summary>The picture bank the copy labels name when the revealed copy shows a label.</summary>
    public InstalledXrayOverlays Overlays { get; }

    /// <summary>Plans the transparent overlay for the face a beam has just hit.</summary>
    /// <param name="type">The collision type of the hit face.</param>
    /// <param name="behavior">The face's block behaviour.</param>
    /// <returns>A transparent overlay, or <see langword="null"/> when the game leaves the
    /// face unchanged.</returns>
    public XrayRevealDefinition? Apply(RoomCollisionType type, RoomBlockBehavior behavior)
    {
        if (XrayReveals.Find(type, behavior) is not { } shape)
            return null;
        // A reveal rule that is not a copy shape still yields an overlay, with no blocks.
        if (!IsDrawable(shape))
            return new(shape, null);
        // The key uses the reaction under the face, not the behaviour itself, matching how the
        // catalogue was keyed.
        if (!blocks.TryGetValue(new(type, behavior.ReactionUnder(type)), out XrayRevealVisualBlocks? visual))
            throw new InvalidDataException($"Missing X-ray visual {type}/behaviour {behavior}.");
        return new(shape, visual);
    }

    /// <summary>Whether a reaction is one of the readings of a collision type.</summary>
    /// <param name="type">The face's collision type.</param>
    /// <param name="reaction">The reaction the face reports to a beam.</param>
    /// <returns>Whether the face is a reading face.</returns>
    private static bool IsReadingOf(RoomCollisionType type, BlockReaction? reaction) =>
        reaction is null
            ? BlockReactionFamilies.ReadingsOf(type).Count == 0
            : BlockReactionFamilies.ReadingsOf(type).Contains(reaction);

    /// <summary>The x-ray shapes that are drawn as reveal copies.</summary>
    private static FrozenDictionary<XrayRevealShape, XrayRevealCopyShape> CopyShapes => copyShapes ??= new Dictionary<XrayRevealShape,
        XrayRevealCopyShape>
    {
        [XrayRevealShape.CopyOne] = XrayRevealCopyShape.CopyOne,
        [XrayRevealShape.CopyBrinstar] = XrayRevealCopyShape.CopyBrinstar,
        [XrayRevealShape.CopyWide] = XrayRevealCopyShape.CopyWide,
        [XrayRevealShape.CopyTall] = XrayRevealCopyShape.CopyTall,
        [XrayRevealShape.CopySquare] = XrayRevealCopyShape.CopySquare,
    }.ToFrozenDictionary();

    private static void ValidateBlocks(XrayRevealVisualBlocks visual)
    {
        foreach (RoomCellPicture block in visual.InReadingOrder)
            RoomBlockAppearance.Of(block.Block, BlockMirroring.None);
    }

    /// <summary>Whether an x-ray shape is one of the drawable reveal copies.</summary>
    /// <param name="shape">The x-ray shape.</param>
    /// <returns>Whether the shape is one of the picture copies.</returns>
    private static bool IsDrawable(XrayRevealShape shape) =>
        IsDrawable(shape, out _);

    /// <summary>Tries to read the named shape as a compiled reveal-copy shape.</summary>
    /// <param name="shape">The x-ray shape.</param>
    /// <param name="copy">The shape, when it is one of the five picture copies.</param>
    /// <returns>Whether the shape is drawable by the reveal run.</returns>
    public static bool IsDrawable(XrayRevealShape shape, out XrayRevealCopyShape copy) =>
        CopyShapes.TryGetValue(shape, out copy);

    private void RequireReadingVisual(RoomCollisionType type, BlockReaction? reaction)
    {
        // Same test Apply uses to decide whether a visual is needed.
        bool mustDraw =
            XrayReveals.Find(type, reaction) is { } shape && IsDrawable(shape);
        if (mustDraw != blocks.ContainsKey(new(type, reaction)))
            throw new InvalidDataException(
                $"X-ray visual catalog does not cover reveal rule {type}/reaction {reaction}.");
    }
}
