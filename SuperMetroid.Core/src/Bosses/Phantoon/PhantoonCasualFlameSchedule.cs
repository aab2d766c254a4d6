namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Holds waits between casual flame spawns and a lockout once the burst ends.</summary>
public sealed partial record PhantoonCasualFlameSchedule : IStateGraphNode
{
    /// <summary>Gets the lockout, in updates, once the burst ends.</summary>
    public required int Cooldown { get; init; }

    /// <summary>Gets the flames spawned in this burst, in order.</summary>
    public required IReadOnlyList<PhantoonCasualFlame> Flames { get; init; }
}
