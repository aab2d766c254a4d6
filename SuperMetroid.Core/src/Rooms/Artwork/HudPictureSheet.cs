/*
 * Pairs a tileset with its HUD sprite sheet, and builds the sheet's name by putting "Hud." before
 * the tileset's block sheet name.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>The in-game HUD picture sheet for a tileset.</summary>
public sealed partial class HudPictureSheet : IStateGraphNode
{
    public HudPictureSheet(TilesetDefinition tileset, SpriteSheet sheet)
    {
        Tileset = tileset;
        Sheet = Ensure.NotNull(sheet);
    }

    public TilesetDefinition Tileset { get; }

    public string Name => NameOf(Tileset);

    public SpriteSheet Sheet { get; }

    /// <summary>
    /// Static, so the name can be had from a tileset alone; Name calls it with this sheet's
    /// tileset.
    /// </summary>
    public static string NameOf(TilesetDefinition tileset) => "Hud." + RoomBlockSheet.NameOf(tileset);
}
