namespace SuperMetroid.Core.Bosses.Torizo;

using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

// TorizoAnimationSteps.cs -- the small typed animation beats that
// TorizoAnimations.cs composes into named sequences.

internal static partial class TorizoAnimationSteps
{
    /// <summary>
    /// Holds one frame for the given number of updates. The eye-glow run uses 48, 32, 16, 8 and 32,
    /// so its four swaps land 48, 80, 96 and 104 updates in.
    /// </summary>
    internal static AnimationBeat<EnemyFrameId, TorizoCue> Show(
        EnemyFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyFrameId, TorizoCue>.Frame(frame, duration);

    // A beat that only triggers an action, shown for zero updates.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> Cue(TorizoCue cue) =>
        new AnimationBeat<EnemyFrameId, TorizoCue>.Event(cue);

    // A zero-time marker for an action Torizo performs by itself.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> Mark(TorizoCueKind kind) =>
        new AnimationBeat<EnemyFrameId, TorizoCue>.Marker(new TorizoCue.Signal(kind));

    // Swaps his artwork for an appearance change.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> ShowArtwork(
        TorizoArtworkLook look) =>
        Cue(new TorizoCue.ShowArtwork(look));

    // A pause beat whose length the caller owns.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> Wait(int updates) =>
        new AnimationBeat<EnemyFrameId, TorizoCue>.Pause(updates);

