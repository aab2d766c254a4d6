/*
 * Answers questions about a room effect type by reading its overlay motion from the definition
 * table: water overlays and lava-or-acid overlays both count as showing liquid, so
 * TourianEntranceStatue counts as water.
 */
namespace SuperMetroid.Core.Fx;

public static partial class RoomFxTypes
{
    public static bool UsesWater(RoomFxType type) => Of(type).Overlay == RoomFxOverlayMotion.Water;

    public static bool ShowsLiquid(RoomFxType type) => IsLavaOrAcid(type) || UsesWater(type);

    internal static bool IsLavaOrAcid(RoomFxType type) => Of(type).Overlay == RoomFxOverlayMotion.LavaOrAcid;

    internal static RoomFxTypeDefinition Of(RoomFxType type) => RoomFxTypeDefinitions.Types[type];

    /// <summary>Every effect type in declared order, each with its fixed place.</summary>
    internal static WrittenOrder<RoomFxType> Order { get; } = new(Enum.GetValues<RoomFxType>());
}
