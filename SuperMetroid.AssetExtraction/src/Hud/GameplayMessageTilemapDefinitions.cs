/*
 * Holds shared constants and lookup tables for HUD message tilemaps: layout sizes, a background
 * tile per controller button, and a byte offset per message id. The tables are built once into
 * frozen dictionaries and registered with the state graph.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

public static partial class GameplayMessageTilemapDefinitions
{
    public const int TilemapWidth = 32;
    public const int BorderRows = 2;
    public const int SaveSelectionRow = 4;
    /// <summary>
    /// Equal to TilemapWidth, so the save selection row holds 32 entries, one per tilemap column.
    /// </summary>
    public const int SaveSelectionRowWords = TilemapWidth;

    /// <summary>
    /// Shared fallback tile; Glyphs maps ControllerButton.None to this value, so None has an entry
    /// like the named buttons.
    /// </summary>
    internal static BackgroundTile UnknownGlyph { get; } = new(
        78,
        2,
        true,
        PictureFlip.None);

    public static FrozenDictionary<ControllerButton, BackgroundTile> Glyphs { get; } = new Dictionary<ControllerButton, BackgroundTile>
    {
        [ControllerButton.A] = new BackgroundTile(0xE0, 2, true, PictureFlip.None),
        [ControllerButton.B] = new BackgroundTile(0xE1, 7, true, PictureFlip.None),
        [ControllerButton.X] = new BackgroundTile(0xF7, 3, true, PictureFlip.None),
        [ControllerButton.Y] = new BackgroundTile(0xF8, 6, true, PictureFlip.None),
        [ControllerButton.Select] = new BackgroundTile(0xD0, 6, true, PictureFlip.None),
        [ControllerButton.Start] = new BackgroundTile(0xEB, 6, true, PictureFlip.None),
        [ControllerButton.Platform] = new BackgroundTile(0xF1, 6, true, PictureFlip.None),
        [ControllerButton.None] = UnknownGlyph,
    }.ToFrozenDictionary();

    /// <summary>
    /// Several message ids share an offset; an id absent from this table has no entry, and the
    /// indexer throws for it.
    /// </summary>
    public static FrozenDictionary<GameplayMessageId, int> GlyphByteOffsets { get; } = new Dictionary<GameplayMessageId, int>
    {
        [GameplayMessageId.EnergyTank] = 298,
        [GameplayMessageId.MissileTank] = 298,
        [GameplayMessageId.PlasmaBeam] = 298,
        [GameplayMessageId.SuperMissileTank] = 300,
        [GameplayMessageId.PowerBombTank] = 300,
        [GameplayMessageId.GrappleBeam] = 300,
        [GameplayMessageId.SpaceJump] = 288,
    }.ToFrozenDictionary();

    /// <summary>
    /// Runs only when Begin returns true. It then names this class and registers both key enums and
    /// both frozen dictionary types that back Glyphs and GlyphByteOffsets.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GameplayMessageTilemapDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(GameplayMessageTilemapDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayMessageTilemapDefinitions"));
        __registry.Enum<ControllerButton>(new StateGraphName("SuperMetroid.Core.Input.ControllerButton"), true);
        __registry.FrozenDictionary<ControllerButton, BackgroundTile>();
        __registry.Enum<GameplayMessageId>(new StateGraphName("SuperMetroid.Core.Rooms.GameplayMessageId"), false);
        __registry.FrozenDictionary<GameplayMessageId, int>();
    }
}
