/*
 * Defines fixed timing tables for every pose animation of Samus and collects them into one ordered
 * list, All. Each animation pairs a SamusAnimationName with one or more segments. Each segment
 * pairs a SamusAnimationSegmentName with a list of per-frame delays and, optionally, an end
 * action. End actions are a repeat of a named segment, a restart, a hold, a low-energy check, a
 * wall-jump select, or a transition to a SamusPoseId; some transitions take the SpringBall flag
 * along with candidate poses. Several delay arrays and segment arrays are declared first and
 * passed to more than one animation. All values are built once by static initializers that run in
 * textual order, which is why the shared fields come first and All comes last.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Fixed per-pose timing tables. Each animation is a list of named segments. Each segment gives the
/// delay for every frame it shows and, optionally, an end action. Static fields and properties here
/// are initialized in textual order, so anything shared must be declared above the first animation
/// that uses it.
/// </summary>
internal static partial class SamusAnimationDelayDefinitions
{
    /// <summary>
    /// Shared by eight animations: AimingUp, the three GrappleAirborne entries, NormalJumpAimUp,
    /// NormalJumpAimDown, NormalJumpAiming and FallingAimDown. Editing these delays changes all of
    /// them at once. Main carries no end action of its own; Cycle is the segment that repeats
    /// itself.
    /// </summary>
    private static readonly SamusAnimationSegment[] AimHeldSegments =
    {
        new(SamusAnimationSegmentName.Main, new[] { 2 }),
        new(
            SamusAnimationSegmentName.Cycle,
            new[] { 16 },
            new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
    };
    /// <summary>
    /// Used by the two normal landings and the six aimed landings, a total of 5 + 2 = 7 per pass.
    /// This must stay above the landing properties. A static readonly field declared later would
    /// still be null when they are built.
    /// </summary>
    private static readonly int[] LandingDelays = { 5, 2 };
    /// <summary>
    /// Used only by the two spin landings: 3 + 5 + 2 = 10 per pass, three frames against the normal
    /// landing's two.
    /// </summary>
    private static readonly int[] SpinLandingDelays = { 3, 5, 2 };
    /// <summary>
    /// Shared by Standing and Crouching. Breathe ends with the low-energy check rather than a plain
    /// repeat. LowEnergyBreathe repeats only itself, so no end action in this list leads from it
    /// back to Breathe.
    /// </summary>
    private static readonly SamusAnimationSegment[] BreathingSegments =
    {
        new(
            SamusAnimationSegmentName.Breathe,
            DefinitionRun.Repeated(10, 4),
            new SamusAnimationLoopUnlessLowEnergy()),
        new(
            SamusAnimationSegmentName.LowEnergyBreathe,
            DefinitionRun.Repeated(8, 4),
            new SamusAnimationRepeat(SamusAnimationSegmentName.LowEnergyBreathe))
    };
    /// <summary>
    /// Shared by Falling and FallingGunExtended. FallStart and FastFall carry no end action.
    /// SlowFall and FastFallHeld each repeat themselves. Segment order in this list is the order
    /// the names appear, so reordering changes which segment follows FallStart or FastFall in the
    /// list.
    /// </summary>
    private static readonly SamusAnimationSegment[] FallingSegments =
    {
        new(SamusAnimationSegmentName.FallStart, new[] { 8, 6 }),
        new(
            SamusAnimationSegmentName.SlowFall,
            new[] { 6 },
            new SamusAnimationRepeat(SamusAnimationSegmentName.SlowFall)),
        new(SamusAnimationSegmentName.FastFall, new[] { 8 }),
        new(
            SamusAnimationSegmentName.FastFallHeld,
            new[] { 16 },
            new SamusAnimationRepeat(SamusAnimationSegmentName.FastFallHeld))
    };
    /// <summary>
    /// Eight entries alternating 3 and 2, for 20 per full spin. The same array backs SpinJump's
    /// Spin segment and WallJump's OrdinarySpin, so the two spins stay in step when this is edited.
    /// </summary>
    private static readonly int[] SpinDelays = { 3, 2, 3, 2, 3, 2, 3, 2 };
    /// <summary>
    /// Shared by the right and left compact airborne animations, so they cannot be timed
    /// differently without splitting this array.
    /// </summary>
    private static readonly SamusAnimationSegment[] CompactAirborneSegments =
    {
        new(SamusAnimationSegmentName.Main, new[] { 4 }),
        new(
            SamusAnimationSegmentName.Cycle,
            new[] { 3 },
            new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
    };
    /// <summary>
    /// These are compile-time constants. Unlike the static readonly fields above, their position in
    /// the class has no effect on initialization order.
    /// </summary>
    internal const int LowEnergyBreathingBelow = 30;
    /// <summary>
    /// Besides its named use, this value is also the per-frame delay of XrayingAnimation. Changing
    /// it retimes that animation as well.
    /// </summary>
    internal const int GrappleSwingPictureHold = 15;
    /// <summary>
    /// Nothing in this class reads this constant; every animation below uses its own literals or
    /// DefinitionRun calls. Because it is a const, its value 4 is substituted wherever it is used
    /// when that code is compiled, rather than read from this class at run time.
    /// </summary>
    internal const int NeutralJumpRiseExtension = 4;
    /// <summary>
    /// None of the animations below reads this constant. A literal 3 in a table, such as the single
    /// 3 in the crouching and standing transitions, is not tied to it. Changing this value
    /// therefore retimes no entry in this class.
    /// </summary>
    internal const int WaterAnimationDelay = 3;
    /// <summary>
    /// This is one less than the water value of 3. The literal 2s below, for example in
    /// DamageBoost, DeathSequence or the Repeated(2, 3) turning runs, are written independently.
    /// Editing this constant does not change any of them.
    /// </summary>
    internal const int LavaOrAcidAnimationDelay = 2;

    /// <summary>
    /// All three segments end by restarting. Run alternates 2 and 3 over ten frames, for 2 + 3
    /// repeated five times = 25 per pass. In FastRunDrag the four literal delays 3, 4, 4, 3 come
    /// after the repeated run, because the spread is written first.
    /// </summary>
    internal static SamusPoseAnimation RunningAnimation { get; } =
        new(
            SamusAnimationName.Running,
            new SamusAnimationSegment[]
            {
                new(
                    SamusAnimationSegmentName.Run,
                    new[] { 2, 3, 2, 3, 2, 3, 2, 3, 2, 3 },
                    new SamusAnimationRestart()),
                new(
                    SamusAnimationSegmentName.FastRunDrag,
                    [.. DefinitionRun.Repeated(4, 6), 3, 4, 4, 3],
                    new SamusAnimationRestart()),
                new(SamusAnimationSegmentName.StrideHold, new[] { 10 }, new SamusAnimationRestart())
            });
    /// <summary>
    /// Reuses AimHeldSegments, so its timing cannot be changed without also changing every other
    /// user of that array.
    /// </summary>
    internal static SamusPoseAnimation AimingUpAnimation { get; } =
        new(SamusAnimationName.AimingUp, AimHeldSegments);
    /// <summary>
    /// A single segment that restarts itself; there is no other segment to leave to.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkAnimation { get; } =
        new(SamusAnimationName.Moonwalk, new[]
        {
            new SamusAnimationSegment(
                SamusAnimationSegmentName.Main,
                DefinitionRun.Repeated(16, 6),
                new SamusAnimationRestart())
        });
    /// <summary>
    /// Each landing entry uses the turn form of the transition, the same form the turning
    /// animations use. The ordinary-transition entries further down use the other form. Keep the
    /// form when adding a landing.
    /// </summary>
    internal static SamusPoseAnimation NormalLandingRightAnimation { get; } =
        new(
            SamusAnimationName.NormalLandingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// This mirrors NormalLandingRight: it uses the same LandingDelays array and the same turn
    /// form, and only the target switches to FacingLeftNormalPose. Because the array is shared, the
    /// two sides cannot be given different landing timings unless one gets its own array.
    /// </summary>
    internal static SamusPoseAnimation NormalLandingLeftAnimation { get; } =
        new(
            SamusAnimationName.NormalLandingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.FacingLeftNormalPose))
            });
    /// <summary>
    /// Same shape as the normal landings but with SpinLandingDelays. Both spin landings end in the
    /// plain facing poses, not in an aimed pose.
    /// </summary>
    internal static SamusPoseAnimation SpinLandingRightAnimation { get; } =
        new(
            SamusAnimationName.SpinLandingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    SpinLandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// This is the left counterpart of SpinLandingRight and ends in FacingLeftNormalPose. Its three
    /// delays 3, 5 and 2 come from SpinLandingDelays, which only these two spin landings use.
    /// Editing that array retimes both spin landings and no other entry.
    /// </summary>
    internal static SamusPoseAnimation SpinLandingLeftAnimation { get; } =
        new(
            SamusAnimationName.SpinLandingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    SpinLandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.FacingLeftNormalPose))
            });
    /// <summary>
    /// The six aimed landings differ only in their target pose. Each left-facing name must target a
    /// left-facing pose, as shown.
    /// </summary>
    internal static SamusPoseAnimation LandingAimUpRightAnimation { get; } =
        new(
            SamusAnimationName.LandingAimUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimUpRightPose))
            });
    /// <summary>
    /// This pairs with LandingAimUpRight. The target, StandingAimUpLeftPose, keeps the left name on
    /// a left-facing pose. Its delays are the LandingDelays array shared with the two plain
    /// landings, so a change there alters all eight landings together.
    /// </summary>
    internal static SamusPoseAnimation LandingAimUpLeftAnimation { get; } =
        new(
            SamusAnimationName.LandingAimUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimUpLeftPose))
            });
    /// <summary>
    /// This lands in StandingAimDiagonalUpRightPose, a standing pose whose aim and facing match the
    /// name of this landing. As with every landing here, the end action is the turn form of the
    /// transition, not the ordinary one.
    /// </summary>
    internal static SamusPoseAnimation LandingAimDiagonalUpRightAnimation { get; } =
        new(
            SamusAnimationName.LandingAimDiagonalUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This is the left-facing diagonal-up landing. It targets StandingAimDiagonalUpLeftPose and
    /// shares LandingDelays with the other landings. Only the final pose separates it from the
    /// right-facing entry above.
    /// </summary>
    internal static SamusPoseAnimation LandingAimDiagonalUpLeftAnimation { get; } =
        new(
            SamusAnimationName.LandingAimDiagonalUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This lands in StandingAimDiagonalDownRightPose. The same pose is also the target of
    /// TurningLeftToRightAimDiagonalDown and StandingTransitionAimDiagonalDownRight, but those
    /// entries reach it with different delays.
    /// </summary>
    internal static SamusPoseAnimation LandingAimDiagonalDownRightAnimation { get; } =
        new(
            SamusAnimationName.LandingAimDiagonalDownRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalDownRightPose))
            });
    /// <summary>
    /// This closes the six aimed landings, targeting StandingAimDiagonalDownLeftPose. If another
    /// aimed landing is added, it must also be listed in All below, or it will be missing from that
    /// list.
    /// </summary>
    internal static SamusPoseAnimation LandingAimDiagonalDownLeftAnimation { get; } =
        new(
            SamusAnimationName.LandingAimDiagonalDownLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    LandingDelays,
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalDownLeftPose))
            });
    /// <summary>
    /// The collapse delays here are built as a repeated run followed by 16. The left-facing version
    /// writes its collapse as the literal { 2, 2, 16 }. The two are edited separately, and changing
    /// one does not change the other.
    /// </summary>
    internal static SamusPoseAnimation DrainedCrouchingRightAnimation { get; } =
        new(
            SamusAnimationName.DrainedCrouchingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Collapse,
                    [.. DefinitionRun.Repeated(2, 3), 16],
                    new SamusAnimationInstallDrainedFall()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Fall,
                    new[] { 1 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Fall)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Held,
                    DefinitionRun.Repeated(16, 4),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Held)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.StandUp,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// This version has more segments than the right-facing one: Landing, HeldReturn, FailedStand,
    /// FailedStandEnd and Frozen. Segment names reused from the right version do not mean the two
    /// lists line up index for index.
    /// </summary>
    internal static SamusPoseAnimation DrainedCrouchingLeftAnimation { get; } =
        new(
            SamusAnimationName.DrainedCrouchingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Collapse,
                    new[] { 2, 2, 16 },
                    new SamusAnimationInstallDrainedFall()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Fall,
                    new[] { 1 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Fall)),
                new SamusAnimationSegment(SamusAnimationSegmentName.Landing, new[] { 8 }),
                new SamusAnimationSegment(SamusAnimationSegmentName.Held, DefinitionRun.Repeated(16, 2)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.HeldReturn,
                    DefinitionRun.Repeated(16, 2),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Held)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.StandUp,
                    DefinitionRun.Repeated(16, 3),
                    new SamusAnimationTransition(SamusPoseId.FacingLeftNormalPose)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.FailedStand,
                    DefinitionRun.Repeated(16, 5),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.HeldReturn)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.FailedStandEnd,
                    new[] { 16 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.HeldReturn)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Frozen,
                    new[] { 16 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Frozen))
            });
    /// <summary>
    /// Breathe restarts the animation, so StandUp is never the target of an end action within this
    /// list.
    /// </summary>
    internal static SamusPoseAnimation DrainedStandingRightAnimation { get; } =
        new(
            SamusAnimationName.DrainedStandingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Breathe,
                    DefinitionRun.Repeated(16, 4),
                    new SamusAnimationRestart()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.StandUp,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// Segment for segment this matches DrainedStandingRight: Breathe uses Repeated(16, 4) and
    /// restarts, then StandUp holds a single 3 before an ordinary transition. Only the final
    /// target, FacingLeftNormalPose, differs. Unlike the drained crouching pair, the two standing
    /// versions are written identically.
    /// </summary>
    internal static SamusPoseAnimation DrainedStandingLeftAnimation { get; } =
        new(
            SamusAnimationName.DrainedStandingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Breathe,
                    DefinitionRun.Repeated(16, 4),
                    new SamusAnimationRestart()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.StandUp,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.FacingLeftNormalPose))
            });
    /// <summary>
    /// Standing and Crouching share BreathingSegments, including the low-energy branch.
    /// </summary>
    internal static SamusPoseAnimation StandingAnimation { get; } =
        new(SamusAnimationName.Standing, BreathingSegments);
    /// <summary>
    /// This passes the same BreathingSegments field as StandingAnimation. That field is declared
    /// near the top of the class, so it is already built when this property is initialized. Had it
    /// been declared below this line, this property would receive null instead of the two segments.
    /// </summary>
    internal static SamusPoseAnimation CrouchingAnimation { get; } =
        new(SamusAnimationName.Crouching, BreathingSegments);
    /// <summary>
    /// Timed from the GrappleSwingPictureHold constant rather than a literal, so it follows any
    /// change to that constant.
    /// </summary>
    internal static SamusPoseAnimation XrayingAnimation { get; } =
        new(
            SamusAnimationName.Xraying,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(GrappleSwingPictureHold, 5),
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// HeldStill and GrappleStanding are identical single 16 segments that restart. They are kept
    /// as separate instances, so either can be retimed alone.
    /// </summary>
    internal static SamusPoseAnimation HeldStillAnimation { get; } =
        new(
            SamusAnimationName.HeldStill,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 16 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// This is a single 16 that restarts. With only one segment, a restart and a repeat of Main
    /// would reach the same segment. It is written out rather than shared with HeldStillAnimation,
    /// so the two can be retimed apart.
    /// </summary>
    internal static SamusPoseAnimation GrappleStandingAnimation { get; } =
        new(
            SamusAnimationName.GrappleStanding,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 16 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// The three grapple airborne entries exist only for right-facing names and all reuse
    /// AimHeldSegments.
    /// </summary>
    internal static SamusPoseAnimation GrappleAirborneGunExtendedRightAnimation { get; } =
        new(SamusAnimationName.GrappleAirborneGunExtendedRight, AimHeldSegments);
    /// <summary>
    /// This is the second right-only grapple airborne entry. Its segments come from
    /// AimHeldSegments: Main holds a single 2 with no end action, and Cycle holds a single 16 that
    /// repeats itself.
    /// </summary>
    internal static SamusPoseAnimation GrappleAirborneAimDownRightAnimation { get; } =
        new(SamusAnimationName.GrappleAirborneAimDownRight, AimHeldSegments);
    /// <summary>
    /// This is the third grapple airborne entry, again built from AimHeldSegments. Splitting its
    /// timing from the others means giving it its own segment array, as FallingAimUp does with its
    /// two-frame Main.
    /// </summary>
    internal static SamusPoseAnimation GrappleAirborneAimDiagonalDownRightAnimation { get; } =
        new(SamusAnimationName.GrappleAirborneAimDiagonalDownRight, AimHeldSegments);
    /// <summary>
    /// Main is a long repeated run with no end action. After it, Cycle repeats a single 8 on its
    /// own.
    /// </summary>
    internal static SamusPoseAnimation GrappleSwingAnimation { get; } =
        new(
            SamusAnimationName.GrappleSwing,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(8, 65)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    new[] { 8 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// A single delay of 1, then an ordinary transition into the matching neutral jump pose.
    /// </summary>
    internal static SamusPoseAnimation NeutralJumpTransitionRightAnimation { get; } =
        new(
            SamusAnimationName.NeutralJumpTransitionRight,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        new[] { 1 },
                        new SamusAnimationTransition(SamusPoseId.NeutralJumpRightPose))
            });
    /// <summary>
    /// This is the left counterpart of the neutral jump transition: the same one-entry delay of 1,
    /// then an ordinary transition into NeutralJumpLeftPose. In these tables 1 is the smallest
    /// nonzero delay; only the glitch ball and instant morph entries go lower, with 0.
    /// </summary>
    internal static SamusPoseAnimation NeutralJumpTransitionLeftAnimation { get; } =
        new(
            SamusAnimationName.NeutralJumpTransitionLeft,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        new[] { 1 },
                        new SamusAnimationTransition(SamusPoseId.NeutralJumpLeftPose))
            });
    /// <summary>
    /// Repeated(1, 1) describes the same one-entry list as new[] { 1 } in the neutral jump
    /// transitions above. The two spellings are interchangeable here.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpTransitionAimUpRightAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpTransitionAimUpRight,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        DefinitionRun.Repeated(1, 1),
                        new SamusAnimationTransition(SamusPoseId.NormalJumpAimUpRightPose))
            });
    /// <summary>
    /// This ends in NormalJumpAimUpLeftPose through the ordinary transition.
    /// TurningRightToLeftJumpAimUp targets the same pose but uses the turn form and Repeated(2, 3),
    /// so the two arrive there differently.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpTransitionAimUpLeftAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpTransitionAimUpLeft,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        DefinitionRun.Repeated(1, 1),
                        new SamusAnimationTransition(SamusPoseId.NormalJumpAimUpLeftPose))
            });
    /// <summary>
    /// This is the diagonal-up right jump transition. It has the same single segment as the other
    /// aimed jump transitions, and its target is NormalJumpAimDiagonalUpRightPose.
    /// TurningLeftToRightJumpAimDiagonalUp targets that pose as well, using the turn form.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpTransitionAimDiagonalUpRightAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpTransitionAimDiagonalUpRight,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        DefinitionRun.Repeated(1, 1),
                        new SamusAnimationTransition(SamusPoseId.NormalJumpAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This targets NormalJumpAimDiagonalUpLeftPose. Like every aimed jump transition here, its one
    /// segment is named Main, so a new variant should keep that segment name to stay in line with
    /// the others.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpTransitionAimDiagonalUpLeftAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpTransitionAimDiagonalUpLeft,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        DefinitionRun.Repeated(1, 1),
                        new SamusAnimationTransition(SamusPoseId.NormalJumpAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This ends in NormalJumpAimDiagonalDownRightPose. No turning entry in this class targets that
    /// pose, so this is the only animation here that leads into it.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpTransitionAimDiagonalDownRightAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpTransitionAimDiagonalDownRight,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        DefinitionRun.Repeated(1, 1),
                        new SamusAnimationTransition(SamusPoseId.NormalJumpAimDiagonalDownRightPose))
            });
    /// <summary>
    /// This is the last of the six aimed jump transitions, targeting
    /// NormalJumpAimDiagonalDownLeftPose. The six appear in All in the same order as they are
    /// declared here, alternating right then left.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpTransitionAimDiagonalDownLeftAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpTransitionAimDiagonalDownLeft,
            new[]
            {
                    new SamusAnimationSegment(
                        SamusAnimationSegmentName.Main,
                        DefinitionRun.Repeated(1, 1),
                        new SamusAnimationTransition(SamusPoseId.NormalJumpAimDiagonalDownLeftPose))
            });
    /// <summary>
    /// The literal 3 is placed before the spread, so it is the first frame's delay. Cycle then
    /// holds a single 80 and repeats itself.
    /// </summary>
    internal static SamusPoseAnimation NeutralJumpAndWindupAnimation { get; } =
        new(
            SamusAnimationName.NeutralJumpAndWindup,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    [3, .. DefinitionRun.Repeated(4, 4)]),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    new[] { 80 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// The 8 comes first, ahead of the repeated run, because it precedes the spread in the
    /// collection expression.
    /// </summary>
    internal static SamusPoseAnimation DamageBoostAnimation { get; } =
        new(
            SamusAnimationName.DamageBoost,
            new[]
            {
                new SamusAnimationSegment(SamusAnimationSegmentName.Main, [8, .. DefinitionRun.Repeated(2, 8)]),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    new[] { 2 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// This reuses AimHeldSegments, so it opens with Main's single 2 and has a self-repeating Cycle
    /// of 16. Retiming it alone means giving it a written-out list, the way NormalJumpForward does
    /// with its Cycle of 3.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpAimUpAnimation { get; } =
        new(SamusAnimationName.NormalJumpAimUp, AimHeldSegments);
    /// <summary>
    /// This also takes AimHeldSegments. The same 2 then 16 timing therefore applies to aiming down
    /// and aiming up while jumping, and a single edit to that array changes both.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpAimDownAnimation { get; } =
        new(SamusAnimationName.NormalJumpAimDown, AimHeldSegments);
    /// <summary>
    /// Unlike the aimed jumps, this one does not reuse AimHeldSegments. Its Cycle delay is 3
    /// instead of 16.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpForwardAnimation { get; } =
        new(
            SamusAnimationName.NormalJumpForward,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 2 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    new[] { 3 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// This is the fourth jump-related user of AimHeldSegments. Any animation that shares the array
    /// also shares its segment names, Main and Cycle, so code that looks segments up by name sees
    /// the same names here.
    /// </summary>
    internal static SamusPoseAnimation NormalJumpAimingAnimation { get; } =
        new(SamusAnimationName.NormalJumpAiming, AimHeldSegments);
    /// <summary>
    /// This is built from FallingSegments, which is declared above every property, so all four
    /// segments are present when this runs: FallStart with 8 then 6, SlowFall with 6, FastFall with
    /// 8, and FastFallHeld with 16.
    /// </summary>
    internal static SamusPoseAnimation FallingAnimation { get; } =
        new(SamusAnimationName.Falling, FallingSegments);
    /// <summary>
    /// This passes the same FallingSegments as FallingAnimation, so the falling timing is identical
    /// with or without the gun extended. Splitting them requires a second array declared above this
    /// line.
    /// </summary>
    internal static SamusPoseAnimation FallingGunExtendedAnimation { get; } =
        new(SamusAnimationName.FallingGunExtended, FallingSegments);
    /// <summary>
    /// Main has two frames, 2 then 16, where AimHeldSegments has only the 2. That is why it is
    /// written out instead of shared.
    /// </summary>
    internal static SamusPoseAnimation FallingAimUpAnimation { get; } =
        new(
            SamusAnimationName.FallingAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 2, 16 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    new[] { 16 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// Uses its own segment names, Aim and AimHeld, rather than Main and Cycle. Aim ends with a
    /// hold instead of having no end action.
    /// </summary>
    internal static SamusPoseAnimation FallingAimDiagonalAnimation { get; } =
        new(
            SamusAnimationName.FallingAimDiagonal,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Aim,
                    new[] { 2 },
                    new SamusAnimationHold()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.AimHeld,
                    new[] { 16 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.AimHeld))
            });
    /// <summary>
    /// FallingAimUp and FallingAimDiagonal write out their own segments, but this entry reuses
    /// AimHeldSegments. Its Main is therefore a single 2, not FallingAimUp's 2 then 16, and its
    /// segment names are Main and Cycle rather than Aim and AimHeld.
    /// </summary>
    internal static SamusPoseAnimation FallingAimDownAnimation { get; } =
        new(SamusAnimationName.FallingAimDown, AimHeldSegments);
    /// <summary>
    /// Recoil repeats itself. RecoilHold restarts the whole animation, so it sends play back to
    /// Knockback rather than to itself.
    /// </summary>
    internal static SamusPoseAnimation KnockbackAnimation { get; } =
        new(
            SamusAnimationName.Knockback,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Knockback,
                    new[] { 2 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Recoil,
                    new[] { 16 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Recoil)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.RecoilHold,
                    new[] { 10 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// Roll restarts the animation. RollHold repeats back to Roll, not to itself, so a target of
    /// Roll and a restart reach the same first segment.
    /// </summary>
    internal static SamusPoseAnimation MorphBallAnimation { get; } =
        new(
            SamusAnimationName.MorphBall,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Roll,
                    DefinitionRun.Repeated(3, 8),
                    new SamusAnimationRestart()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.RollHold,
                    new[] { 3 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Roll))
            });
    /// <summary>
    /// SpinJump, SpaceJump and ScrewAttack share this shape: SpinStart of 4, a self-repeating Spin,
    /// and WallJumpReady of 8 that restarts. Only the Spin delays differ.
    /// </summary>
    internal static SamusPoseAnimation SpinJumpAnimation { get; } =
        new(
            SamusAnimationName.SpinJump,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.SpinStart,
                    new[] { 4 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Spin,
                    SpinDelays,
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Spin)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.WallJumpReady,
                    new[] { 8 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// This has the same SpinStart of 4 and WallJumpReady of 8 as SpinJump; only Spin differs,
    /// using Repeated(1, 8) instead of SpinDelays. WallJump's SpaceJumpSpin uses the literal { 2,
    /// 1, 2, 1, 2, 1, 2, 1 } instead, which totals 12, so the two space jump spins are not tied
    /// together.
    /// </summary>
    internal static SamusPoseAnimation SpaceJumpAnimation { get; } =
        new(
            SamusAnimationName.SpaceJump,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.SpinStart,
                    new[] { 4 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Spin,
                    DefinitionRun.Repeated(1, 8),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Spin)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.WallJumpReady,
                    new[] { 8 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// Spin is Repeated(1, 24), the same call that WallJump's ScrewAttackSpin makes. The two are
    /// written separately, so retiming one leaves the other unchanged unless both calls are edited.
    /// </summary>
    internal static SamusPoseAnimation ScrewAttackAnimation { get; } =
        new(
            SamusAnimationName.ScrewAttack,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.SpinStart,
                    new[] { 4 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Spin,
                    DefinitionRun.Repeated(1, 24),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Spin)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.WallJumpReady,
                    new[] { 8 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// Every turning entry uses the same repeated delay run and the turn form of the transition. A
    /// right-to-left turn always targets a left-facing pose, and a left-to-right turn always
    /// targets a right-facing pose.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FacingLeftNormalPose))
            });
    /// <summary>
    /// This ends in FacingRightNormalPose, the right-facing pose that a left-to-right turn has to
    /// reach. Its delays come from a separate Repeated(2, 3) call, written out for each turning
    /// entry rather than held in a shared field.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// The jump turns land in the forward jump poses, not in a spin pose.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftJumpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftJump,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpForwardLeftPose))
            });
    /// <summary>
    /// This targets NormalJumpForwardRightPose. NormalJumpForwardAnimation, with Main 2 and a
    /// self-repeating Cycle of 3, is a different entry, and the turn does not share its delays.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightJumpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightJump,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpForwardRightPose))
            });
    /// <summary>
    /// This ends in CrouchingLeftPose. CrouchingTransitionLeft and UnmorphingTransitionLeft reach
    /// the same pose, but they use the ordinary transition form, and this entry uses the turn form.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftCrouchingAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftCrouching,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingLeftPose))
            });
    /// <summary>
    /// This ends in CrouchingRightPose. In All it follows its right-to-left partner, keeping the
    /// pairwise order in which the turning entries are declared here.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightCrouchingAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightCrouching,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingRightPose))
            });
    /// <summary>
    /// This ends in FallingLeftPose. The falling turn uses the same Repeated(2, 3) run as the
    /// ground turns, so turning takes the same delays in the air as on the ground.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftFallingAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftFalling,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingLeftPose))
            });
    /// <summary>
    /// This is the falling left-to-right turn, targeting FallingRightPose. Changing the falling
    /// turn speed means editing both this entry and its right-to-left partner, because each makes
    /// its own call.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightFallingAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightFalling,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingRightPose))
            });
    /// <summary>
    /// This ends in StandingAimUpLeftPose. LandingAimUpLeft and StandingTransitionAimUpLeft reach
    /// the same pose: the landing with LandingDelays and the turn form, the standing transition
    /// with a single 3 and the ordinary form.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimUpLeftPose))
            });
    /// <summary>
    /// This targets StandingAimUpRightPose. Its delays and end-action form match those of the other
    /// turning entries, so only the target distinguishes it from TurningLeftToRightAnimation.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimUpRightPose))
            });
    /// <summary>
    /// This ends in StandingAimDiagonalDownLeftPose. LandingAimDiagonalDownLeft and
    /// StandingTransitionAimDiagonalDownLeft reach the same pose with different delays.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftAimDiagonalDownAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftAimDiagonalDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalDownLeftPose))
            });
    /// <summary>
    /// This is the right-facing diagonal-down standing turn. Its target,
    /// StandingAimDiagonalDownRightPose, keeps the right-facing rule for left-to-right turns.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightAimDiagonalDownAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightAimDiagonalDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalDownRightPose))
            });
    /// <summary>
    /// This ends in NormalJumpAimUpLeftPose through the turn form. NormalJumpTransitionAimUpLeft
    /// reaches the same pose with Repeated(1, 1) and the ordinary form.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftJumpAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftJumpAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpAimUpLeftPose))
            });
    /// <summary>
    /// This targets NormalJumpAimUpRightPose. As with every jump-aimed turn here, the target is a
    /// jump pose rather than a standing or falling pose of the same aim.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightJumpAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightJumpAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpAimUpRightPose))
            });
    /// <summary>
    /// This ends in NormalJumpAimDownLeftPose. No jump transition in this class targets that pose,
    /// so among these tables only this turn leads into it.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftJumpAimDownAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftJumpAimDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpAimDownLeftPose))
            });
    /// <summary>
    /// This is the right-facing jump aim-down turn, targeting NormalJumpAimDownRightPose. Editing
    /// its delays leaves its left partner unchanged.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightJumpAimDownAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightJumpAimDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpAimDownRightPose))
            });
    /// <summary>
    /// This ends in FallingAimUpLeftPose. The animation named FallingAimUp, with Main of 2 then 16,
    /// is a separate entry, and this turn does not share its delays.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftFallingAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftFallingAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingAimUpLeftPose))
            });
    /// <summary>
    /// This targets FallingAimUpRightPose and mirrors the entry above. Only the target and the
    /// animation name change between the two.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightFallingAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightFallingAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingAimUpRightPose))
            });
    /// <summary>
    /// This ends in FallingAimDownLeftPose. The turn reaches the pose with Repeated(2, 3),
    /// independent of the AimHeldSegments timing that FallingAimDownAnimation uses.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftFallingAimDownAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftFallingAimDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingAimDownLeftPose))
            });
    /// <summary>
    /// This is the right-facing falling aim-down turn, targeting FallingAimDownRightPose.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightFallingAimDownAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightFallingAimDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingAimDownRightPose))
            });
    /// <summary>
    /// This ends in CrouchingAimUpLeftPose. CrouchingTransitionAimUpLeft reaches the same pose with
    /// a single 3 and the ordinary transition.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftCrouchingAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftCrouchingAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingAimUpLeftPose))
            });
    /// <summary>
    /// This targets CrouchingAimUpRightPose, the same pose that CrouchingTransitionAimUpRight
    /// enters with its single 3.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightCrouchingAimUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightCrouchingAimUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingAimUpRightPose))
            });
    /// <summary>
    /// This ends in CrouchingAimDiagonalDownLeftPose. Its declaration sits apart from the
    /// diagonal-up crouching turn further down, but both follow the same shape.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftCrouchingAimDiagonalDownAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftCrouchingAimDiagonalDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingAimDiagonalDownLeftPose))
            });
    /// <summary>
    /// This is the right-facing crouching diagonal-down turn, targeting
    /// CrouchingAimDiagonalDownRightPose.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightCrouchingAimDiagonalDownAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightCrouchingAimDiagonalDown,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingAimDiagonalDownRightPose))
            });
    /// <summary>
    /// This ends in StandingAimDiagonalUpLeftPose, the same pose that LandingAimDiagonalUpLeft and
    /// StandingTransitionAimDiagonalUpLeft reach.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This targets StandingAimDiagonalUpRightPose. The diagonal-up turns are declared after the
    /// diagonal-down ones, and All keeps that same order.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.StandingAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This ends in NormalJumpAimDiagonalUpLeftPose through the turn form.
    /// NormalJumpTransitionAimDiagonalUpLeft uses the ordinary form to reach the same pose.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftJumpAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftJumpAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This is the right-facing jump diagonal-up turn, targeting NormalJumpAimDiagonalUpRightPose.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightJumpAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightJumpAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.NormalJumpAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This ends in FallingAimDiagonalUpLeftPose. FallingAimDiagonalAnimation, with its Aim and
    /// AimHeld segments, is a separate entry, and this turn does not use those segment names.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftFallingAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftFallingAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This targets FallingAimDiagonalUpRightPose and mirrors the falling diagonal-up turn above.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightFallingAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightFallingAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.FallingAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This ends in CrouchingAimDiagonalUpLeftPose, the same pose that
    /// CrouchingTransitionAimDiagonalUpLeft enters after a single 3.
    /// </summary>
    internal static SamusPoseAnimation TurningRightToLeftCrouchingAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningRightToLeftCrouchingAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This is the last turning entry, targeting CrouchingAimDiagonalUpRightPose. A new turning
    /// entry also has to be added to All to appear in that list.
    /// </summary>
    internal static SamusPoseAnimation TurningLeftToRightCrouchingAimDiagonalUpAnimation { get; } =
        new(
            SamusAnimationName.TurningLeftToRightCrouchingAimDiagonalUp,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.CrouchingAimDiagonalUpRightPose))
            });
    /// <summary>
    /// All six moonwalk turns end in one of the two plain SpinJump poses. The AimUp and AimDown
    /// variants therefore arrive in the same pose as the unaimed ones for that direction.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkTurnToSpinJumpLeftAnimation { get; } =
        new(
            SamusAnimationName.MoonwalkTurnToSpinJumpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.SpinJumpLeftPose))
            });
    /// <summary>
    /// This ends in SpinJumpRightPose. Unlike the turning entries, whose names carry both
    /// directions, the moonwalk turns name only the side they end on, and the target here is
    /// right-facing to match.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkTurnToSpinJumpRightAnimation { get; } =
        new(
            SamusAnimationName.MoonwalkTurnToSpinJumpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.SpinJumpRightPose))
            });
    /// <summary>
    /// This ends in SpinJumpLeftPose, the same pose as MoonwalkTurnToSpinJumpLeft. The up aim in
    /// the name does not change the pose it arrives in.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkTurnToSpinJumpAimUpLeftAnimation { get; } =
        new(
            SamusAnimationName.MoonwalkTurnToSpinJumpAimUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.SpinJumpLeftPose))
            });
    /// <summary>
    /// This targets SpinJumpRightPose, identical in delays and target to
    /// MoonwalkTurnToSpinJumpRight; only the animation name differs.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkTurnToSpinJumpAimUpRightAnimation { get; } =
        new(
            SamusAnimationName.MoonwalkTurnToSpinJumpAimUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.SpinJumpRightPose))
            });
    /// <summary>
    /// This ends in SpinJumpLeftPose as well, making three left moonwalk turns that differ only in
    /// name.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkTurnToSpinJumpAimDownLeftAnimation { get; } =
        new(
            SamusAnimationName.MoonwalkTurnToSpinJumpAimDownLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.SpinJumpLeftPose))
            });
    /// <summary>
    /// This is the last moonwalk turn, ending in SpinJumpRightPose. Giving the aimed variants their
    /// own targets would mean editing each of the four aimed entries.
    /// </summary>
    internal static SamusPoseAnimation MoonwalkTurnToSpinJumpAimDownRightAnimation { get; } =
        new(
            SamusAnimationName.MoonwalkTurnToSpinJumpAimDownRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTurnTransition(SamusPoseId.SpinJumpRightPose))
            });
    /// <summary>
    /// Uses the ordinary transition, not the turn form, even though its delays match the turning
    /// entries.
    /// </summary>
    internal static SamusPoseAnimation DraygonGrabbingLeftAnimation { get; } =
        new(
            SamusAnimationName.DraygonGrabbingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 3),
                    new SamusAnimationTransition(SamusPoseId.DraygonGrabbedNeutralLeftPose))
            });
    /// <summary>
    /// This is built from CompactAirborneSegments: Main holds a single 4 with no end action, and
    /// Cycle holds 3 and repeats itself. The field is declared near the top so that it is populated
    /// before this property is initialized.
    /// </summary>
    internal static SamusPoseAnimation CompactAirborneRightAnimation { get; } =
        new(SamusAnimationName.CompactAirborneRight, CompactAirborneSegments);
    /// <summary>
    /// This passes the same CompactAirborneSegments as the right entry, so both directions keep the
    /// 4 then 3 timing. CompactAirborneFalling is written separately, with Main of 3 and a
    /// Repeated(2, 8) Cycle.
    /// </summary>
    internal static SamusPoseAnimation CompactAirborneLeftAnimation { get; } =
        new(SamusAnimationName.CompactAirborneLeft, CompactAirborneSegments);
    /// <summary>
    /// Main is a single 3. Cycle is a repeated run that repeats itself.
    /// </summary>
    internal static SamusPoseAnimation CompactAirborneFallingAnimation { get; } =
        new(
            SamusAnimationName.CompactAirborneFalling,
            new[]
            {
                new SamusAnimationSegment(SamusAnimationSegmentName.Main, new[] { 3 }),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    DefinitionRun.Repeated(2, 8),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// Launch's end action names the three spin segments in the order ordinary, space jump, screw
    /// attack. Each named segment is defined below and repeats itself. Renaming any of them means
    /// updating the matching entry in the select as well.
    /// </summary>
    internal static SamusPoseAnimation WallJumpAnimation { get; } =
        new(
            SamusAnimationName.WallJump,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Launch,
                    DefinitionRun.Repeated(5, 2),
                    new SamusAnimationWallJumpSelect(
                        new(SamusAnimationSegmentName.OrdinarySpin, 0),
                        new(SamusAnimationSegmentName.SpaceJumpSpin, 0),
                        new(SamusAnimationSegmentName.ScrewAttackSpin, 0))),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.OrdinarySpin,
                    SpinDelays,
                    new SamusAnimationRepeat(SamusAnimationSegmentName.OrdinarySpin)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.SpaceJumpSpin,
                    new[] { 2, 1, 2, 1, 2, 1, 2, 1 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.SpaceJumpSpin)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.ScrewAttackSpin,
                    DefinitionRun.Repeated(1, 24),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.ScrewAttackSpin))
            });
    /// <summary>
    /// The standing and crouching transitions use a single 3 and the ordinary transition form.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionRightAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingRightPose))
            });
    /// <summary>
    /// This is the left crouching transition: a single 3, then the ordinary transition to
    /// CrouchingLeftPose. The left turn into crouch reaches the same pose with the turn form.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionLeftAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingLeftPose))
            });
    /// <summary>
    /// The four poses are given in the order morph ground, morph falling, spring ground, spring
    /// falling. Each is paired with the SpringBall flag. The left version and CompactMorphingRight
    /// keep the same order, so swapping two arguments here swaps the chosen outcome.
    /// </summary>
    internal static SamusPoseAnimation MorphingTransitionRightAnimation { get; } =
        new(
            SamusAnimationName.MorphingTransitionRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 2),
                    new SamusAnimationItemAirborneTransition(
                        SamusEquipmentFlags.SpringBall,
                        SamusPoseId.MorphBallGroundRightPose,
                        SamusPoseId.MorphBallFallingRightPose,
                        SamusPoseId.SpringBallGroundRightPose,
                        SamusPoseId.SpringBallFallingRightPose))
            });
    /// <summary>
    /// This passes its four left-facing poses in the same order as the right entry: morph ground,
    /// morph falling, spring ground, spring falling. It also makes the same Repeated(3, 2) call for
    /// its delays.
    /// </summary>
    internal static SamusPoseAnimation MorphingTransitionLeftAnimation { get; } =
        new(
            SamusAnimationName.MorphingTransitionLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 2),
                    new SamusAnimationItemAirborneTransition(
                        SamusEquipmentFlags.SpringBall,
                        SamusPoseId.MorphBallGroundLeftPose,
                        SamusPoseId.MorphBallFallingLeftPose,
                        SamusPoseId.SpringBallGroundLeftPose,
                        SamusPoseId.SpringBallFallingLeftPose))
            });
    /// <summary>
    /// A single delay of 0, where the other one-frame transitions use 3.
    /// </summary>
    internal static SamusPoseAnimation GlitchBallMorphingRightAnimation { get; } =
        new(
            SamusAnimationName.GlitchBallMorphingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 0 },
                    new SamusAnimationTransition(SamusPoseId.GlitchBallRightPose))
            });
    /// <summary>
    /// This is the left glitch ball entry: a single delay of 0, then the ordinary transition into
    /// GlitchBallLeftPose. Apart from the target it matches the right-facing entry.
    /// </summary>
    internal static SamusPoseAnimation GlitchBallMorphingLeftAnimation { get; } =
        new(
            SamusAnimationName.GlitchBallMorphingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 0 },
                    new SamusAnimationTransition(SamusPoseId.GlitchBallLeftPose))
            });
    /// <summary>
    /// This holds a single 3, then makes an ordinary transition to FacingRightNormalPose.
    /// DrainedStandingRight's StandUp segment has the same delay and target but is written out
    /// separately, so the two do not change together.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionRightAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// This is the left standing transition, ending in FacingLeftNormalPose after a single 3. It
    /// has the same delay and target as DrainedStandingLeft's StandUp segment.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionLeftAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.FacingLeftNormalPose))
            });
    /// <summary>
    /// This uses the same Repeated(3, 2) call as MorphingTransitionRight, but it ends with a plain
    /// transition to CrouchingRightPose. No equipment flag affects where it ends.
    /// </summary>
    internal static SamusPoseAnimation UnmorphingTransitionRightAnimation { get; } =
        new(
            SamusAnimationName.UnmorphingTransitionRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 2),
                    new SamusAnimationTransition(SamusPoseId.CrouchingRightPose))
            });
    /// <summary>
    /// This is the left unmorphing transition, ending in CrouchingLeftPose. Its delays and
    /// end-action form match those of the right entry.
    /// </summary>
    internal static SamusPoseAnimation UnmorphingTransitionLeftAnimation { get; } =
        new(
            SamusAnimationName.UnmorphingTransitionLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 2),
                    new SamusAnimationTransition(SamusPoseId.CrouchingLeftPose))
            });
    /// <summary>
    /// This form takes only a ground pose with and without SpringBall, so no falling pose can
    /// result from this entry.
    /// </summary>
    internal static SamusPoseAnimation InstantMorphingRightAnimation { get; } =
        new(
            SamusAnimationName.InstantMorphingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 0 },
                    new SamusAnimationItemTransition(
                        SamusEquipmentFlags.SpringBall,
                        SamusPoseId.MorphBallGroundRightPose,
                        SamusPoseId.SpringBallGroundRightPose))
            });
    /// <summary>
    /// This is the left instant morph: a single 0, then the two-pose item transition that picks
    /// between MorphBallGroundLeftPose and SpringBallGroundLeftPose. The pose order, morph first
    /// and spring second, matches the right entry.
    /// </summary>
    internal static SamusPoseAnimation InstantMorphingLeftAnimation { get; } =
        new(
            SamusAnimationName.InstantMorphingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 0 },
                    new SamusAnimationItemTransition(
                        SamusEquipmentFlags.SpringBall,
                        SamusPoseId.MorphBallGroundLeftPose,
                        SamusPoseId.SpringBallGroundLeftPose))
            });
    /// <summary>
    /// This uses the same four poses, in the same order, as MorphingTransitionRight. The difference
    /// is the delay call: Repeated(3, 3) here against Repeated(3, 2) there.
    /// </summary>
    internal static SamusPoseAnimation CompactMorphingRightAnimation { get; } =
        new(
            SamusAnimationName.CompactMorphingRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 3),
                    new SamusAnimationItemAirborneTransition(
                        SamusEquipmentFlags.SpringBall,
                        SamusPoseId.MorphBallGroundRightPose,
                        SamusPoseId.MorphBallFallingRightPose,
                        SamusPoseId.SpringBallGroundRightPose,
                        SamusPoseId.SpringBallFallingRightPose))
            });
    /// <summary>
    /// The same pose is passed in all four slots, so equipment and airborne state make no
    /// difference to where this entry ends.
    /// </summary>
    internal static SamusPoseAnimation DraygonHeldMorphingLeftAnimation { get; } =
        new(
            SamusAnimationName.DraygonHeldMorphingLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 3),
                    new SamusAnimationItemAirborneTransition(
                        SamusEquipmentFlags.SpringBall,
                        SamusPoseId.DraygonHeldBallLeftPose,
                        SamusPoseId.DraygonHeldBallLeftPose,
                        SamusPoseId.DraygonHeldBallLeftPose,
                        SamusPoseId.DraygonHeldBallLeftPose))
            });
    /// <summary>
    /// This shares the Repeated(3, 3) call with the compact morph. It ends in an ordinary
    /// transition to FacingRightNormalPose, not in a ball pose.
    /// </summary>
    internal static SamusPoseAnimation CompactStandingUpRightAnimation { get; } =
        new(
            SamusAnimationName.CompactStandingUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 3),
                    new SamusAnimationTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// Ends in the Draygon grabbed pose rather than a facing pose, and uses the ordinary transition
    /// form.
    /// </summary>
    internal static SamusPoseAnimation DraygonHeldStandingUpLeftAnimation { get; } =
        new(
            SamusAnimationName.DraygonHeldStandingUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(3, 3),
                    new SamusAnimationTransition(SamusPoseId.DraygonGrabbedNeutralLeftPose))
            });
    /// <summary>
    /// The six crouching aim transitions and six standing aim transitions differ only in their
    /// target pose. Each uses a single 3.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionAimUpRightAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionAimUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingAimUpRightPose))
            });
    /// <summary>
    /// This is the left crouching aim-up transition: a single 3, then the ordinary transition to
    /// CrouchingAimUpLeftPose.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionAimUpLeftAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionAimUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingAimUpLeftPose))
            });
    /// <summary>
    /// This targets CrouchingAimDiagonalUpRightPose after a single 3.
    /// TurningLeftToRightCrouchingAimDiagonalUp reaches the same pose with the turn form.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionAimDiagonalUpRightAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionAimDiagonalUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This ends in CrouchingAimDiagonalUpLeftPose. Its only difference from the right entry is the
    /// target's facing.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionAimDiagonalUpLeftAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionAimDiagonalUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This targets CrouchingAimDiagonalDownRightPose with a single 3, the same delay the plain
    /// crouching transitions use.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionAimDiagonalDownRightAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionAimDiagonalDownRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingAimDiagonalDownRightPose))
            });
    /// <summary>
    /// This is the last crouching aim transition, ending in CrouchingAimDiagonalDownLeftPose.
    /// </summary>
    internal static SamusPoseAnimation CrouchingTransitionAimDiagonalDownLeftAnimation { get; } =
        new(
            SamusAnimationName.CrouchingTransitionAimDiagonalDownLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.CrouchingAimDiagonalDownLeftPose))
            });
    /// <summary>
    /// This begins the six standing aim transitions, each a single 3 with the ordinary form. This
    /// one ends in StandingAimUpRightPose, a pose the aimed landing and the turn reach too.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionAimUpRightAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionAimUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.StandingAimUpRightPose))
            });
    /// <summary>
    /// This targets StandingAimUpLeftPose. Retiming the standing aim transitions means editing each
    /// of the six literal { 3 } arrays.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionAimUpLeftAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionAimUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.StandingAimUpLeftPose))
            });
    /// <summary>
    /// This ends in StandingAimDiagonalUpRightPose after a single 3.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionAimDiagonalUpRightAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionAimDiagonalUpRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.StandingAimDiagonalUpRightPose))
            });
    /// <summary>
    /// This targets StandingAimDiagonalUpLeftPose. The left-facing name is matched by a left-facing
    /// target, as in the crouching group above.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionAimDiagonalUpLeftAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionAimDiagonalUpLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.StandingAimDiagonalUpLeftPose))
            });
    /// <summary>
    /// This ends in StandingAimDiagonalDownRightPose. LandingAimDiagonalDownRight reaches the same
    /// pose with LandingDelays and the turn form.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionAimDiagonalDownRightAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionAimDiagonalDownRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.StandingAimDiagonalDownRightPose))
            });
    /// <summary>
    /// This is the last standing aim transition, targeting StandingAimDiagonalDownLeftPose.
    /// </summary>
    internal static SamusPoseAnimation StandingTransitionAimDiagonalDownLeftAnimation { get; } =
        new(
            SamusAnimationName.StandingTransitionAimDiagonalDownLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 3 },
                    new SamusAnimationTransition(SamusPoseId.StandingAimDiagonalDownLeftPose))
            });
    /// <summary>
    /// A single repeated segment that restarts.
    /// </summary>
    internal static SamusPoseAnimation DraygonGrabbedMovingAnimation { get; } =
        new(
            SamusAnimationName.DraygonGrabbedMoving,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(6, 6),
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// This is a single segment holding 8 that restarts. With only one segment, each restart
    /// replays this same 8, so the whole animation is a steady loop of that single delay.
    /// </summary>
    internal static SamusPoseAnimation ShinesparkAnimation { get; } =
        new(
            SamusAnimationName.Shinespark,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    new[] { 8 },
                    new SamusAnimationRestart())
            });
    /// <summary>
    /// Rise has no end action. Rising and Glow each repeat themselves, and only Finish ends in a
    /// transition to the facing pose.
    /// </summary>
    internal static SamusPoseAnimation CrystalFlashRightAnimation { get; } =
        new(
            SamusAnimationName.CrystalFlashRight,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Rise,
                    DefinitionRun.Repeated(3, 2)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Rising,
                    DefinitionRun.Repeated(1, 2),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Rising)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Glow,
                    DefinitionRun.Repeated(12, 4),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Glow)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Finish,
                    DefinitionRun.Repeated(3, 3),
                    new SamusAnimationTransition(SamusPoseId.FacingRightNormalPose))
            });
    /// <summary>
    /// Mirrors the right-facing crystal flash segment for segment. Only the final target pose
    /// differs.
    /// </summary>
    internal static SamusPoseAnimation CrystalFlashLeftAnimation { get; } =
        new(
            SamusAnimationName.CrystalFlashLeft,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Rise,
                    DefinitionRun.Repeated(3, 2)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Rising,
                    DefinitionRun.Repeated(1, 2),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Rising)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Glow,
                    DefinitionRun.Repeated(12, 4),
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Glow)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Finish,
                    DefinitionRun.Repeated(3, 3),
                    new SamusAnimationTransition(SamusPoseId.FacingLeftNormalPose))
            });
    /// <summary>
    /// Main is a repeated run with no end action. Cycle repeats a single 2.
    /// </summary>
    internal static SamusPoseAnimation DeathSequenceAnimation { get; } =
        new(
            SamusAnimationName.DeathSequence,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Main,
                    DefinitionRun.Repeated(2, 5)),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Cycle,
                    new[] { 2 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.Cycle))
            });
    /// <summary>
    /// Still restarts itself. AppearanceRun is built from a repeated run, a literal 51, then a
    /// second repeated run, in that order, and carries no end action. AppearanceHeld repeats a
    /// single 48.
    /// </summary>
    internal static SamusPoseAnimation ForwardFacingAnimation { get; } =
        new(
            SamusAnimationName.ForwardFacing,
            new[]
            {
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.Still,
                    new[] { 8 },
                    new SamusAnimationRestart()),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.AppearanceRun,
                    [.. DefinitionRun.Repeated(3, 89), 51, .. DefinitionRun.Repeated(2, 3)]),
                new SamusAnimationSegment(
                    SamusAnimationSegmentName.AppearanceHeld,
                    new[] { 48 },
                    new SamusAnimationRepeat(SamusAnimationSegmentName.AppearanceHeld))
            });

    /// <summary>
    /// This must stay below every animation property. Static initializers run in textual order, so
    /// moving it up would fill it with nulls for every animation declared after it. It holds each
    /// property above once. A new animation property is not part of this list until it is added
    /// here.
    /// </summary>
    internal static IReadOnlyList<SamusPoseAnimation> All { get; } =
        new[]
        {
            RunningAnimation,
            AimingUpAnimation,
            MoonwalkAnimation,
            NormalLandingRightAnimation,
            NormalLandingLeftAnimation,
            SpinLandingRightAnimation,
            SpinLandingLeftAnimation,
            LandingAimUpRightAnimation,
            LandingAimUpLeftAnimation,
            LandingAimDiagonalUpRightAnimation,
            LandingAimDiagonalUpLeftAnimation,
            LandingAimDiagonalDownRightAnimation,
            LandingAimDiagonalDownLeftAnimation,
            DrainedCrouchingRightAnimation,
            DrainedCrouchingLeftAnimation,
            DrainedStandingRightAnimation,
            DrainedStandingLeftAnimation,
            StandingAnimation,
            CrouchingAnimation,
            XrayingAnimation,
            HeldStillAnimation,
            GrappleStandingAnimation,
            GrappleAirborneGunExtendedRightAnimation,
            GrappleAirborneAimDownRightAnimation,
            GrappleAirborneAimDiagonalDownRightAnimation,
            GrappleSwingAnimation,
            NeutralJumpTransitionRightAnimation,
            NeutralJumpTransitionLeftAnimation,
            NormalJumpTransitionAimUpRightAnimation,
            NormalJumpTransitionAimUpLeftAnimation,
            NormalJumpTransitionAimDiagonalUpRightAnimation,
            NormalJumpTransitionAimDiagonalUpLeftAnimation,
            NormalJumpTransitionAimDiagonalDownRightAnimation,
            NormalJumpTransitionAimDiagonalDownLeftAnimation,
            NeutralJumpAndWindupAnimation,
            DamageBoostAnimation,
            NormalJumpAimUpAnimation,
            NormalJumpAimDownAnimation,
            NormalJumpForwardAnimation,
            NormalJumpAimingAnimation,
            FallingAnimation,
            FallingGunExtendedAnimation,
            FallingAimUpAnimation,
            FallingAimDiagonalAnimation,
            FallingAimDownAnimation,
            KnockbackAnimation,
            MorphBallAnimation,
            SpinJumpAnimation,
            SpaceJumpAnimation,
            ScrewAttackAnimation,
            TurningRightToLeftAnimation,
            TurningLeftToRightAnimation,
            TurningRightToLeftJumpAnimation,
            TurningLeftToRightJumpAnimation,
            TurningRightToLeftCrouchingAnimation,
            TurningLeftToRightCrouchingAnimation,
            TurningRightToLeftFallingAnimation,
            TurningLeftToRightFallingAnimation,
            TurningRightToLeftAimUpAnimation,
            TurningLeftToRightAimUpAnimation,
            TurningRightToLeftAimDiagonalDownAnimation,
            TurningLeftToRightAimDiagonalDownAnimation,
            TurningRightToLeftJumpAimUpAnimation,
            TurningLeftToRightJumpAimUpAnimation,
            TurningRightToLeftJumpAimDownAnimation,
            TurningLeftToRightJumpAimDownAnimation,
            TurningRightToLeftFallingAimUpAnimation,
            TurningLeftToRightFallingAimUpAnimation,
            TurningRightToLeftFallingAimDownAnimation,
            TurningLeftToRightFallingAimDownAnimation,
            TurningRightToLeftCrouchingAimUpAnimation,
            TurningLeftToRightCrouchingAimUpAnimation,
            TurningRightToLeftCrouchingAimDiagonalDownAnimation,
            TurningLeftToRightCrouchingAimDiagonalDownAnimation,
            TurningRightToLeftAimDiagonalUpAnimation,
            TurningLeftToRightAimDiagonalUpAnimation,
            TurningRightToLeftJumpAimDiagonalUpAnimation,
            TurningLeftToRightJumpAimDiagonalUpAnimation,
            TurningRightToLeftFallingAimDiagonalUpAnimation,
            TurningLeftToRightFallingAimDiagonalUpAnimation,
            TurningRightToLeftCrouchingAimDiagonalUpAnimation,
            TurningLeftToRightCrouchingAimDiagonalUpAnimation,
            MoonwalkTurnToSpinJumpLeftAnimation,
            MoonwalkTurnToSpinJumpRightAnimation,
            MoonwalkTurnToSpinJumpAimUpLeftAnimation,
            MoonwalkTurnToSpinJumpAimUpRightAnimation,
            MoonwalkTurnToSpinJumpAimDownLeftAnimation,
            MoonwalkTurnToSpinJumpAimDownRightAnimation,
            DraygonGrabbingLeftAnimation,
            CompactAirborneRightAnimation,
            CompactAirborneLeftAnimation,
            CompactAirborneFallingAnimation,
            WallJumpAnimation,
            CrouchingTransitionRightAnimation,
            CrouchingTransitionLeftAnimation,
            MorphingTransitionRightAnimation,
            MorphingTransitionLeftAnimation,
            GlitchBallMorphingRightAnimation,
            GlitchBallMorphingLeftAnimation,
            StandingTransitionRightAnimation,
            StandingTransitionLeftAnimation,
            UnmorphingTransitionRightAnimation,
            UnmorphingTransitionLeftAnimation,
            InstantMorphingRightAnimation,
            InstantMorphingLeftAnimation,
            CompactMorphingRightAnimation,
            DraygonHeldMorphingLeftAnimation,
            CompactStandingUpRightAnimation,
            DraygonHeldStandingUpLeftAnimation,
            CrouchingTransitionAimUpRightAnimation,
            CrouchingTransitionAimUpLeftAnimation,
            CrouchingTransitionAimDiagonalUpRightAnimation,
            CrouchingTransitionAimDiagonalUpLeftAnimation,
            CrouchingTransitionAimDiagonalDownRightAnimation,
            CrouchingTransitionAimDiagonalDownLeftAnimation,
            StandingTransitionAimUpRightAnimation,
            StandingTransitionAimUpLeftAnimation,
            StandingTransitionAimDiagonalUpRightAnimation,
            StandingTransitionAimDiagonalUpLeftAnimation,
            StandingTransitionAimDiagonalDownRightAnimation,
            StandingTransitionAimDiagonalDownLeftAnimation,
            DraygonGrabbedMovingAnimation,
            ShinesparkAnimation,
            CrystalFlashRightAnimation,
            CrystalFlashLeftAnimation,
            DeathSequenceAnimation,
            ForwardFacingAnimation
        };

}
