using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FallingSparks;

/// <summary>
/// How a falling spark is launched: with the drift its spawner authored, or with the drift
/// a past authored launch produced, supplied by the caller.
/// </summary>
internal abstract partial record FallingSparkLaunch : IStateGraphNode
{
    /// <summary>
    /// The private constructor keeps Authored and PastAuthored the only kinds of launch.
    /// </summary>
    private FallingSparkLaunch() { }

    /// <summary>The drift this launch gives the spark.</summary>
    /// <param name="unauthoredLaunch">
    /// Supplies the launch whose drift is used where this launch holds no authored drift.
    /// </param>
    internal abstract SignedSixteenSixteen DriftWith(Func<Compatibility.FallingSparkUnauthoredLaunch> unauthoredLaunch);

    /// <summary>A launch with an authored drift.</summary>
    internal sealed partial record Authored(SignedSixteenSixteen Drift) : FallingSparkLaunch
    {
        internal override SignedSixteenSixteen DriftWith(Func<Compatibility.FallingSparkUnauthoredLaunch> unauthoredLaunch) => Drift;
    }

    /// <summary>A launch whose drift comes from the supplied unauthored launch.</summary>
    internal sealed partial record PastAuthored : FallingSparkLaunch
    {
        private PastAuthored() { }

        /// <summary>
        /// It carries no data, so one shared instance serves every use.
        /// </summary>
        internal static PastAuthored Instance { get; } = new();

        /// <summary>
        /// The supplier runs only here, once per call, so an Authored launch never invokes it.
        /// </summary>
        internal override SignedSixteenSixteen DriftWith(Func<Compatibility.FallingSparkUnauthoredLaunch> unauthoredLaunch) =>
            Ensure.NotNull(unauthoredLaunch, nameof(unauthoredLaunch)).Invoke().Drift;
    }
}
