using System.Collections.Immutable;

using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// Concrete map landmark values: the Gunship, each area's boss markers and its elevator labels.
/// </summary>
[StateGraphCatalog(typeof(MapLandmarkDefinitions))]
public static partial class MapLandmarkDefinitions
{
    // ------------------------------------------------------------------
    //  Landmark identifiers and area memberships
    // ------------------------------------------------------------------

    /// <summary>Stable semantic id of the Crateria Gunship landmark.</summary>
    public const string Gunship = "Crateria.Gunship";

    /// <summary>Areas whose maps may display the Gunship.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly AreaId[] GunshipAreas = [AreaId.Crateria];

    /// <summary>Brinstar boss overlays, tagged by their owning area.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapBossMarker> BrinstarBosses =
        ImmutableArray.Create(new MapBossMarker(
            "Boss.Kraid", AreaBoss.Kraid));

    /// <summary>Norfair boss overlays, tagged by their owning area.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapBossMarker> NorfairBosses =
        ImmutableArray.Create(new MapBossMarker(
            "Boss.Ridley", AreaBoss.Ridley));

    /// <summary>Wrecked Ship boss overlays, tagged by their owning area.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapBossMarker> WreckedShipBosses =
        ImmutableArray.Create(new MapBossMarker(
            "Boss.Phantoon", AreaBoss.Phantoon));

    /// <summary>Maridia boss overlays, tagged by their owning area.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapBossMarker> MaridiaBosses =
        ImmutableArray.Create(new MapBossMarker(
            "Boss.Draygon", AreaBoss.Draygon));

    /// <summary>Ceres boss overlays, tagged by their owning area.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapBossMarker> CeresBosses =
        ImmutableArray.Create(new MapBossMarker(
            "Boss.CeresRidley", AreaBoss.CeresRidley));

    /// <summary>Elevator labels in Crateria.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapElevatorLabel> CrateriaElevators =
        ImmutableArray.Create(
            new MapElevatorLabel("Crateria.Elevator.ToBrinstarWest", MapElevatorDestination.Brinstar),
            new MapElevatorLabel("Crateria.Elevator.ToBrinstarCentral", MapElevatorDestination.Brinstar),
            new MapElevatorLabel("Crateria.Elevator.ToBrinstarEast", MapElevatorDestination.Brinstar),
            new MapElevatorLabel("Crateria.Elevator.ToWreckedShip", MapElevatorDestination.WreckedShip),
            new MapElevatorLabel("Crateria.Elevator.ToMaridia", MapElevatorDestination.Maridia));

    /// <summary>Elevator labels in Brinstar.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapElevatorLabel> BrinstarElevators =
        ImmutableArray.Create(
            new MapElevatorLabel("Brinstar.Elevator.ToCrateriaWest", MapElevatorDestination.Crateria),
            new MapElevatorLabel("Brinstar.Elevator.ToCrateriaCentral", MapElevatorDestination.Crateria),
            new MapElevatorLabel("Brinstar.Elevator.ToCrateriaEast", MapElevatorDestination.Crateria),
            new MapElevatorLabel("Brinstar.Elevator.ToMaridia", MapElevatorDestination.Maridia),
            new MapElevatorLabel("Brinstar.Elevator.ToNorfair", MapElevatorDestination.Norfair));

    /// <summary>Elevator labels in Norfair.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapElevatorLabel> NorfairElevators =
        ImmutableArray.Create(
            new MapElevatorLabel("Norfair.Elevator.ToBrinstar", MapElevatorDestination.Brinstar));

    /// <summary>Elevator labels in Wrecked Ship.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapElevatorLabel> WreckedShipElevators =
        ImmutableArray.Create(
            new MapElevatorLabel("WreckedShip.Elevator.ToCrateriaWest", MapElevatorDestination.Crateria),
            new MapElevatorLabel("WreckedShip.Elevator.ToCrateriaEast", MapElevatorDestination.Crateria));

    /// <summary>Elevator labels in Maridia.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapElevatorLabel> MaridiaElevators =
        ImmutableArray.Create(
            new MapElevatorLabel("Maridia.Elevator.ToCrateria", MapElevatorDestination.Crateria),
            new MapElevatorLabel("Maridia.Elevator.ToBrinstarWest", MapElevatorDestination.Brinstar),
            new MapElevatorLabel("Maridia.Elevator.ToBrinstarEast", MapElevatorDestination.Brinstar));

    /// <summary>Elevator labels in Tourian.</summary>
    [StateGraph(typeof(MapLandmarkDefinitions))]
    internal static readonly ImmutableArray<MapElevatorLabel> TourianElevators =
        ImmutableArray.Create(
            new MapElevatorLabel("Tourian.Elevator.ToCrateria", MapElevatorDestination.Crateria));

}
