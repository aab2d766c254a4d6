/*
 * Models the Speed Boost cadence stage as one of two variants behind a shared abstract type.
 * Authored stages read delays and countdown from the timing records they are given, while the
 * shared unauthored stage hands delay lookups to the caller's UnauthoredBoostCadence and reports a
 * zero countdown.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>The cadence stage Speed Boost is currently waiting before its next advance.</summary>
/// <remarks>Selected stage supplies same-stage cadence; finalise supplies completed-stage countdown.</remarks>
internal abstract partial class SpeedBoostCadence
{
    /// <summary>
    /// One shared instance serves all callers, since this stage holds no fields.
    /// </summary>
    internal static SpeedBoostCadence Unauthored { get; } = new UnauthoredStage();
    internal static SpeedBoostCadence Authored(
        SamusRunningCadenceTiming timing,
        SamusBoostStageTiming boost) => new AuthoredStage(timing, boost);
    internal abstract int CountdownAfterAdvance { get; }
    /// <summary>
    /// Callers pass the unauthored cadence on every call, though only the unauthored stage reads
    /// it.
    /// </summary>
    internal abstract int Delay(UnauthoredBoostCadence unauthored, int frame);

    private sealed partial class AuthoredStage : SpeedBoostCadence
    {
        private SamusRunningCadenceTiming timing;
        private SamusBoostStageTiming boost;

        public AuthoredStage(SamusRunningCadenceTiming timing, SamusBoostStageTiming boost)
        {
            this.timing = timing;
            this.boost = boost;
        }

        internal override int CountdownAfterAdvance => boost.CountdownAfterAdvance;

        /// <summary>
        /// Ignores the unauthored argument and indexes the authored delay table by frame.
        /// </summary>
        internal override int Delay(UnauthoredBoostCadence unauthored, int frame) => timing.Delays[frame];
    }

    private sealed partial class UnauthoredStage : SpeedBoostCadence
    {
        internal override int CountdownAfterAdvance => 0;

        /// <summary>
        /// The argument passes through Ensure.NotNull before the call is handed on, so this stage
        /// needs a non-null cadence.
        /// </summary>
        internal override int Delay(UnauthoredBoostCadence unauthored, int frame) =>
            Ensure.NotNull(unauthored, nameof(unauthored)).Delay(frame);
    }
}
