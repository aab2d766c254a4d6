/*
 * Holds two installed services that enemy code reads. Each constructor argument passes through
 * Ensure.NotNull before it is stored, and both properties are get-only, so neither can be replaced
 * after construction.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

/// <summary>The installed values enemies read past the end of their own tables.</summary>
public sealed partial class EnemyOverreadServices : IStateGraphNode
{
    public EnemyOverreadServices(
        MagdolliteApexGrowth magdolliteApexGrowth,
        FallingSparkUnauthoredLaunch fallingSparkUnauthoredLaunch)
    {
        MagdolliteApexGrowth = Ensure.NotNull(magdolliteApexGrowth, nameof(magdolliteApexGrowth));
        FallingSparkUnauthoredLaunch = Ensure.NotNull(fallingSparkUnauthoredLaunch, nameof(fallingSparkUnauthoredLaunch));
    }

    public MagdolliteApexGrowth MagdolliteApexGrowth { get; }

    public FallingSparkUnauthoredLaunch FallingSparkUnauthoredLaunch { get; }
}
