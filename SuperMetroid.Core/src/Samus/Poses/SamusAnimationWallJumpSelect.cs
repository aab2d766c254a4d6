    /*
     * Animation cue holding three alternative frames (ordinary, space jump, screw attack),
     * dispatching to the WallJumpSelect case of the cue-cases visitor and writing its own member
     * text for the record's ToString.
     */
    using System.Runtime.CompilerServices;
    using System.Text;

    namespace SuperMetroid.Core.Samus.Poses;

    internal sealed partial record SamusAnimationWallJumpSelect(SamusAnimationFrame OrdinaryFrame, SamusAnimationFrame SpaceJumpFrame, SamusAnimationFrame ScrewAttackFrame) : SamusAnimationCue
    {
        public SamusAnimationFrame OrdinaryFrame { get; init; } = OrdinaryFrame;

        public SamusAnimationFrame SpaceJumpFrame { get; init; } = SpaceJumpFrame;

        public SamusAnimationFrame ScrewAttackFrame { get; init; } = ScrewAttackFrame;

        internal override TResult Match<TContext, TResult>(SamusAnimationCueCases<TContext, TResult> cases, TContext context)
        {
            return Ensure.NotNull(cases).WallJumpSelect(this, context);
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // A separator is added only when the base record wrote members, so the output never
            // starts with a stray comma.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            // With nothing from the base, this yields "OrdinaryFrame = A, SpaceJumpFrame = B,
            // ScrewAttackFrame = C" inside the braces.
            builder.Append("OrdinaryFrame = ");
            builder.Append(OrdinaryFrame.ToString());
            builder.Append(", SpaceJumpFrame = ");
            builder.Append(SpaceJumpFrame.ToString());
            builder.Append(", ScrewAttackFrame = ");
            builder.Append(ScrewAttackFrame.ToString());
            // Returning true tells the record's ToString that members were written.
            return true;
        }
    }
