/*
 * Four fixed casual-flame burst schedules are built here as static instances, and Burst groups
 * them for random selection; PhantoonCasualFlameBurst starts on SteadyFive until another schedule
 * is set. All four share one cooldown. Their waits add up to 160, 48, 336 and 256 updates, before
 * that cooldown.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>Catalog of Phantoon idle casual-flame schedules.</summary>
public static partial class PhantoonCasualFlameDefinitions
{
    /// <summary>
    /// Shared by all four schedules, so changing it changes every burst's lockout at once.
    /// </summary>
    private const int BurstCooldown = 180;

    /// <summary>Gets a steady burst of five casual flames.</summary>
    public static PhantoonCasualFlameSchedule SteadyFive { get; } = new()
    {
        Cooldown = BurstCooldown,
        Flames =
        [
            ..DefinitionRun.Repeated(new PhantoonCasualFlame(WaitBeforeUpdates: 32), 5),
        ],
    };

    /// <summary>Gets a quick three-flame burst.</summary>
    public static PhantoonCasualFlameSchedule QuickThree { get; } = new()
    {
        Cooldown = BurstCooldown,
        Flames =
        [
            ..DefinitionRun.Repeated(new PhantoonCasualFlame(WaitBeforeUpdates: 16), 3),
        ],
    };

    /// <summary>Gets a slow seven-flame burst.</summary>
    public static PhantoonCasualFlameSchedule SlowSeven { get; } = new()
    {
        Cooldown = BurstCooldown,
        Flames =
        [
            ..DefinitionRun.Repeated(new PhantoonCasualFlame(WaitBeforeUpdates: 48), 7),
        ],
    };

    /// <summary>Gets an uneven seven-flame burst.</summary>
    public static PhantoonCasualFlameSchedule UnevenSeven { get; } = new()
    {
        Cooldown = BurstCooldown,
        Flames =
        [
            new PhantoonCasualFlame(WaitBeforeUpdates: 32),
            new PhantoonCasualFlame(WaitBeforeUpdates: 16),
            new PhantoonCasualFlame(WaitBeforeUpdates: 32),
            new PhantoonCasualFlame(WaitBeforeUpdates: 64),
            new PhantoonCasualFlame(WaitBeforeUpdates: 32),
            new PhantoonCasualFlame(WaitBeforeUpdates: 64),
            new PhantoonCasualFlame(WaitBeforeUpdates: 16),
        ],
    };

    /// <summary>
    /// Static properties are initialized in text order, so this must stay below the four schedules
    /// or it would capture nulls; OneOf(4) matches the four schedules listed.
    /// </summary>
    internal static WeightedRandomChoice<PhantoonCasualFlameSchedule> Burst { get; } =
        WeightedRandomChoice<PhantoonCasualFlameSchedule>.InTurn(
            RandomSampleField.OneOf(4),
            [SteadyFive, QuickThree, SlowSeven, UnevenSeven]);
}
