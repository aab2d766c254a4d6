/*
 * Answers the map's fixed landmark questions from static lookup tables: whether an area shows the
 * gunship, which boss markers an area carries, which elevator labels a Zebes area carries and
 * which picture an elevator destination uses. Each table is keyed by an enum, wraps a dictionary
 * filled from MapLandmarkDefinitions, and is built on the first read of its property and reused
 * after that.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The map's fixed landmarks: boss markers per area, elevator labels per
/// Zebes area and the picture for each elevator destination.
/// </summary>
public static partial class MapLandmarks
{
	/// <summary>
	/// Tests membership in the definitions' gunship set directly, without going through any of the
	/// tables below.
	/// </summary>
	public static bool ShowsGunship(AreaId area) => MapLandmarkDefinitions.GunshipAreas.Contains(area);

	/// <summary>
	/// Crateria and Tourian are listed with empty arrays, so asking for their bosses yields no
	/// markers instead of a missing key; the other five areas take their arrays from the
	/// definitions.
	/// </summary>
	private static IdentityTable<AreaId, ImmutableArray<MapBossMarker>> BossMarkersByArea
	{
		get => field ??= new(
			new Dictionary<AreaId, ImmutableArray<MapBossMarker>>
			{
				[AreaId.Crateria] = ImmutableArray<MapBossMarker>.Empty,
				[AreaId.Tourian] = ImmutableArray<MapBossMarker>.Empty,
				[AreaId.Brinstar] = MapLandmarkDefinitions.BrinstarBosses,
				[AreaId.Norfair] = MapLandmarkDefinitions.NorfairBosses,
				[AreaId.WreckedShip] = MapLandmarkDefinitions.WreckedShipBosses,
				[AreaId.Maridia] = MapLandmarkDefinitions.MaridiaBosses,
				[AreaId.Ceres] = MapLandmarkDefinitions.CeresBosses,
			});
	}

	/// <summary>
	/// Returns the stored array itself, which callers cannot change because it is an
	/// ImmutableArray.
	/// </summary>
	public static ImmutableArray<MapBossMarker> BossMarkers(AreaId area) => BossMarkersByArea[area];

	/// <summary>
	/// Keyed by ZebesArea, not AreaId, so a Ceres value cannot be passed here even though the boss
	/// table lists Ceres.
	/// </summary>
	public static ImmutableArray<MapElevatorLabel> Elevators(ZebesArea area) => ElevatorsByArea[area];

	private static IdentityTable<ZebesArea, ImmutableArray<MapElevatorLabel>> ElevatorsByArea
	{
		get => field ??= new(
			new Dictionary<ZebesArea, ImmutableArray<MapElevatorLabel>>
			{
				[ZebesArea.Crateria] = MapLandmarkDefinitions.CrateriaElevators,
				[ZebesArea.Brinstar] = MapLandmarkDefinitions.BrinstarElevators,
				[ZebesArea.Norfair] = MapLandmarkDefinitions.NorfairElevators,
				[ZebesArea.WreckedShip] = MapLandmarkDefinitions.WreckedShipElevators,
				[ZebesArea.Maridia] = MapLandmarkDefinitions.MaridiaElevators,
				[ZebesArea.Tourian] = MapLandmarkDefinitions.TourianElevators,
			});
	}

	/// <summary>The map picture for an elevator's destination.</summary>
	public static MapSpriteId ElevatorPicture(MapElevatorDestination destination) =>
		ElevatorPictures[destination];

	/// <summary>
	/// Five destinations each map to their own elevator sprite; Tourian has elevator labels above
	/// but no destination entry here.
	/// </summary>
	private static IdentityTable<MapElevatorDestination, MapSpriteId> ElevatorPictures
	{
		get => field ??= new(
			new Dictionary<MapElevatorDestination, MapSpriteId>
			{
				[MapElevatorDestination.Crateria] = MapSpriteId.ElevatorCrateria,
				[MapElevatorDestination.Brinstar] = MapSpriteId.ElevatorBrinstar,
				[MapElevatorDestination.Norfair] = MapSpriteId.ElevatorNorfair,
				[MapElevatorDestination.WreckedShip] = MapSpriteId.ElevatorWreckedShip,
				[MapElevatorDestination.Maridia] = MapSpriteId.ElevatorMaridia,
			});
	}

	/// <summary>
	/// Registers this class with the state graph along with every enum, array and table type its
	/// lookup tables are built from.
	/// </summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// When Begin returns false, nothing further is registered.
		if (!__registry.Begin(typeof(MapLandmarks)))
			return;
		__registry.Name(typeof(MapLandmarks), new StateGraphName("SuperMetroid.Core.Frontend.Map.MapLandmarks"));
		__registry.Enum<AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId"), false);
		__registry.ImmutableArray<MapBossMarker>();
		IdentityTable<AreaId, ImmutableArray<MapBossMarker>>.__StateRegister(__registry);
		__registry.Enum<ZebesArea>(new StateGraphName("SuperMetroid.Core.Progression.ZebesArea"), false);
		__registry.ImmutableArray<MapElevatorLabel>();
		IdentityTable<ZebesArea, ImmutableArray<MapElevatorLabel>>.__StateRegister(__registry);
		__registry.Enum<MapElevatorDestination>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapElevatorDestination"), false);
		__registry.Enum<MapSpriteId>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapSpriteId"), false);
		IdentityTable<MapElevatorDestination, MapSpriteId>.__StateRegister(__registry);
	}
}
