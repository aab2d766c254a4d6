/*
 * Declares a fixed three-member Magdollite composite of head, body and overlay, and a follow-up
 * reach of 2.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

internal static partial class MagdollitePartListingDefinitions
{
	internal const int FollowUpReach = 2;

	internal static EnemyComposite<MagdolliteMember> Listing { get; } = new EnemyComposite<MagdolliteMember>(new MagdolliteMember[3]
	{
		MagdolliteMember.Head,
		MagdolliteMember.Body,
		MagdolliteMember.Overlay
	});
}
