/*
 * Holds the Boulder's speed-curve limits and step sizes, two small rolling distances and the dust
 * shown when it breaks, plus a hook that names the type in a state registry.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>
/// Recorded constants for the boxed Boulder's dust and motion.
/// </summary>
internal static partial class BoulderMotionDefinitions
{
    /// <summary>
    /// BoulderEnemyState rejects any BounceCurvePlace past this.
    /// </summary>
    internal static readonly QuadraticSpeedCurvePlace LargestBounceSpeed = QuadraticSpeedCurvePlace.PastLastMark;

    internal static readonly QuadraticSpeedCurvePlace FirstReboundBounceSpeed =
        QuadraticSpeedCurvePlace.FromMarks(32);

    internal static readonly QuadraticSpeedCurvePlace BounceSpeedStep = QuadraticSpeedCurvePlace.OneMark;

    /// <summary>
    /// BoulderEnemyState uses this as the upper bound of TravelCurvePlace.
    /// </summary>
    internal static readonly QuadraticSpeedCurvePlace MaximumBouncingSpeed =
        QuadraticSpeedCurvePlace.FromMarks(80);

    internal static readonly QuadraticSpeedCurvePlace BouncingTravelSpeedStep =
        QuadraticSpeedCurvePlace.FromMarkFraction(1, 8);

    /// <summary>
    /// Twice the bouncing step, so 64 marks takes 256 rolling steps but 512 bouncing steps.
    /// </summary>
    internal static readonly QuadraticSpeedCurvePlace RollingTravelSpeedStep =
        QuadraticSpeedCurvePlace.FromMarkFraction(1, 4);

    internal static readonly QuadraticSpeedCurvePlace MaximumRollingTravelSpeed =
        QuadraticSpeedCurvePlace.FromMarks(64);

    internal const int RollingStartLift = 1;

    internal const int RollingGroundReach = 2;

    internal const DustExplosionAnimation BreakDust =
        DustExplosionAnimation.RockParticles;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The name is written only when Begin returns true; otherwise the call does nothing.
        if (!__registry.Begin(typeof(BoulderMotionDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(BoulderMotionDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Boulder.BoulderMotionDefinitions"));
    }
}
