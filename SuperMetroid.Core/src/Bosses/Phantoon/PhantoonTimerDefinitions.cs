namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// The lengths Phantoon's timers choose between, eight to a timer so that a three-bit random
/// field or a cycle step picks one.
/// </summary>
internal static partial class PhantoonTimerDefinitions
{
    /// <summary>How long Phantoon's eye stays open to shots.</summary>
    internal static PhantoonTimer VulnerableWindow { get; } = new(60, 30, 60, 90, 60, 30, 60, 120);

    /// <summary>How long Phantoon stays hidden while flames rain.</summary>
    internal static PhantoonTimer RainHiding { get; } = new(60, 90, 120, 60, 90, 120, 60, 90);

    /// <summary>How long Phantoon's eye stays closed between rounds.</summary>
    internal static PhantoonTimer EyeClosed { get; } = new(240, 180, 120, 60, 240, 180, 120, 60);
}
