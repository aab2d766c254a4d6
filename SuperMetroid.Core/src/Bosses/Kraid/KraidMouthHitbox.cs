namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The shapes of Kraid's mouth hitbox, by how far it is open and whether it is vulnerable.</summary>
internal enum KraidMouthHitbox
{
    ClosedVulnerable,
    OpeningVulnerable,
    WiderVulnerable,
    OpenVulnerable,
    OpeningInvulnerable,
    WiderInvulnerable,
    OpenInvulnerable,
}
