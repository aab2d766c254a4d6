using System;
using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The in-world collectible kinds and the item graphics whose tiles are kept by item.
/// </summary>
internal static partial class RoomObjectDynamicCollectibleGraphicsDefinitions
{
    /// <summary>
    /// These are the item graphics whose tiles are kept per item. They are used as keys of Tiles.
    /// </summary>
    internal enum ItemGraphic
    {
        Bombs, GravitySuit, SpringBall, VariaSuit, HiJumpBoots, ScrewAttack, SpaceJump, MorphBall,
        GrappleBeam, XrayScope, SpeedBooster, ChargeBeam, IceBeam, WaveBeam, PlasmaBeam, Spazer,
        ReserveTank,
    }

    /// <summary>
    /// This lists every InWorldCollectibleKind in declared enum order and is fixed when the type
    /// loads.
    /// </summary>
    internal static readonly InWorldCollectibleKind[] Kinds =
        [.. EnumOrder.Values<InWorldCollectibleKind>()];

    /// <summary>
    /// A frozen dictionary cannot change after it is created and is built for fast read-only
    /// lookup.
    /// </summary>
    internal static readonly FrozenDictionary<ItemGraphic, string> Tiles;
}

/// <summary>
/// The decoded graphic of one in-world collectible kind.
/// </summary>
/// <param name="Kind">The collectible kind.</param>
/// <param name="PaletteOffsets">Its palette offsets.</param>
/// <param name="Tiles">Its tile bytes.</param>
public sealed partial record RoomObjectDynamicCollectibleGraphic(
    InWorldCollectibleKind Kind,
    ReadOnlyMemory<byte> PaletteOffsets,
    ReadOnlyMemory<byte> Tiles);
