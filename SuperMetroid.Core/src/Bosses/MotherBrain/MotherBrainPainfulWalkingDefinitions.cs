/*
 * Defines the ordered stagger stages of Mother Brain's painful walk as static stages, each pairing
 * a walk speed, a rotation angle, a count and a direction. The Stages list runs from fastest to
 * slowest, with a forward and back stage at each speed tier.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain
{
    internal static partial class MotherBrainPainfulWalkingDefinitions
    {
        /// <summary>
        /// Each tier uses the same speed, angle and count for both directions. Going down the
        /// tiers, the angle shrinks from 5 steps to a quarter step and the count grows by 16 each
        /// time: 16, 32, 48, 64.
        /// </summary>
        private static readonly MotherBrainStaggerStage FastestForward = new(MotherBrainWalkSpeed.ReallyFast, RotationAngle.FromSteps(5), 16, MotherBrainStaggerDirection.Forward);
        private static readonly MotherBrainStaggerStage FastestBack = new(MotherBrainWalkSpeed.ReallyFast, RotationAngle.FromSteps(5), 16, MotherBrainStaggerDirection.Back);
        private static readonly MotherBrainStaggerStage MiddlingForward = new(MotherBrainWalkSpeed.Medium, RotationAngle.FromSteps(2), 32, MotherBrainStaggerDirection.Forward);
        private static readonly MotherBrainStaggerStage MiddlingBack = new(MotherBrainWalkSpeed.Medium, RotationAngle.FromSteps(2), 32, MotherBrainStaggerDirection.Back);
        private static readonly MotherBrainStaggerStage SlowForward = new(MotherBrainWalkSpeed.Slow, RotationAngle.FromStepFraction(3, 4), 48, MotherBrainStaggerDirection.Forward);
        private static readonly MotherBrainStaggerStage SlowBack = new(MotherBrainWalkSpeed.Slow, RotationAngle.FromStepFraction(3, 4), 48, MotherBrainStaggerDirection.Back);
        /// <summary>
        /// This is the only stage given the fifth argument true. It is exposed on its own as well
        /// as listed seventh in Stages.
        /// </summary>
        internal static MotherBrainStaggerStage BeamRunsOut { get; } = new(MotherBrainWalkSpeed.ReallySlow, RotationAngle.FromStepFraction(1, 4), 64, MotherBrainStaggerDirection.Forward, true);
        private static readonly MotherBrainStaggerStage SlowestBack = new(MotherBrainWalkSpeed.ReallySlow, RotationAngle.FromStepFraction(1, 4), 64, MotherBrainStaggerDirection.Back);

        /// <summary>
        /// Static initializers run in textual order, so this list must stay below the stages it
        /// collects, or its entries would still be null.
        /// </summary>
        internal static IReadOnlyList<MotherBrainStaggerStage> Stages { get; }
            = [FastestForward, FastestBack, MiddlingForward, MiddlingBack, SlowForward, SlowBack, BeamRunsOut, SlowestBack];
    }
}
