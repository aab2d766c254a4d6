using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

/// <summary>Immutable validated source sheets used only during installed reconstruction.</summary>
public sealed partial class MotherBrainSpecialSpriteArtworkCatalog : IStateGraphNode
{
    /// <summary>
    /// Keyed by sheet; after construction it holds exactly the four special sheets, each non-null
    /// and of full length.
    /// </summary>
    private readonly Dictionary<MotherBrainSpriteSheet, RoomCharacterAtlas> sheets;

    /// <summary>Assigns the complete non nullable catalog.</summary>
    public MotherBrainSpecialSpriteArtworkCatalog(
        IReadOnlyDictionary<MotherBrainSpriteSheet, RoomCharacterAtlas> sheets)
    {
        // Copies the caller's dictionary, so later changes to it cannot reach the catalog. Throws
        // InvalidDataException if a sheet is missing, null or incomplete.
        this.sheets = MotherBrainSpecialSprites.Validated(sheets);
    }

    /// <summary>Returns one source sheet as an immutable character/page atlas.</summary>
    public RoomCharacterAtlas Get(MotherBrainSpriteSheet sheet)
    {
        // Throws only for a sheet value that is not one of the four special sheets.
        return MotherBrainSpecialSprites.Get(sheets, sheet);
    }
}
