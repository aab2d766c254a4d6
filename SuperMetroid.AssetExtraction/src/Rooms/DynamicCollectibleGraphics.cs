/*
 * Produces the dynamic graphics upload for a permanent item's in-world sprite: a palette byte for
 * each of eight tiles plus tile data decoded from a hex string. Membership in the definitions'
 * Kinds list decides which kinds have an upload, and Get, UploadOrder and PaletteOffset each check
 * it first and throw InvalidDataException otherwise. Get combines PaletteOffset, called once per
 * tile, with GraphicFor, which selects the hex entry in Tiles.
 */
using System;
using System.IO;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class DynamicCollectibleGraphics
{
    /// <summary>
    /// Only this membership test decides support; GraphicFor relies on its own switch instead.
    /// </summary>
    internal static bool HasUpload(InWorldCollectibleKind kind) =>
        RoomObjectDynamicCollectibleGraphicsDefinitions.Kinds.Contains(kind);

    internal static RoomObjectDynamicCollectibleGraphic Get(InWorldCollectibleKind kind)
    {
        if (!HasUpload(kind))
            throw new InvalidDataException($"Permanent-item kind {kind} has no dynamic graphics upload.");
        // Eight entries match the 0 to 7 tile range that PaletteOffset accepts, so every index in
        // this loop passes its range check.
        var palette = new byte[8];
        for (int i = 0; i < palette.Length; i++) palette[i] = PaletteOffset(kind, i);
        // Convert.FromHexString throws FormatException if the Tiles string has an odd length or a
        // non-hex character.
        return new(kind,
            palette,
            Convert.FromHexString(RoomObjectDynamicCollectibleGraphicsDefinitions.Tiles[GraphicFor(kind)]));
    }

    internal static int UploadOrder(InWorldCollectibleKind kind)
    {
        if (!HasUpload(kind))
            throw new InvalidDataException($"Permanent-item kind {kind} has no dynamic graphics upload.");
        // The HasUpload check above means IndexOf cannot return -1 here; the result is the
        // zero-based position in Kinds, or the first position if a kind appears twice.
        return Array.IndexOf(RoomObjectDynamicCollectibleGraphicsDefinitions.Kinds, kind);
    }

    /// <summary>
    /// SpazerBeam maps to ItemGraphic.Spazer; any kind not listed throws even if Kinds contains it.
    /// </summary>
    internal static RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic GraphicFor(
        InWorldCollectibleKind kind) =>
        kind switch
        {
            InWorldCollectibleKind.Bombs => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.Bombs,
            InWorldCollectibleKind.GravitySuit => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.GravitySuit,
            InWorldCollectibleKind.SpringBall => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.SpringBall,
            InWorldCollectibleKind.VariaSuit => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.VariaSuit,
            InWorldCollectibleKind.HiJumpBoots => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.HiJumpBoots,
            InWorldCollectibleKind.ScrewAttack => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.ScrewAttack,
            InWorldCollectibleKind.SpaceJump => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.SpaceJump,
            InWorldCollectibleKind.MorphBall => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.MorphBall,
            InWorldCollectibleKind.GrappleBeam => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.GrappleBeam,
            InWorldCollectibleKind.XrayScope => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.XrayScope,
            InWorldCollectibleKind.SpeedBooster => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.SpeedBooster,
            InWorldCollectibleKind.ChargeBeam => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.ChargeBeam,
            InWorldCollectibleKind.IceBeam => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.IceBeam,
            InWorldCollectibleKind.WaveBeam => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.WaveBeam,
            InWorldCollectibleKind.PlasmaBeam => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.PlasmaBeam,
            InWorldCollectibleKind.SpazerBeam => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.Spazer,
            InWorldCollectibleKind.ReserveTank => RoomObjectDynamicCollectibleGraphicsDefinitions.ItemGraphic.ReserveTank,
            var invalid => throw new InvalidDataException($"Permanent-item kind {invalid} has no dynamic graphics upload.")
        };

    internal static byte PaletteOffset(InWorldCollectibleKind kind, int tile)
    {
        if (!HasUpload(kind))
            throw new InvalidDataException($"Permanent-item kind {kind} has no dynamic graphics upload.");
        // Casting to uint rejects negatives and values of 8 or more in one comparison, since -1
        // becomes 4294967295.
        if ((uint)tile >= 8) throw new ArgumentOutOfRangeException(nameof(tile));
        // XrayScope gets 1 on tiles 0 and 1, 3 on tiles 4 and 5, and 0 elsewhere; for tile 5, 5 %
        // 4 = 1 is below 2 and 5 is at least 4, giving 3.
        if (kind == InWorldCollectibleKind.XrayScope)
            return (byte)(tile % 4 < 2 ? (tile < 4 ? 1 : 3) : 0);
        // Every other kind can have a non-zero offset only on tiles 1 and 5.
        if (tile % 4 != 1) return 0;
        // Ice, wave and plasma beams get 3, 2 and 1; listed kinds get 0; an undefined kind throws
        // InvalidOperationException.
        return kind switch
        {
            InWorldCollectibleKind.IceBeam => 3,
            InWorldCollectibleKind.WaveBeam => 2,
            InWorldCollectibleKind.PlasmaBeam => 1,
            InWorldCollectibleKind.Bombs or InWorldCollectibleKind.GravitySuit or InWorldCollectibleKind.SpringBall or
                InWorldCollectibleKind.VariaSuit or InWorldCollectibleKind.HiJumpBoots or
                InWorldCollectibleKind.ChargeBeam or InWorldCollectibleKind.XrayScope or
                InWorldCollectibleKind.ScrewAttack or InWorldCollectibleKind.SpaceJump or
                InWorldCollectibleKind.MorphBall or
                InWorldCollectibleKind.GrappleBeam or
                InWorldCollectibleKind.SpeedBooster or InWorldCollectibleKind.SpazerBeam or InWorldCollectibleKind.ReserveTank => 0,
            var invalid => throw new InvalidOperationException($"Undefined InWorldCollectibleKind {invalid}.")
        };
    }
}
