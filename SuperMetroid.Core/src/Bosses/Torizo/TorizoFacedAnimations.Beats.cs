/*
 * Builds the beat arrays that the Segments table stores for each body segment, out of
 * TorizoAnimationSteps helpers such as Cue, Show, Walk and Mark. Each method takes the frames of
 * one side, stance or stride, so one method gives both the left-facing and right-facing scripts
 * and both foot variants. A jump is split over several segments: JumpingOff and Falling carry
 * LandIn cues that name the next animation, and Landing and LandingBackward end in Choice cues
 * that pick what follows. Walking steps alternate Show frames with Walk paces, and put Interrupt
 * and Branch cues between them where another animation can take over.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

// The building blocks of Bombs Torizo's faced animation scripts.
namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoFacedAnimations
{
    // The branch that lets a walking step jump back when Samus is in front.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] BombJumpingBack =>
        [TorizoAnimationSteps.Cue(new TorizoCue.Branch(TorizoBranchKind.BombJumpBackFromSamusInFront))];

    /// <summary>
    /// Starts with a StartStanding cue, then lowers and raises the head, opens the mouth and works
    /// the arm back. The Show counts add up to 16+8+8+8+8+16 = 64. The shot sound cue comes last,
    /// after ArmDrawnBack, and BombSpewingEnd later replays the same frames in reverse order.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] BombSpewing(TorizoStance stance) => new[]
    {
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
        TorizoAnimationSteps.Show(stance.HeadLowered, 16),
        TorizoAnimationSteps.Show(stance.HeadRaised, 8),
        TorizoAnimationSteps.Show(stance.MouthOpening, 8),
        TorizoAnimationSteps.Show(stance.ArmThrust, 8),
        TorizoAnimationSteps.Show(stance.ArmRaised, 8),
        TorizoAnimationSteps.Show(stance.ArmDrawnBack, 16),
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.PlayShotSound)),
    };

    // Closing the spewing pose in reverse, then walking on.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] BombSpewingEnd(TorizoStance stance, TorizoAnimation walk) =>
        [
            TorizoAnimationSteps.Show(stance.ArmRaised, 8),
            TorizoAnimationSteps.Show(stance.ArmThrust, 8),
            TorizoAnimationSteps.Show(stance.MouthOpening, 8),
            TorizoAnimationSteps.Show(stance.HeadRaised, 72),
            .. TorizoAnimationSteps.WalkingOn(walk),
        ];

    // One sonic boom thrown with each arm.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] BombSonicBooms(TorizoStance stance) =>
        TorizoAnimationSteps.SonicBoomThrow(stance.HeadLowered, stance.NearArm, 6, 2, 24, TorizoCueKind.SpawnBombTorizoSonicBoom)
            .Concat(TorizoAnimationSteps.SonicBoomThrow(stance.HeadLowered, stance.FarArm, 6, 2, 56, TorizoCueKind.SpawnBombTorizoSonicBoom)).ToArray();

    // The explosive swipe: each arm swung in turn with a swipe cue per frame, then walking on.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] ExplosiveSwipe(TorizoStance stance) => new[]
    {
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartStanding)),
        TorizoAnimationSteps.Show(stance.HeadLowered, 3),

        TorizoAnimationSteps.Show(stance.NearArm.Down, 3),
        TorizoAnimationSteps.Show(stance.NearArm.Lifting, 3),
        TorizoAnimationSteps.Show(stance.NearArm.Level, 3),
        TorizoAnimationSteps.Show(stance.NearArm.Raised, 3),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-30, -52))),
        TorizoAnimationSteps.Show(stance.NearArm.Overhead, 3),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-40, -28))),
        TorizoAnimationSteps.Show(stance.NearArm.Raised, 1),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-47, -11))),
        TorizoAnimationSteps.Show(stance.NearArm.Level, 1),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-31, 9))),
        TorizoAnimationSteps.Show(stance.NearArm.Lifting, 1),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-21, 21))),
        TorizoAnimationSteps.Show(stance.NearArm.Down, 1),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-1, 20))),

        TorizoAnimationSteps.Show(stance.HeadLowered, 3),

        TorizoAnimationSteps.Show(stance.FarArm.Down, 3),
        TorizoAnimationSteps.Show(stance.FarArm.Lifting, 3),
        TorizoAnimationSteps.Show(stance.FarArm.Level, 3),
        TorizoAnimationSteps.Show(stance.FarArm.Raised, 3),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-28, -52))),
        TorizoAnimationSteps.Show(stance.FarArm.Overhead, 3),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-43, -27))),
        TorizoAnimationSteps.Show(stance.FarArm.Raised, 1),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-48, -10))),
        TorizoAnimationSteps.Show(stance.FarArm.Level, 1),
        TorizoAnimationSteps.Cue(new TorizoCue.Swipe(new Offset16<RoomPixels>(-31, 9))),
        TorizoAnimationSteps.Show(stance.FarArm.Lifting, 1),
        TorizoAnimationSteps.Show(stance.FarArm.Down, 16),

        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
        TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.ResumeWalk)),
    };

    // Jumping off: crouching and springing, with the falling animation to land in.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] JumpingOff(TorizoSide side, TorizoAnimation fall) =>
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartLeaping)),
            TorizoAnimationSteps.Cue(new TorizoCue.LandIn(fall)),
            TorizoAnimationSteps.Show(side.JumpCrouch, 5),
            TorizoAnimationSteps.Show(side.Springing, 5),
        ];

    /// <summary>
    /// Shows the Leaping frame with a count of 1 and then places the LeapingPoseShown mark, so the
    /// mark comes after the frame is set. Unlike JumpingOff, it carries no StartLeaping or LandIn
    /// cue.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] Rising(TorizoSide side) =>
        [TorizoAnimationSteps.Show(side.Leaping, 1), TorizoAnimationSteps.Mark(TorizoCueKind.LeapingPoseShown)];

    /// <summary>
    /// Has the same two cues that open JumpingOff, the StartLeaping signal and the animation to
    /// land in, but no frames. Each Falling entry in the table names the matching Landing or
    /// LandingBackward animation, which is how a jump passes from falling to landing.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] Falling(TorizoAnimation landing) =>
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartLeaping)),
            TorizoAnimationSteps.Cue(new TorizoCue.LandIn(landing)),
        ];

    /// <summary>
    /// A single Springing frame with a count of 5, the same frame and count that end JumpingOff.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] FallingPose(TorizoSide side) =>
        [TorizoAnimationSteps.Show(side.Springing, 5)];

    /// <summary>
    /// The footstep sound and the landing dust come before the Choice cue, so both play whichever
    /// way the LandFacelessOrGolden choice goes: the faceless walk or the golden animation.
    /// LandingBackward reuses these three beats and adds a second choice after them.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] Landing(TorizoAnimation faceless, TorizoAnimation golden) =>
        [
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.PlayFootstepSound)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SpawnLandingDust)),
            TorizoAnimationSteps.Cue(new TorizoCue.Choice(TorizoChoiceKind.LandFacelessOrGolden, faceless, golden)),
        ];

    // Landing after a backward jump, then choosing between the two bomb attacks.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] LandingBackward(
        TorizoAnimation faceless, TorizoAnimation golden, TorizoAnimation spewing, TorizoAnimation sonicBooms) =>
        [.. Landing(faceless, golden), TorizoAnimationSteps.Cue(new TorizoCue.Choice(TorizoChoiceKind.BombAttack, spewing, sonicBooms))];

    // One faceless Bombs Torizo walking step.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] FacelessStep(TorizoSide side, TorizoStride stride, TorizoAnimation swipe) =>
        new[]
        {
            TorizoAnimationSteps.Cue(new TorizoCue.Stepped(side.Facing, stride.Foot)),
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Active)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SpawnLowHealthDrool)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.PlayFootstepSound)),
            TorizoAnimationSteps.Show(stride.Lifting, 1),
            TorizoAnimationSteps.Cue(new TorizoCue.Interrupt(TorizoInterruptKind.BombSwipeAtSamusBehind, swipe)),
            TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.FacelessBombTorizo, side, stride.Paces.AfterLifting),
            TorizoAnimationSteps.Show(stride.Swinging, 5),
            TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.FacelessBombTorizo, side, stride.Paces.AfterSwinging),
            TorizoAnimationSteps.Show(stride.Reaching, 5),
            TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.FacelessBombTorizo, side, stride.Paces.AfterReaching),
            TorizoAnimationSteps.Show(stride.Planting, 5),
            TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.FacelessBombTorizo, side, stride.Paces.AfterPlanting),
            TorizoAnimationSteps.Show(stride.Planted, 5),
            TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.FacelessBombTorizo, side, stride.Paces.AfterPlanted),
        };

    // One Bombs Torizo walking step, with a chance to jump back before each pace.
    private static AnimationBeat<EnemyFrameId, TorizoCue>[] BombStep(
        TorizoSide side, TorizoStride stride, TorizoAnimation swipe, AnimationBeat<EnemyFrameId, TorizoCue>[] beforeLastPace)
    {
        // The five opening cues come before any frame: the Stepped cue records facing and foot,
        // then the phase is set to Active, walking starts, the low-health drool spawns and the
        // footstep sound plays. Lifting is held for 10 here but for 1 in FacelessStep, and the
        // later frames for 6 but for 5 there. The Interrupt after Lifting names the explosive
        // swipe tied to BombSwipeAtSamusBehind.
        var steps = new List<AnimationBeat<EnemyFrameId, TorizoCue>>
        {
            TorizoAnimationSteps.Cue(new TorizoCue.Stepped(side.Facing, stride.Foot)),
            TorizoAnimationSteps.Cue(new TorizoCue.SetPhase(TorizoPhase.Active)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.SpawnLowHealthDrool)),
            TorizoAnimationSteps.Cue(new TorizoCue.Signal(TorizoCueKind.PlayFootstepSound)),
            TorizoAnimationSteps.Show(stride.Lifting, 10),
            TorizoAnimationSteps.Cue(new TorizoCue.Interrupt(TorizoInterruptKind.BombSwipeAtSamusBehind, swipe)),
        };
        // Each BombJumpingBack insert sits after a frame and before the Walk pace that follows it,
        // so the jump-back branch comes up before each of the first four paces. The property
        // builds a new one-element array each time it is read, so no array is shared between
        // inserts.
        steps.AddRange(BombJumpingBack);
        // The paces use the BombTorizo walker, where FacelessStep uses FacelessBombTorizo. Each
        // pace value comes from stride.Paces, one for each frame shown before it.
        steps.Add(TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.BombTorizo, side, stride.Paces.AfterLifting));
        steps.Add(TorizoAnimationSteps.Show(stride.Swinging, 6));
        steps.AddRange(BombJumpingBack);
        steps.Add(TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.BombTorizo, side, stride.Paces.AfterSwinging));
        steps.Add(TorizoAnimationSteps.Show(stride.Reaching, 6));
        steps.AddRange(BombJumpingBack);
        steps.Add(TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.BombTorizo, side, stride.Paces.AfterReaching));
        steps.Add(TorizoAnimationSteps.Show(stride.Planting, 6));
        steps.AddRange(BombJumpingBack);
        steps.Add(TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.BombTorizo, side, stride.Paces.AfterPlanting));
        steps.Add(TorizoAnimationSteps.Show(stride.Planted, 6));
        // The slot before the last pace takes whatever the caller passes. An empty array adds no
        // beats, so the Planted frame goes straight to the final pace; passing BombJumpingBack
        // gives this pace the same branch as the four before it.
        steps.AddRange(beforeLastPace);
        // AfterPlanted is the last pace, and the step ends with it. ToArray returns a new array,
        // separate from the working list.
        steps.Add(TorizoAnimationSteps.Walk(TorizoWalkerDefinitions.BombTorizo, side, stride.Paces.AfterPlanted));
        return steps.ToArray();
    }
}
