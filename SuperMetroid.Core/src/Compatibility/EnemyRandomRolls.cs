
namespace SuperMetroid.Core.Compatibility;

/// <summary>Every random sample an enemy can take, each as its own field.</summary>
internal static partial class EnemyRandomRolls
{
    /// <summary>The residue enemies' initial dust spread.</summary>
    internal static RandomSampleField CorpseDustFineSpread { get; } = new(Shift: 1, Width: 1);

    /// <summary>The residue enemies' later dust spread.</summary>
    internal static RandomSampleField CorpseDustCoarseSpread { get; } = new(Shift: 3, Width: 2);

    /// <summary>The falling spark's per-frame launch roll.</summary>
    internal static RandomSampleField FallingSparkLaunch { get; } = new(Shift: 2, Width: 3);

    /// <summary>The lava jump's given-off projectile roll.</summary>
    internal static RandomSampleField NorfairLavaJumpLaunch { get; } = new(Shift: 9, Width: 2);

    /// <summary>The polyp's launch point.</summary>
    internal static RandomSampleField PolypLaunchPlace { get; } = new(Shift: 1, Width: 4);

    /// <summary>The polyp's cooldown between launches.</summary>
    internal static RandomSampleField PolypCooldown { get; } = new(Shift: 1, Width: 3);

    /// <summary>The scattered particle's side of the room it starts on.</summary>
    internal static RandomSampleField ScatterYSide { get; } = new(Shift: 14, Width: 1);

    /// <summary>The rio-side slow-dive roll.</summary>
    internal static RandomSampleField RioSlowDive { get; } = new(Shift: 2, Width: 1);
}
