using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>
/// Ceres door artwork as extracted: the door's character tiles and its visuals.
/// </summary>
[StateGraph]
public sealed partial class CeresDoorSourceArtwork : IStateGraphNode
{
    internal readonly RoomCharacterAtlas tiles;

    /// <summary>
    /// Throws when <paramref name="tiles"/> does not hold the atlas's 1024 character bytes.
    /// </summary>
    public CeresDoorSourceArtwork(RoomCharacterAtlas tiles, CeresDoorVisuals visuals)
    {
        Ensure.NotNull(tiles);
        // The length must be exactly 1024, neither more nor less.
        if (tiles.Characters.Length != 1024)
        {
            throw new InvalidDataException($"Ceres-door tiles hold {tiles.Characters.Length} bytes; expected 1024.");
        }

        // The atlas is stored only after its length has been checked.
        this.tiles = tiles;
        Visuals = Ensure.NotNull(visuals);
    }

    /// <summary>The door's visuals.</summary>
    public CeresDoorVisuals Visuals { get; }
    /// <summary>
    /// Callers get the atlas bytes read-only and cannot write through this view.
    /// </summary>
    public ReadOnlyMemory<byte> Characters => tiles.Characters;
}
