    /*
     * Animation cue that pairs a grounded pose with an airborne pose, dispatching to its own case
     * of the cue-cases visitor and publishing exactly those two poses.
     */
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    namespace SuperMetroid.Core.Samus.Poses;

    internal sealed partial record SamusAnimationVerticalSpeedTransition(SamusPoseId Grounded, SamusPoseId Airborne) : SamusAnimationCue
    {
        public SamusPoseId Grounded { get; init; } = Grounded;

        public SamusPoseId Airborne { get; init; } = Airborne;

        internal override TResult Match<TContext, TResult>(SamusAnimationCueCases<TContext, TResult> cases, TContext context)
        {
            // Passes cases through Ensure.NotNull, then hands this record and the caller's context
            // to the VerticalSpeedTransition handler, returning that handler's result unchanged.
            return Ensure.NotNull(cases).VerticalSpeedTransition(this, context);
        }

        // Emits only its two poses.
        internal override IReadOnlyList<SamusPoseId> PublishedPoses => [Grounded, Airborne];
    }
