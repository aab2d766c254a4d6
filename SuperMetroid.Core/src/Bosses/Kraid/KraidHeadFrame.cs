/*
 * Pairs each named head frame with a vulnerable mouth hitbox and an optional invulnerable one;
 * four shared instances step from closed to fully open.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

internal readonly partial record struct KraidHeadFrame(string FrameName, KraidMouthHitbox VulnerableShape, KraidMouthHitbox? InvulnerableShape)
{
	/// <summary>
	/// The closed mouth passes null, so it has only a vulnerable hitbox.
	/// </summary>
	internal static KraidHeadFrame Closed { get; } = new("HeadMouthClosed", KraidMouthHitbox.ClosedVulnerable, null);

	internal static KraidHeadFrame Opening { get; } = new("HeadMouthOpening", KraidMouthHitbox.OpeningVulnerable, KraidMouthHitbox.OpeningInvulnerable);

	internal static KraidHeadFrame Wider { get; } = new("HeadMouthWider", KraidMouthHitbox.WiderVulnerable, KraidMouthHitbox.WiderInvulnerable);

	internal static KraidHeadFrame Open { get; } = new("HeadMouthOpen", KraidMouthHitbox.OpenVulnerable, KraidMouthHitbox.OpenInvulnerable);
}
