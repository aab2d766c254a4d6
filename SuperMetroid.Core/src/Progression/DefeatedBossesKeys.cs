/*
 * A static catalog of defeated-boss keys. Installed maps each DefeatedBosses value, None included,
 * to its display name. ListedOrder gives the three boss flags in order. Registration names the
 * catalog type, registers the enum, the installed-keys node and the sequence type its members use.
 * It then exposes Installed and ListedOrder as catalog members.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Progression;

internal static partial class DefeatedBossesKeys
{
	// The installed set. DefeatedBosses names its bits directly.
	internal static InstalledKeys<DefeatedBosses> Installed { get; } = new(new Dictionary<DefeatedBosses, string>
	{
		[DefeatedBosses.None] = "None",
		[DefeatedBosses.AreaBoss] = nameof(DefeatedBosses.AreaBoss),
		[DefeatedBosses.AreaMiniBoss] = nameof(DefeatedBosses.AreaMiniBoss),
		[DefeatedBosses.AreaTorizo] = nameof(DefeatedBosses.AreaTorizo)
	});

	/// <summary>
	/// Holds AreaBoss, AreaMiniBoss and AreaTorizo. None appears in Installed but not in this list.
	/// </summary>
	internal static IReadOnlyList<DefeatedBosses> ListedOrder { get; } =
	[
		DefeatedBosses.AreaBoss,
		DefeatedBosses.AreaMiniBoss,
		DefeatedBosses.AreaTorizo
	];

	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		if (!registry.Begin(typeof(DefeatedBossesKeys))) return;
		registry.Name(typeof(DefeatedBossesKeys),
			new StateGraphName("SuperMetroid.Core.Progression.DefeatedBossesKeys"));
		// Registers DefeatedBosses as an enum under its full name, with true as the second
		// argument.
		registry.Enum<DefeatedBosses>(
			new StateGraphName("SuperMetroid.Core.Progression.DefeatedBosses"),
			true);
		InstalledKeys<DefeatedBosses>.__StateRegister(registry);
		registry.Sequence<DefeatedBosses>();
		registry.Enum<DefeatedBosses>(
			new StateGraphName("SuperMetroid.Core.Progression.DefeatedBosses"),
			true);
		InstalledKeys<DefeatedBosses>.__StateRegister(registry);
		registry.Sequence<DefeatedBosses>();
		// The catalog members read the static properties through lambdas, so they return whatever
		// instances those properties hold when asked.
		registry.Catalog(typeof(DefeatedBossesKeys),
			new StateGraphName("SuperMetroid.Core.Progression.DefeatedBossesKeys"),
			new StateGraphCatalogMember(nameof(Installed), static () => Installed),
			new StateGraphCatalogMember(nameof(ListedOrder), static () => ListedOrder));
	}

	/// <summary>
	/// Evaluated during type initialization, which marks this type with
	/// StateGraphCatalogInitializations.
	/// </summary>
	static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DefeatedBossesKeys));
}
