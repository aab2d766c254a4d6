/*
 * Snapshot of a knockback launch, copied from a hurt SamusState's direction and remaining hold
 * updates.
 */
#nullable enable

namespace SuperMetroid.Core.Samus.Movement;

public sealed partial record KnockbackLaunch : IStateGraphNode
{
    public required KnockbackHorizontalDirection KnockbackXDirection { get; init; }

    public required int KnockbackTimer
    {
        get;
        init => field = Ensure.BetweenInclusive(1, 65535, value);
    }

    /// <summary>
    /// KnockbackTimer goes through the 1 to 65535 range check, so this call needs
    /// samus.KnockbackHold.UpdatesLeft to be in that range.
    /// </summary>
    internal static KnockbackLaunch FromHurtState(SamusState samus)
    {
        _ = Ensure.NotNull(samus);

        return new KnockbackLaunch
        {
            KnockbackXDirection = samus.KnockbackXDirection,
            KnockbackTimer = samus.KnockbackHold.UpdatesLeft
        };
    }
}
