/*
 * Bundles one Magdollite's composite, head occupant, head rise settings and the head, body and
 * overlay states, so that any part can reach its siblings through a single object.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

internal sealed partial class MagdollitePartners
{
	internal MagdolliteComposite Composite { get; }
	internal RoomEnemyOccupant Head { get; }
	internal MagdolliteHeadSpawnSettings HeadRise { get; }
	internal MagdolliteHeadState HeadState { get; }
	internal MagdolliteBodyState BodyState { get; }
	internal MagdolliteOverlayState OverlayState { get; }

	internal MagdollitePartners(MagdolliteComposite composite, RoomEnemyOccupant head, MagdolliteHeadSpawnSettings headRise, MagdolliteHeadState headState, MagdolliteBodyState bodyState, MagdolliteOverlayState overlayState)
	{
		Composite = composite;
		// Every argument except the composite is checked with Ensure.NotNull, so a partner set
		// always has its head, rise settings and all three states, while the composite may be
		// null.
		Head = Ensure.NotNull(head, "head");
		HeadRise = Ensure.NotNull(headRise, "headRise");
		HeadState = Ensure.NotNull(headState, "headState");
		BodyState = Ensure.NotNull(bodyState, "bodyState");
		OverlayState = Ensure.NotNull(overlayState, "overlayState");
	}
}
