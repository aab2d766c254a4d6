/*
 * Groups decoded room artwork into one record of eight read-only lookups: seven keyed by tileset,
 * and backgrounds keyed by string. The constructor stores each dictionary as passed, and
 * Deconstruct hands the same eight back in the same order, so callers can build the record once
 * and unpack it positionally. Every property is init-only, so a changed copy is made with a
 * with-expression rather than by assignment.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Sheets owned by a composed room vocabulary.
/// This holds decoded picture representations.
/// </summary>
internal sealed partial record RoomSheetComposition
{
    /// <summary>
    /// Parameters share the property names so construction and deconstruction line up. No argument
    /// is checked, so a null dictionary is stored and fails only when a caller reads from it.
    /// </summary>
    public RoomSheetComposition(
        IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> BlockSheets,
        IReadOnlyDictionary<TilesetDefinition, RoomBlockAppearances> BlockAppearances,
        IReadOnlyDictionary<string, ComposedRoomBackground> Backgrounds,
        IReadOnlyDictionary<TilesetDefinition, ComposedWrittenPictureSheet> Written,
        IReadOnlyDictionary<TilesetDefinition, ComposedWrittenPictureSheet> RoomEffects,
        IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> Hud,
        IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> MessageBoxes,
        IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> Floors)
    {
        // The this. prefix is needed because each parameter hides the property of the same name.
        this.BlockSheets = BlockSheets;
        this.BlockAppearances = BlockAppearances;
        this.Backgrounds = Backgrounds;
        this.Written = Written;
        this.RoomEffects = RoomEffects;
        this.Hud = Hud;
        this.MessageBoxes = MessageBoxes;
        this.Floors = Floors;
    }

    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> BlockSheets { get; init; }
    /// <summary>
    /// Exact RoomGfx3E8C sheet-element bytes used by room variable blocks.
    /// </summary>
    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, RoomBlockAppearances> BlockAppearances { get; init; }
    /// <summary>
    /// Backgrounds is the only lookup keyed by string rather than TilesetDefinition, so its entries
    /// are found by name, not by tileset.
    /// </summary>
    [StateGraph]
    public IReadOnlyDictionary<string, ComposedRoomBackground> Backgrounds { get; init; }
    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, ComposedWrittenPictureSheet> Written { get; init; }
    /// <summary>
    /// Build-time transparent sheets for decoded RoomGfxD40D picture ownership.
    /// </summary>
    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, ComposedWrittenPictureSheet> RoomEffects { get; init; }
    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> Hud { get; init; }
    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> MessageBoxes { get; init; }
    /// <summary>
    /// Clean parametric floor/lava panel pixels retained for later vocabularies.
    /// </summary>
    [StateGraph]
    public IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> Floors { get; init; }

    /// <summary>
    /// Outputs follow the constructor's parameter order. Adding or reordering a property means
    /// changing both, or positional unpacking would bind the wrong dictionary.
    /// </summary>
    public void Deconstruct(
        out IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> BlockSheets,
        out IReadOnlyDictionary<TilesetDefinition, RoomBlockAppearances> BlockAppearances,
        out IReadOnlyDictionary<string, ComposedRoomBackground> Backgrounds,
        out IReadOnlyDictionary<TilesetDefinition, ComposedWrittenPictureSheet> Written,
        out IReadOnlyDictionary<TilesetDefinition, ComposedWrittenPictureSheet> RoomEffects,
        out IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> Hud,
        out IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> MessageBoxes,
        out IReadOnlyDictionary<TilesetDefinition, ComposedSpriteSheet> Floors)
    {
        // The stored references are handed out as they are, so callers read the very dictionaries
        // this record holds.
        BlockSheets = this.BlockSheets;
        BlockAppearances = this.BlockAppearances;
        Backgrounds = this.Backgrounds;
        Written = this.Written;
        RoomEffects = this.RoomEffects;
        Hud = this.Hud;
        MessageBoxes = this.MessageBoxes;
        Floors = this.Floors;
    }
}
