/*
 * Pairs each Crocomire arena mutation with a fixed kebab-case key string and registers the class,
 * the mutation enum and the key table type with the state graph.
 */
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The staged key table for Crocomire's arena mutations: one key for each of the five
/// arena-state transitions the emitted draw data can select.</summary>
internal static partial class CrocomireArenaDrawKeys
{
	/// <summary>
	/// When Begin reports false, it returns at once. Otherwise it registers the class name, the
	/// CrocomireArenaMutation enum and the InstalledKeys type for that enum.
	/// </summary>
	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(CrocomireArenaDrawKeys)))
		{
			return;
		}

		__registry.Name(
			typeof(CrocomireArenaDrawKeys),
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.AssetExtraction.Rooms.CrocomireArenaDrawKeys",
				global::System.Array.Empty<global::System.Type>()));
		__registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation>(
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation",
				global::System.Array.Empty<global::System.Type>()),
			false);
		global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation>.__StateRegister(__registry);
	}

	/// <summary>
	/// Five mutations map to five keys, for example ClearBridge to "clear-bridge". The initializer
	/// assigns through the indexer, so a repeated enum key would silently replace the earlier
	/// string instead of throwing.
	/// </summary>
	internal static InstalledKeys<CrocomireArenaMutation> Installed { get; } = new(new Dictionary<CrocomireArenaMutation, string>
	{
		[CrocomireArenaMutation.ClearBridge] = "clear-bridge",
		[CrocomireArenaMutation.CrumbleBridgeBlock] = "crumble-bridge-block",
		[CrocomireArenaMutation.ClearBridgeBlock] = "clear-bridge-block",
		[CrocomireArenaMutation.ClearInvisibleWall] = "clear-invisible-wall",
		[CrocomireArenaMutation.CreateInvisibleWall] = "create-invisible-wall",
	});
}
