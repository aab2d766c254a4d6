using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// The save-map markers: the usable load stations of the Zebes areas.
/// </summary>
public static partial class MapSaveMarkers
{
	/// <summary>
	/// The area's usable stations, in
	/// <see cref="LoadStationDefinitions.Usable"/> order.
	/// </summary>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="area"/>
	/// is not Zebes.</exception>
	public static IEnumerable<LoadStation> Stations(AreaId area)
	{
		// Stations is not an iterator, so a non-Zebes area throws here at the call. The Where
		// filter is deferred and re-reads Usable on each enumeration.
		ValidateArea(area);
		return LoadStationDefinitions.Usable.Where(station => station.Area == area);
	}

	/// <summary>True when <paramref name="station"/> is one the map marks.</summary>
	/// <exception cref="ArgumentNullException"><paramref name="station"/>
	/// is null.</exception>
	public static bool IsMarked(LoadStation station) =>
		AreaIds.IsZebes(Ensure.NotNull(station).Area) && LoadStationDefinitions.Usable.Contains(station);

	private static void ValidateArea(AreaId area)
	{
		if (!AreaIds.IsZebes(area))
			throw new ArgumentOutOfRangeException(nameof(area), area, "Only Zebes areas have save-map markers.");
	}

	/// <summary>The station's identifier: its name.</summary>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="station"/>
	/// has no save-map marker.</exception>
	public static string Id(LoadStation station)
	{
		// IsMarked throws for a null station before this range check is reached.
		if (!IsMarked(station))
			throw new ArgumentOutOfRangeException(nameof(station), station, "The station has no save-map marker.");
		return station.Name;
	}

	/// <summary>
	/// True when any of the area's marked stations is in
	/// <paramref name="usedStations"/>.
	/// </summary>
	/// <exception cref="ArgumentNullException"><paramref name="usedStations"/>
	/// is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="area"/>
	/// is not Zebes.</exception>
	public static bool HasUsedMarker(AreaId area, ProgressSet<LoadStation> usedStations)
	{
		// Checked before the area, so a null set is reported even for a non-Zebes area. Any stops
		// at the first used station; an area with no usable stations gives false.
		Ensure.NotNull(usedStations);
		return Stations(area).Any(usedStations.Contains);
	}

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(MapSaveMarkers)))
			return;
		__registry.Name(typeof(MapSaveMarkers), new StateGraphName("SuperMetroid.Core.Frontend.Map.MapSaveMarkers"));
	}
}
