/*
 * Holds fixed cartridge addresses and per-actor placement tables for the Ceres and Zebes
 * cinematics as constants and read-only lists; nothing here reads or changes them. Rear-view and
 * Zebes placements pair each actor role with one 16-bit offset, while destruction placements pair
 * a role with two operands. Each list keeps its declared order, and the lists are built once by
 * the static initializers.
 */
using SuperMetroid.Core.Frontend.CeresCinematics;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class CeresCinematicSourceDefinitions
{
    internal const int FlightPalette = 0x8CE5E9;
    internal const int FlightFloorCharacters = 0x95A82F;
    internal const int CeresTilemaps = 0x96FE69;
    internal const int FlightObjectCharacters = 0x96D10A;
    internal const int ZebesTilemap = 0x978ADB;
    internal const int ZebesCharacters = 0x96EC76;
    internal const int CompressedTilemapLimit = 0x1000;
    /// <summary>
    /// The low 16 bits are zero, and every offset in the three lists below is under 0x10000, so
    /// each offset fits entirely in the low word beside this bank.
    /// </summary>
    internal const int PlacementBank = 0x8B0000;
    /// <summary>
    /// The entries are not in address order: WingBackground is last but has the lowest offset,
    /// 0xBEA3.
    /// </summary>
    internal static IReadOnlyList<CinematicPlacementSourceDefinition<CeresRearViewActorRole>> RearViewPlacements { get; } =
    [
        new
        (
            CeresRearViewActorRole.FloorFlash,
            0xBF23
        ),
        new
        (
            CeresRearViewActorRole.LightRay,
            0xBF4D
        ),
        new
        (
            CeresRearViewActorRole.BothLightBeams,
            0xBF77
        ),
        new
        (
            CeresRearViewActorRole.FloorAnimation,
            0xBFB4
        ),
        new
        (
            CeresRearViewActorRole.WingBackground,
            0xBEA3
        )
    ];
    /// <summary>
    /// FloorFlash starts at the same 0xBF23 as in the rear-view list, while LightRay starts at
    /// 0xBF77, which the rear-view list gives to BothLightBeams; the second operand is 6 above the
    /// first for the first two entries but 0x14 above for WingBackground.
    /// </summary>
    internal static IReadOnlyList<CinematicPlacementImmediates<CeresDestructionActorRole>> DestructionPlacements { get; } =
    [
        new
        (
            CeresDestructionActorRole.FloorFlash,
            0xBF23,
            0xBF29
        ),
        new
        (
            CeresDestructionActorRole.LightRay,
            0xBF77,
            0xBF7D
        ),
        new
        (
            CeresDestructionActorRole.WingBackground,
            0xBFA6,
            0xBFBA
        )
    ];
    /// <summary>
    /// Offsets rise in list order, and the middle four, 0xC944 through 0xC980, are each 0x14 apart.
    /// </summary>
    internal static IReadOnlyList<CinematicPlacementSourceDefinition<ZebesRevealActorRole>> ZebesPlacements { get; } =
    [
        new
        (
            ZebesRevealActorRole.LavaBoostReflection,
            0xC83C
        ),
        new
        (
            ZebesRevealActorRole.BlueScreenSurface,
            0xC944
        ),
        new
        (
            ZebesRevealActorRole.BoostPlanet,
            0xC958
        ),
        new
        (
            ZebesRevealActorRole.FireShower,
            0xC96C
        ),
        new
        (
            ZebesRevealActorRole.SmallExplosion,
            0xC980
        ),
        new
        (
            ZebesRevealActorRole.FireButterflies,
            0xC993
        ),
        new
        (
            ZebesRevealActorRole.ClosingLightBeams,
            0xC9E7
        )
    ];
}