    // Moves Torizo by the given offset, stated in left-facing terms and mirrored
    // to match his facing.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> StandUp(
        TorizoSide side,
        Offset16<RoomPixels> move) =>
        Cue(new TorizoCue.Posture(TorizoPostureKind.StandUp, side.Forward(move)));

    // Sits Torizo back down, stated with the same mirroring.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> SitDown(
        TorizoSide side,
        Offset16<RoomPixels> move) =>
        Cue(new TorizoCue.Posture(TorizoPostureKind.SitDown, side.Forward(move)));

    // One eye-glow level per swap, before he stands.
    internal static AnimationBeat<EnemyFrameId, TorizoCue>[] SeatedEyesLightingUp =>
        [
            Show(TorizoSide.Left.Seated, 48),
            ShowArtwork(TorizoArtworkLook.EyesDark),
            Show(TorizoSide.Left.Seated, 32),
            ShowArtwork(TorizoArtworkLook.EyesGlowingFaintly),
            Show(TorizoSide.Left.Seated, 16),
            ShowArtwork(TorizoArtworkLook.EyesGlowingBrightly),
            Show(TorizoSide.Left.Seated, 8),
            ShowArtwork(TorizoArtworkLook.EyesGlowingFully),
            Show(TorizoSide.Left.Seated, 32),
        ];

    // Rises through the seated poses, applying each authored offset in order.
    internal static AnimationBeat<EnemyFrameId, TorizoCue>[] StandingUp(
        TorizoSide side,
        int seated,
        int rising,
        int crouched,
        int halfRisen,
        int nearlyUpright,
        int stepping) =>
        [
            Show(side.Seated, seated),
            StandUp(side, TorizoPostureDefinitions.SeatedToRising),
            Show(side.RisingFromSeat, rising),
            StandUp(side, TorizoPostureDefinitions.RisingToCrouched),
            Show(side.Crouched, crouched),
            StandUp(side, TorizoPostureDefinitions.CrouchedToHalfRisen),
            Show(side.HalfRisen, halfRisen),
            StandUp(side, TorizoPostureDefinitions.HalfRisenToNearlyUpright),
            Show(side.NearlyUpright, nearlyUpright),
            StandUp(side, TorizoPostureDefinitions.NearlyUprightToStepping),
            Show(side.UprightStepping, stepping),
            StandUp(side, TorizoPostureDefinitions.SteppingToWideStance),
        ];

    /// <summary>
    /// Replays StandingUp's offsets top to bottom under SitDown. The durations run in the order the
    /// poses are shown, which is the reverse of StandingUp's parameters.
    /// </summary>
    internal static AnimationBeat<EnemyFrameId, TorizoCue>[] SittingDown(
        TorizoSide side,
        int wideStance,
        int stepping,
        int nearlyUpright,
        int halfRisen,
        int crouched,
        int rising)
    {
        // Each SitDown follows the frame it leaves and uses the definition that led into that
        // frame. Wide stance therefore pairs with SteppingToWideStance, not a separate downward
        // offset.
        var beats = new List<AnimationBeat<EnemyFrameId, TorizoCue>>
        {
            Show(side.UprightWideStance, wideStance),
            SitDown(side, TorizoPostureDefinitions.SteppingToWideStance),
            Show(side.UprightStepping, stepping),
            SitDown(side, TorizoPostureDefinitions.NearlyUprightToStepping),
            Show(side.NearlyUpright, nearlyUpright),
            SitDown(side, TorizoPostureDefinitions.HalfRisenToNearlyUpright),
        };
        // The lower half comes from SittingDownFromHalfRisen, so a sequence that begins at
        // half-risen sits down through the same offsets as a full sit.
        beats.AddRange(
            SittingDownFromHalfRisen(side, halfRisen, crouched, rising));
        // Gives 12 beats, six frames each followed by a sit-down cue, which matches StandingUp's
        // count. The last beat is the SeatedToRising cue, with no seated frame after it.
        return [.. beats];
    }

    /// <summary>
    /// Covers half-risen, crouched and rising-from-seat, in that order. It ends on the cue that
    /// undoes SeatedToRising, so the caller shows whatever frame comes next.
    /// </summary>
    internal static AnimationBeat<EnemyFrameId, TorizoCue>[] SittingDownFromHalfRisen(
        TorizoSide side,
        int halfRisen,
        int crouched,
        int rising) =>
        [
            Show(side.HalfRisen, halfRisen),
            SitDown(side, TorizoPostureDefinitions.CrouchedToHalfRisen),
            Show(side.Crouched, crouched),
            SitDown(side, TorizoPostureDefinitions.RisingToCrouched),
            Show(side.RisingFromSeat, rising),
            SitDown(side, TorizoPostureDefinitions.SeatedToRising),
        ];

    // One walk step: Torizo takes the given pace, stated in left-facing terms
    // and mirrored to his facing.
    internal static AnimationBeat<EnemyFrameId, TorizoCue> Walk(
        TorizoWalker walker,
        TorizoSide side,
        int pace) =>
        Cue(new TorizoCue.Walk(walker, side.Forward(pace)));

    // Signals the start of walking, then continues into the given walk animation.
    internal static AnimationBeat<EnemyFrameId, TorizoCue>[] WalkingOn(
        TorizoAnimation walk) =>
        [Cue(new TorizoCue.Signal(TorizoCueKind.StartWalking)), Cue(new TorizoCue.WalkOn(walk))];

    // Lower the head, raise the arm overhead, snap it back, release the boom,
    // then lower the arm.
    internal static AnimationBeat<EnemyFrameId, TorizoCue>[]
        SonicBoomThrow(
            EnemyFrameId headLowered,
            TorizoArmPoses arm,
            int poseUpdates,
            int snapUpdates,
            int loweredUpdates,
            TorizoCueKind spawn) =>
        [
            Show(headLowered, poseUpdates),
            Show(arm.Down, poseUpdates),
            Show(arm.Lifting, poseUpdates),
            Show(arm.Level, poseUpdates),
            Show(arm.Raised, poseUpdates),
            Show(arm.Overhead, poseUpdates),
            Show(arm.Raised, snapUpdates),
            Show(arm.Level, snapUpdates),
            Cue(new TorizoCue.Signal(spawn)),
            Show(arm.Lifting, snapUpdates),
            Show(arm.Down, loweredUpdates),
        ];
}
