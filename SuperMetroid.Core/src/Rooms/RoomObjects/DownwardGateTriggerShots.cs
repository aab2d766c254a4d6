/*
 * Holds the projectile families that open a downward gate, built either from a list or from its
 * complement, and answers whether a given family is among them.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Which Samus projectiles open a downward gate when they hit it.</summary>
internal sealed partial class DownwardGateTriggerShots : IStateGraphNode
{
	private readonly HashSet<SamusProjectileFamily> _accepted;

	/// <summary>
	/// Copying into a set collapses duplicate families.
	/// </summary>
	private DownwardGateTriggerShots(IEnumerable<SamusProjectileFamily> accepted) => _accepted = [.. accepted];

	internal static DownwardGateTriggerShots Only(params SamusProjectileFamily[] families) => new(families);

	/// <summary>
	/// Takes every defined enum value except those given, so passing no families accepts all of
	/// them.
	/// </summary>
	internal static DownwardGateTriggerShots AllBut(params SamusProjectileFamily[] families) =>
		new(Enum.GetValues<SamusProjectileFamily>().Except(families).ToHashSet());

	internal bool Accepts(SamusProjectileFamily family) => _accepted.Contains(family);
}
