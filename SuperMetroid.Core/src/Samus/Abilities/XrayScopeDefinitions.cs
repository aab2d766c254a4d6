using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The X-ray scope's aim angles, input hold times and cone reveal.
/// </summary>
public static partial class XrayScopeDefinitions
{
    /// <summary>
    /// The angles at which each facing's aim bands begin.
    /// </summary>
    public static partial class AnimationAngles
    {
        /// <summary>
        /// Right-facing thresholds sit 25 steps apart, from 25 to 100. AimBands pairs each with an
        /// aim frame and falls back to Down past the last, so moving one shifts where that frame
        /// starts.
        /// </summary>
        public static RotationAngle RightRaisedFrom { get; } = RotationAngle.FromSteps(25);
        public static RotationAngle RightLevelFrom { get; } = RotationAngle.FromSteps(50);
        public static RotationAngle RightLoweredFrom { get; } = RotationAngle.FromSteps(75);
        public static RotationAngle RightDownFrom { get; } = RotationAngle.FromSteps(100);
        /// <summary>
        /// Left-facing thresholds also sit 25 steps apart, from 153 to 228. AimBands falls back to
        /// Up past them.
        /// </summary>
        public static RotationAngle LeftDownBelow { get; } = RotationAngle.FromSteps(153);
        public static RotationAngle LeftLoweredBelow { get; } = RotationAngle.FromSteps(178);
        public static RotationAngle LeftLevelBelow { get; } = RotationAngle.FromSteps(203);
        public static RotationAngle LeftRaisedBelow { get; } = RotationAngle.FromSteps(228);
    }

    /// <summary>
    /// Hold times for activating the scope and for each aim step.
    /// </summary>
    public static partial class Holds
    {
        /// <summary>
        /// Activation needs a hold of 63, against 15 for each aim step.
        /// </summary>
        public const int Activation = 0x3F;
        public const int Aim = 0x0F;
    }

    internal static partial class Aims
    {
        /// <summary>
        /// Frame indices 0 to 4 run from Up to Down, and AimBands uses these frames.
        /// </summary>
        internal static SamusAnimationFrame Up { get; } = new(SamusAnimationSegmentName.Main, 0);

        internal static SamusAnimationFrame Raised { get; } = new(SamusAnimationSegmentName.Main, 1);

        internal static SamusAnimationFrame Level { get; } = new(SamusAnimationSegmentName.Main, 2);

        internal static SamusAnimationFrame Lowered { get; } = new(SamusAnimationSegmentName.Main, 3);

        internal static SamusAnimationFrame Down { get; } = new(SamusAnimationSegmentName.Main, 4);
    }

    /// <summary>The sparkling cone reveal.</summary>
    public static partial class Cone
    {
        /// <summary>
        /// How much the cone widens at each step, \(\frac{1}{32}\) of a step.
        /// </summary>
        public static readonly RotationAngle WideningStep = RotationAngle.FromStepFraction(1, 32);

        /// <summary>
        /// The widest half-width the cone reaches.
        /// </summary>
        public static readonly RotationAngle WidestHalfWidth = RotationAngle.FromSteps(10);
    }
}
