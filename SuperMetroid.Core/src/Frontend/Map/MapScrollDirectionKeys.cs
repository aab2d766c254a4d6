/*
 * Maps each of the four scrollable-map directions to a string key and exposes that mapping to the
 * state graph as a catalog member.
 */
namespace SuperMetroid.Core.Frontend.Map;

/// <summary>The scrollable map's installed direction keys.</summary>
internal static partial class MapScrollDirectionKeys
{
	/// <summary>
	/// Each key is the direction's own enum member name produced by nameof, so Left's key is
	/// "Left", and so on for all four directions.
	/// </summary>
	internal static InstalledKeys<MapScrollDirection> Installed { get; } = new(
		new Dictionary<MapScrollDirection, string>
		{
			[MapScrollDirection.Left] = nameof(MapScrollDirection.Left),
			[MapScrollDirection.Right] = nameof(MapScrollDirection.Right),
			[MapScrollDirection.Up] = nameof(MapScrollDirection.Up),
			[MapScrollDirection.Down] = nameof(MapScrollDirection.Down),
		});

	private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MapScrollDirectionKeys));

	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(MapScrollDirectionKeys)))
			return;
		__registry.Name(typeof(MapScrollDirectionKeys), new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirectionKeys"));
		__registry.Enum<MapScrollDirection>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirection"), false);
		InstalledKeys<MapScrollDirection>.__StateRegister(__registry);
		__registry.Enum<MapScrollDirection>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirection"), false);
		InstalledKeys<MapScrollDirection>.__StateRegister(__registry);
		// Registers Installed under the catalog name "Installed", read through a lambda each time
		// it is requested.
		__registry.Catalog(
			typeof(MapScrollDirectionKeys),
			new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirectionKeys"),
			new[]
			{
				new StateGraphCatalogMember("Installed", () => Installed),
			});
	}
}
