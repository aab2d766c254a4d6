/*
 * Runs a boss fight made of a head enemy, a chain of body segments and spit shots, with the
 * segments and spits allocated as enemy projectiles that share this behavior for their motion.
 * RunBotwoonMainAi hands the frame's Samus to RunBotwoonMain, which first checks whether death can
 * start, then dispatches on the head's Phase through a lookup table, and then updates the health
 * band. While the head moves, its position is written into a ring of History entries. Body
 * segments are placed at older entries, so they trail the head and flip between hidden and visible
 * where the head crossed a hole. At zero health the head and segments fall, the wall crumbles,
 * drops spawn and explosions run until the boss is recorded as defeated.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Botwoon.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal sealed partial class BotwoonBehavior : EnemyProjectileMotionBehavior<BotwoonProjectileMotion>, IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings> {
    /// <summary>
    /// Wraps a new BotwoonEntity bound to this behavior in a running occupant; the entity gets the
    /// room occupant, place and shared participation as given.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) => EnemyOccupant.Running(new BotwoonEntity(this, occupant, place, common));
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Botwoon];
    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEffectActors _effectActors;
    private readonly EnemyCollision _collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Per-projectile state for body segments, keyed by the projectile; Segments.Of looks a segment
    /// up when the projectile engine calls Move.
    /// </summary>
    internal EnemyProjectileStates<BotwoonSegmentState> Segments { get; } = new();
    /// <summary>
    /// Per-projectile flight state for spit shots, filled by SpawnBotwoonSpit and advanced by
    /// FlyBotwoonSpit.
    /// </summary>
    internal EnemyProjectileStates<AngledFlightState> Spits { get; } = new();

    /// <summary>
    /// Handed to the base class so each allocated projectile kind starts with its motion: body
    /// kinds use BodySegment and spit kinds use SpitFlying, which Move then dispatches on.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<RoomEnemyProjectileKind, BotwoonProjectileMotion?>
        StartingMotions = new()
    {
        [RoomEnemyProjectileKind.BotwoonBody] = BotwoonProjectileMotion.BodySegment,
        [RoomEnemyProjectileKind.BotwoonSpit] = BotwoonProjectileMotion.SpitFlying,
    };

    internal BotwoonBehavior(BotwoonBehaviorDependencies dependencies) : base(StartingMotions) {
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _projectiles = dependencies.Projectiles;
        _effectActors = dependencies.EffectActors;
        _collision = dependencies.Collision;
        _deathsAndDrops = dependencies.DeathsAndDrops;
        _audio = dependencies.Audio;
    }

    /// <summary>
    /// Builds the encounter state for a freshly placed head. If the area's mini-boss is already
    /// recorded as defeated, no body is spawned, the wall is published as cleared and the head is
    /// deleted. Otherwise the boss starts hidden in the left hole, waiting 256 updates before
    /// choosing an action.
    /// </summary>
    internal BotwoonEnemyState InitializeBotwoon(RoomEnemyOccupant occupant, RoomEnemyPlace head) {
        bool defeated = _room.Services.Bosses.IsDefeated(DefeatedBosses.AreaMiniBoss);
        BotwoonEnemyState botwoon = new();
        if (!defeated) {
            // Spawning the body before the head playback starts lets segments register in Segments
            // while the encounter state is new; the defeated path skips this so no segment
            // projectiles are allocated.
            botwoon.HoldBody(SpawnBotwoonBody(occupant, head, botwoon));
        }
        // The head animation starts on the Hidden segment in both branches, so a deleted head
        // still has valid playback state.
        botwoon.HeadPlayback = EnemyAnimationPlayback.Start(head, BotwoonAnimations.HeadStartingWith(BotwoonHeadAnimationSegment.Hidden));
        if (defeated) {
            _passEvents.Publish(new BotwoonWallChange(BotwoonWallMutation.Clear));
            head.Presence = head.Presence.With(EnemyPresence.Deleted);
            return botwoon;
        }
        // InitialDelay counts this down before the first ChooseNextAction.
        botwoon.OpeningWait.LastFor(256);
        botwoon.SpeedStage = BotwoonSpeedStageDefinitions.Full;
        botwoon.InsideHole = true;
        botwoon.PreviousInsideHole = true;
        // InitialAction forces the first choice to be an authored path; the action selector clears
        // it after one use.
        botwoon.InitialAction = true;
        botwoon.TargetHole = BotwoonHole.Left;
        // Kept as the reference health for later health comparisons in the encounter state.
        botwoon.StartingHealth = head.Health;
        // The head cannot touch Samus until it leaves a hole or starts to spit.
        head.Contact = head.Contact.With (EnemyContact.IgnoresSamus);
        // Filling every HeadHistory entry with the start position makes the first head step read
        // as zero, so AnimateBotwoonHeadFromMovement starts no movement animation until the head
        // actually moves.
        for (int index = 0; index < botwoon.HeadHistory.Length; index++) {
            botwoon.HeadHistory[index] = head.Position.Whole;
        }
        return botwoon;
    }

    /// <summary>
    /// Phase dispatch table, built on first use and cached in the backing field. Each phase maps to
    /// one handler, and RunBotwoonMain invokes exactly one of them per update, so a phase change
    /// made by a handler takes effect on the next update.
    /// </summary>
    private IdentityTable<BotwoonPhase, Action<RoomEnemyOccupant, RoomEnemyPlace, BotwoonEnemyState, SamusState>>
        RunBotwoonMainForBotwoonPhase => field ??= new(
        new Dictionary<BotwoonPhase, Action<RoomEnemyOccupant, RoomEnemyPlace, BotwoonEnemyState, SamusState>>
        {
            [BotwoonPhase.InitialDelay] = (_, head, state, samus) => {
                if (state.OpeningWait.StepRunsOut()) {
                    state.Phase = BotwoonPhase.ChooseNextAction;
                }
            },
            [BotwoonPhase.ChooseNextAction] = (occupant, head, state, samus) => RunBotwoonActionSelector(occupant, head, state, samus),
            [BotwoonPhase.FollowAuthoredPath] = (occupant, head, state, samus) => RunBotwoonAuthoredPathState(occupant, head, state, samus),
            [BotwoonPhase.SpitWhileHidden] = (occupant, head, state, samus) => RunBotwoonHiddenSpitState(occupant, head, state, samus),
            [BotwoonPhase.DeathDelay] = (_, head, state, samus) => {
                if (state.PreFallWait.StepRunsOut()) {
                    state.Phase = BotwoonPhase.HeadFalling;
                }
            },
            [BotwoonPhase.HeadFalling] = (_, head, state, samus) => RunBotwoonHeadFall(head, state),
            [BotwoonPhase.WaitForBody] = (_, head, state, samus) => {
                // LastBodySegmentLanded is set by RunBotwoonBodyFall when the tail segment reaches
                // the floor; until then the head waits hidden.
                if (state.LastBodySegmentLanded) {
                    BeginBotwoonWallExplosions(state, samus);
                }
            },
            [BotwoonPhase.WallExplosions] = (_, head, state, samus) => RunBotwoonWallExplosions(head, state)
        });

    /// <summary>
    /// Per-update entry for the head. The death check comes before the phase dispatch, so a boss at
    /// zero health keeps acting until its tail has followed the head out of a hole, and only then
    /// switches to DeathDelay. The health band update runs every update, whatever the phase.
    /// </summary>
    private void RunBotwoonMain(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) {
        // ExitTransitionComplete is set when the tail segment passes the saved hole crossing while
        // the head is outside a hole; it is cleared here so it cannot trigger the switch twice.
        if (state.Death == BotwoonDeathProgress.AwaitingTailExit && state.ExitTransitionComplete) {
            state.Death = BotwoonDeathProgress.Dying;
            state.Phase = BotwoonPhase.DeathDelay;
            state.PreFallWait.LastFor(BotwoonDeathDefinitions.PreFallWaitUpdates);
            state.ExitTransitionComplete = false;
        }
        RunBotwoonMainForBotwoonPhase[state.Phase].Invoke(occupant, head, state, samus);
        UpdateBotwoonHealthBand(head, state);
    }

    /// <summary>
    /// Before choosing an action, any unfinished movement (MoveTowardHole, set when an authored
    /// path ends) keeps running, and DetectBotwoonHole is checked after each step. Once the
    /// movement is Finished, a new action is chosen.
    /// </summary>
    private void RunBotwoonActionSelector(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) {
        if (!ReferenceEquals(state.Movement, BotwoonMovement.Finished)) {
            RunBotwoonMovingFrame(occupant, head, state, samus);
            DetectBotwoonHole(head, state);
            return;
        }
        // An authored path is forced while hidden in a hole, on the first action, or at any
        // reduced speed stage; only at Full speed outside a hole does the random roll decide
        // between a path and a spit attack.
        bool followsAuthoredPath = state.InsideHole
            || state.InitialAction
            || !ReferenceEquals(state.SpeedStage, BotwoonSpeedStageDefinitions.Full)
            || BotwoonNavigationDefinitions.FollowsAuthoredPath.IsTakenBy(_room.Random.Generate());
        state.InitialAction = false;
        if (followsAuthoredPath) {
            state.Phase = BotwoonPhase.FollowAuthoredPath;
            state.HeadAction = BotwoonHeadAction.AnimateFromMovement;
            ChooseBotwoonPath(head, state);
            return;
        }
        state.Phase = BotwoonPhase.SpitWhileHidden;
        state.HeadAction = BotwoonHeadAction.AimAtSamus;
        // Spitting makes the head touchable, because it may be spitting from a hidden state where
        // contact was off.
        head.Contact = head.Contact.Without(EnemyContact.IgnoresSamus);
    }

    /// <summary>
    /// Runs the chosen path until FollowBotwoonPath marks it Finished, then returns to the selector
    /// with MoveTowardHole queued, so the head homes onto TargetHole before the next choice.
    /// </summary>
    private void RunBotwoonAuthoredPathState(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) {
        if (ReferenceEquals(state.Movement, BotwoonMovement.Finished)) {
            state.Phase = BotwoonPhase.ChooseNextAction;
            state.Movement = BotwoonMovement.MoveTowardHole;
            if (state.InsideHole) {
                // Clearing the latch while hidden lets DetectBotwoonHole register the next
                // crossing as the head leaves.
                state.HoleLatch = false;
            }
            return;
        }
        RunBotwoonMovingFrame(occupant, head, state, samus);
    }

    /// <summary>
    /// Stays in the spit sequence until the head action returns to AnimateFromMovement, which
    /// happens when AttackCooldown runs out. Then it rolls whether the next path starts inside a
    /// hole, except while waiting for the tail to exit at death, and picks that path.
    /// </summary>
    private void RunBotwoonHiddenSpitState(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) {
        if (state.HeadAction is not BotwoonHeadAction.AnimateFromMovement) {
            RunBotwoonHeadAction(occupant, head, state, samus);
            return;
        }
        state.Phase = BotwoonPhase.FollowAuthoredPath;
        state.InsideHole = state.Death != BotwoonDeathProgress.AwaitingTailExit && BotwoonNavigationDefinitions.StartsInsideHole.IsTakenBy(_room.Random.Generate());
        state.PreviousInsideHole = state.InsideHole;
        if (state.InsideHole) {
            state.HoleLatch = false;
            // With the head treated as inside a hole, any pending crossing point is dropped so no
            // segment toggles at a stale history entry.
            state.SavedHoleRingIndex = null;
        }
        ChooseBotwoonPath(head, state);
    }

    /// <summary>
    /// One moving update, in this order: move the head, record its position at RingIndex, place the
    /// segments on older entries, run the head action, then point each segment at the one ahead.
    /// RingIndex advances last, so the segments read the entry written in this same update.
    /// </summary>
    private void RunBotwoonMovingFrame(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) {
        RunBotwoonMovement(head, state);
        RecordBotwoonHeadPosition(head, state);
        PositionBotwoonBody(state);
        RunBotwoonHeadAction(occupant, head, state, samus);
        OrientBotwoonBody(head, state);
        state.RingIndex = BotwoonTrailRing.PlaceAt(state.RingIndex + 1);
    }

    /// <summary>
    /// Only AlongPath and the MoveTowardHole instance are valid movements here; calling this with
    /// Finished throws, because the selector must choose a new movement first.
    /// </summary>
    internal static void RunBotwoonMovement(RoomEnemyPlace head, BotwoonEnemyState state) {
        switch (state.Movement) {
            case BotwoonMovement.AlongPath walking: FollowBotwoonPath(head, state, walking);
                break;
            case BotwoonMovement moveTowardHole when ReferenceEquals(moveTowardHole, BotwoonMovement.MoveTowardHole): MoveBotwoonTowardHole(head, state);
                break;
            default: throw new InvalidOperationException("Botwoon moves after finishing his movement, before choosing what follows.");
        }
    }

    /// <summary>
    /// Steers straight at the target hole's point at the speed stage's MovementSpeed. It keeps
    /// moving until DetectBotwoonHole flips InsideHole away from PreviousInsideHole; the update
    /// that sees the flip does not move, resyncs PreviousInsideHole and marks the movement
    /// Finished.
    /// </summary>
    private static void MoveBotwoonTowardHole(RoomEnemyPlace head, BotwoonEnemyState state) {
        BotwoonHoleDefinition hole = BotwoonNavigation.Hole(state.TargetHole);
        Offset16<RoomPixels> targetDelta =
            hole.Target - head.Position.Whole;
        // Each axis is limited before the angle is computed; for example, a delta of (300, -40)
        // becomes (255, -40).
        Offset16<RoomPixels> clampedTarget = new(ClampBotwoonTargetDelta(targetDelta.X),
            ClampBotwoonTargetDelta(targetDelta.Y));
        state.MovementAngle =
            EnemyMath.CalculateAimAngle(clampedTarget)
            .ToAngle();
        if (state.InsideHole == state.PreviousInsideHole) {
            head.Position =
                head.Position.Advance(
                    EnemyMath.VelocityAlong(state.MovementAngle.
                        ToTrigonometryAngle(),
                    state.SpeedStage.MovementSpeed));
            return;
        }
        state.PreviousInsideHole = state.InsideHole;
        state.Movement = BotwoonMovement.Finished;
    }

    /// <summary>
    /// Values above 255 become 255 and values below -256 become -255; everything else passes
    /// unchanged.
    /// </summary>
    private static int ClampBotwoonTargetDelta(int value) =>
        value < -256
            ? -255
            : value > 255
                ? 255
                : value;

    /// <summary>
    /// The speed stage is updated before a walk is picked, so the path that starts now moves at the
    /// new stage's speed and segment spacing.
    /// </summary>
    private void ChooseBotwoonPath(RoomEnemyPlace head, BotwoonEnemyState state) {
        UpdateBotwoonSpeedStage(head, state);
        StartBotwoonWalk(state, BotwoonNavigation.WalkFrom(
            state.TargetHole, state.InsideHole, _room.Random.Generate()));
    }

    /// <summary>
    /// Leaves the stage unchanged while hidden in a hole. Outside, health at or above HalfHealth,
    /// or exactly 0, gives Full; at or above QuarterHealth gives BelowHalf; below that gives
    /// BelowQuarter. For example, with HalfHealth 1500 and QuarterHealth 750, health 1000 gives
    /// BelowHalf.
    /// </summary>
    internal static void UpdateBotwoonSpeedStage(RoomEnemyPlace head, BotwoonEnemyState state) {
        if (state.InsideHole) {
            return;
        }
        state.SpeedStage = head.Health is 0 || head.Health >= state.HalfHealth ? BotwoonSpeedStageDefinitions.Full :
            head.Health >= state.QuarterHealth
                ? BotwoonSpeedStageDefinitions.BelowHalf
                : BotwoonSpeedStageDefinitions.BelowQuarter;
    }

    internal static void StartBotwoonWalk(BotwoonEnemyState state,
        BotwoonPathWalk walk) {
        // The walk's destination becomes TargetHole, which MoveBotwoonTowardHole homes onto after
        // the path ends.
        state.TargetHole = walk.Destination;
        state.Movement = new BotwoonMovement.AlongPath(walk);
    }

    /// <summary>
    /// Takes MovementSpeed path steps per update, summing their offsets and moving the head once by
    /// the total. For example, at speed 2 going forward from step 5, steps 5 and 6 are added and
    /// Step ends at 7. If the path runs out partway, the movement becomes Finished and the offsets
    /// summed in that update are not applied.
    /// </summary>
    private static void FollowBotwoonPath(RoomEnemyPlace head, BotwoonEnemyState state, BotwoonMovement.AlongPath walking) {
        BotwoonPathDefinition selected = walking.Path;
        Offset16<RoomPixels> delta = Offset16<RoomPixels>.Zero;
        for (int step = 0; step < state.SpeedStage.MovementSpeed; step++) {
            if (!BotwoonNavigation.HasStep(selected, walking.Step)) {
                state.Movement = BotwoonMovement.Finished;
                return;
            }
            delta += BotwoonNavigation.Step(selected, walking.Step);
            walking.Step += AlongTraversal(walking.Traversal, 1);
        }
        head.Position += AlongTraversal(walking.Traversal, delta);
    }

    /// <summary>A forward walk takes steps as they stand; a backward walk takes them the other way.</summary>
    private static int AlongTraversal(BotwoonPathTraversal traversal, int steps) =>
        traversal == BotwoonPathTraversal.Backward ? -steps : steps;

    /// <summary>
    /// Flips a summed offset for backward walks, so the same step table is walked in reverse.
    /// </summary>
    private static Offset16<RoomPixels> AlongTraversal(BotwoonPathTraversal traversal, Offset16<RoomPixels> delta) =>
        traversal == BotwoonPathTraversal.Backward ? -delta : delta;

    /// <summary>
    /// Writes the head's whole-pixel position at the current ring slot; PositionBotwoonBody reads
    /// slots behind it.
    /// </summary>
    private static void RecordBotwoonHeadPosition(RoomEnemyPlace head, BotwoonEnemyState state) =>
        state.History[state.RingIndex] =
            head.Position.Whole;

    /// <summary>
    /// Places segments from the last list entry, nearest the head, back to the first, each
    /// SegmentSpacingEntries further back in History. For example, with spacing 4 and RingIndex 10,
    /// the last segment takes entry 6 and the next takes entry 2. A faster stage with wider spacing
    /// therefore keeps the chain stretched over the same trail.
    /// </summary>
    private static void PositionBotwoonBody(BotwoonEnemyState state) {
        int historySpacing = state.SpeedStage.SegmentSpacingEntries;
        int nextHistory = BotwoonTrailRing.PlaceAt(state.RingIndex - historySpacing);
        for (int index = state.Body.Count - 1; index >= 0; index--) {
            BotwoonSegmentState segment = state.Body[index];
            // The toggle check runs before the move, against the entry this segment is about to
            // take.
            ToggleBotwoonSegmentAtHole(state, segment, nextHistory);
            segment.Projectile.Position =
                segment.Projectile.Position.WithWhole(
                    state.History[nextHistory]);
            nextHistory = BotwoonTrailRing.PlaceAt(nextHistory - historySpacing);
        }
    }

    /// <summary>
    /// Acts only when this segment reaches the history entry where the head last crossed a hole
    /// edge. The segment then flips hidden state, loses or regains damage and collision, and takes
    /// the bubble pose through OrientBotwoonBody. When the tail passes, the crossing is done: the
    /// latch is freed for the next crossing and the saved entry is cleared.
    /// </summary>
    private static void ToggleBotwoonSegmentAtHole(BotwoonEnemyState state, BotwoonSegmentState segment, int historyIndex) {
        if (state.SavedHoleRingIndex is not { } holeIndex || holeIndex != historyIndex) {
            return;
        }
        bool nowInsideHole = !segment.InsideHole;
        segment.InsideHole = nowInsideHole;
        segment.Projectile.CanDamageSamus = !nowInsideHole;
        segment.Projectile.CollisionOption =
            nowInsideHole
            ? EnemyProjectileCollisionOption.NoCollision
            : EnemyProjectileCollisionOption.CleanLabOnlyDerelictCrash;
        if (!segment.IsTail) {
            return;
        }
        state.HoleLatch = false;
        // True only if the head is outside when the tail crosses, meaning the whole chain has left
        // the hole; RunBotwoonMain waits for this before dying.
        state.ExitTransitionComplete = !state.InsideHole;
        state.SavedHoleRingIndex = null;
    }

    /// <summary>
    /// Each segment faces the next one toward the head; the last list entry faces the head itself.
    /// The pose kind is the bubble inside a hole, the pointed tail for the tail, and the ordinary
    /// kind otherwise.
    /// </summary>
    private static void OrientBotwoonBody(RoomEnemyPlace head, BotwoonEnemyState state) {
        int lastIndex = state.Body.Count - 1;
        for (int index = lastIndex; index >= 0; index--) {
            BotwoonSegmentState segment = state.Body[index];
            Offset16<RoomPixels> toward =
                (index == lastIndex ? head.Position.Whole : state.Body[index + 1].Projectile.Position.Whole) - segment.Projectile.Position.Whole;
            BotwoonBodyAnimationSegmentKind kind = segment.InsideHole ?
                BotwoonBodyAnimationSegmentKind.BubbleInsideHole :
                segment.IsTail
                    ? BotwoonBodyAnimationSegmentKind.TailPointed
                    : BotwoonBodyAnimationSegmentKind.Ordinary;
            segment.Pose =
                BotwoonBodyAnimationSegment.Toward(kind,
                    EnemyMath.CalculateAimAngle(toward));
        }
    }

    /// <summary>
    /// Toggles InsideHole when the head lies in a hole's rectangle, with TopLeft inclusive and
    /// BottomRight exclusive on both axes. The latch blocks further toggles until it is released,
    /// and the RingIndex of the crossing is saved for the body segments. If no hole contains the
    /// head, the latch is released here.
    /// </summary>
    internal static void DetectBotwoonHole(RoomEnemyPlace head, BotwoonEnemyState state) {
        if (state.HoleLatch) {
            return;
        }
        foreach (BotwoonHoleDefinition hole in
            Enumerable.Reverse(BotwoonNavigationDefinitions.Holes)) {
            Offset16<RoomPixels> enteringFirstBoundary =
                head.Position.Whole - hole.TopLeft;
            Offset16<RoomPixels> enteringSecondBoundary =
                head.Position.Whole - hole.BottomRight;
            if (enteringFirstBoundary.X >= 0 && enteringSecondBoundary.X < 0
                                             && enteringFirstBoundary.Y >= 0 &&
                                             enteringSecondBoundary.Y < 0) {
                state.HoleLatch = true;
                state.InsideHole = !state.InsideHole;
                state.SavedHoleRingIndex = state.RingIndex;
                return;
            }
        }
        state.HoleLatch = false;
    }

    /// <summary>
    /// Head action dispatch table, cached on first use like the phase table. WaitForSpitFrame does
    /// nothing, because the change out of it comes from the ReachSpitFrame animation cue.
    /// </summary>
    private IdentityTable<BotwoonHeadAction, Action<RoomEnemyOccupant, RoomEnemyPlace, BotwoonEnemyState, SamusState>>
        RunBotwoonHeadActionForBotwoonHeadAction => field ??= new(
        new Dictionary<BotwoonHeadAction, Action<RoomEnemyOccupant, RoomEnemyPlace, BotwoonEnemyState, SamusState>>
        {
            [BotwoonHeadAction.AnimateFromMovement] = (_, head, state, samus) => AnimateBotwoonHeadFromMovement(head, state),
            [BotwoonHeadAction.AimAtSamus] = (occupant, head, state, samus) => AimBotwoonAtSamus(occupant, head, state, samus),
            [BotwoonHeadAction.WaitForSpitFrame] = (_, head, state, samus) => { },
            [BotwoonHeadAction.SpitAimedVolley] = (occupant, head, state, samus) => SpawnBotwoonSpitVolley(occupant, head,
                state, BotwoonFightDefinitions.AimedVolley),
            [BotwoonHeadAction.SpawnImmediateVolley] = (occupant, head, state, samus) => SpawnBotwoonSpitVolley(
                occupant, head, state, BotwoonFightDefinitions.ImmediateVolley),
            [BotwoonHeadAction.AttackCooldown] = (_, head, state, samus) => {
                // The cooldown set by SpawnBotwoonSpitVolley has to run out before the head goes
                // back to following its movement.
                if (state.SpitCooldown.StepRunsOut()) {
                    state.HeadAction = BotwoonHeadAction.AnimateFromMovement;
                }
            }
        });

    private void RunBotwoonHeadAction(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) =>
        RunBotwoonHeadActionForBotwoonHeadAction[state.HeadAction].Invoke(occupant, head, state, samus);

    /// <summary>
    /// Compares the head with its oldest HeadHistory entry, not the previous update, so the facing
    /// reflects movement over several updates. Only a nonzero step changes the animation, stacking
    /// and contact. The history then shifts by one with the newest position at index 0.
    /// </summary>
    internal static void AnimateBotwoonHeadFromMovement(RoomEnemyPlace head, BotwoonEnemyState state) {
        Offset16<RoomPixels> headStep =
            head.Position.Whole - state.HeadHistory[^1];
        if (headStep.X != 0 || headStep.Y != 0) {
            BotwoonHeadAnimationSegment segment;
            // Hidden heads draw rearmost and ignore Samus; visible heads draw in front of Samus
            // and can be touched.
            if (state.InsideHole) {
                head.Stacking = EnemyStacking.Rearmost;
                head.Contact = head.Contact.With(EnemyContact.IgnoresSamus);
                segment =
                    BotwoonHeadAnimationSegment.Hidden;
            } else {
                head.Stacking = EnemyStacking.InFrontOfSamus;
                head.Contact = head.Contact.Without(EnemyContact.IgnoresSamus);
                segment =
                    BotwoonHeadAnimationSegment.MovingToward(EnemyMath.CalculateAimAngle(headStep));
            }
            StartBotwoonHeadAnimation(head, state, segment);
        }
        for (int index = state.HeadHistory.Length - 1; index > 0; index--) {
            state.HeadHistory[index] = state.HeadHistory[index - 1];
        }
        state.HeadHistory[0] = head.Position.Whole;
    }

    /// <summary>
    /// Aims from the head's whole position toward Samus and stores the angle for the volley. In
    /// SpitWhileHidden, the volley waits for the ReachSpitFrame cue. In other phases the immediate
    /// volley action is set and run in the same call, so spits spawn this update.
    /// </summary>
    internal void AimBotwoonAtSamus(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, SamusState samus) {
        head.Stacking =
            EnemyStacking.InFrontOfSamus;
        TrigonometryAngle angle =
        EnemyMath.CalculateAimAngle(
            new Offset16<RoomPixels>(samus.Position.X.Whole - head.Position.X.Whole,
                samus.Position.Y.Whole - head.Position.Y.Whole));
        StartBotwoonHeadAnimation(head, state, BotwoonHeadAnimationSegment.SpittingToward(angle));
        state.SpitAngle = angle.ToAngle();
        state.HeadAction =
            state.Phase is BotwoonPhase.SpitWhileHidden
                ? BotwoonHeadAction.WaitForSpitFrame
                : BotwoonHeadAction.SpawnImmediateVolley;
        RunBotwoonHeadAction(occupant, head, state, samus);
    }

    private static void StartBotwoonHeadAnimation(RoomEnemyPlace head, BotwoonEnemyState state,
        BotwoonHeadAnimationSegment segment) => state.HeadPlayback = EnemyAnimationPlayback.StartUnlessPlaying(head, state.HeadPlayback, BotwoonAnimations.HeadStartingWith(segment));

    /// <summary>
    /// Entry point for the head's typed animation step; it forwards to AdvanceBotwoonHeadAnimation.
    /// </summary>
    internal
        void AdvanceBotwoonTypedAnimation(RoomEnemyPlace place,
            BotwoonEnemyState botwoonEnemyState) =>
        AdvanceBotwoonHeadAnimation(place, botwoonEnemyState);

    /// <summary>
    /// Advances the head animation only when the animation clock expires. Cues met while playing to
    /// the next frame are applied at once, through ApplyBotwoonHeadCue, before the new place is
    /// stored and the frame is shown.
    /// </summary>
    internal void AdvanceBotwoonHeadAnimation(RoomEnemyPlace head, BotwoonEnemyState state) {
        if (!head.AnimationClock.Expire()) {
            return;
        }
        AnimationPlace place = state.HeadPlayback.Place;
        AnimationShown<BotwoonHeadAnimationSegment, BotwoonHeadFrame> shown =
            BotwoonAnimations.HeadSegments.PlayToNextFrame(state.HeadPlayback.Animation, ref place,
                cue => ApplyBotwoonHeadCue(head, state, cue));
        state.HeadPlayback = state.HeadPlayback with { Place = place };
        EnemyAnimationPlayback.Show(head, shown, frame => BotwoonVisualDefinitions.HeadFrames.Of(frame));
    }

    /// <summary>
    /// Shared reaction set for head cues. Radius cues set the head's radius from the facing, and
    /// signal cues go through the owning behavior's kind table, reached via the context because
    /// this property is static.
    /// </summary>
    private static BotwoonHeadCueReactions<ApplyBotwoonHeadCueContext> ApplyBotwoonHeadCueReactions { get; } =
        new((radius, context) => {
                context.Head.Radius = BotwoonAnimations.HeadRadius(radius.Facing);
            },
            (signal, context) => context.Owner.
                ApplyBotwoonHeadCueForBotwoonHeadCueKind[signal.Kind].
                Invoke(context.State));

    /// <summary>
    /// QueueSpitSound queues the spit sound; ReachSpitFrame switches the head action so the aimed
    /// volley spawns on the next head action run.
    /// </summary>
    private IdentityTable<BotwoonHeadCueKind, Action<BotwoonEnemyState>>
        ApplyBotwoonHeadCueForBotwoonHeadCueKind => field ??= new(
        new Dictionary<BotwoonHeadCueKind, System.Action<BotwoonEnemyState>>
        {
            [BotwoonHeadCueKind.QueueSpitSound] = state => RequestBotwoonSound(BotwoonSoundDefinitions.Spit),
            [BotwoonHeadCueKind.ReachSpitFrame] = state => state.HeadAction = BotwoonHeadAction.SpitAimedVolley
        });

    private void ApplyBotwoonHeadCue(RoomEnemyPlace head, BotwoonEnemyState state, BotwoonHeadCue cue) => cue.React(ApplyBotwoonHeadCueReactions,
        new ApplyBotwoonHeadCueContext(head, state, this));

    private  readonly record struct ApplyBotwoonHeadCueContext(RoomEnemyPlace Head, BotwoonEnemyState State, BotwoonBehavior Owner);

    /// <summary>
    /// Spawns volley.Count spits at the stage's spit speed, starting FirstOffsetSteps from the
    /// stored aim angle and turning 16 steps between shots. For example, with a count of 3 and an
    /// offset of -16, the shots go at -16, 0 and +16 steps around the aim. The cooldown then
    /// starts.
    /// </summary>
    private void SpawnBotwoonSpitVolley(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState state, BotwoonSpitVolley volley) {
        int speed = state.SpeedStage.SpitSpeed;
        TrigonometryAngle angle =
            state.SpitAngle.TurnedBySteps(volley.FirstOffsetSteps).
                ToTrigonometryAngle();
        for (int spitIndex = 0; spitIndex < volley.Count; spitIndex++) {
            SpawnBotwoonSpit(occupant, head, angle, speed);
            angle = angle.TurnedBySteps(16);
        }
        state.SpitCooldown.LastFor(volley.CooldownUpdates);
        state.HeadAction = BotwoonHeadAction.AttackCooldown;
    }

    /// <summary>
    /// Moves at most one band per update: if a next band exists and health has dropped below its
    /// threshold, the band advances and the head takes the encounter's BodyShading. A null next
    /// band means the last band is reached.
    /// </summary>
    internal static void UpdateBotwoonHealthBand(RoomEnemyPlace head, BotwoonEnemyState state) {
        BotwoonHealthBand next = BotwoonHealthBand.After(state.HealthBand);
        if (next is null || head.Health >= next.HealthBelow) {
            return;
        }
        state.HealthBand = next;
        head.Shading = state.BodyShading;
    }

    /// <summary>
    /// Drops the head at a speed that grows by FallAcceleration each update while above Y 200. On
    /// reaching 200 it snaps to 200, explodes with sound, and becomes hidden and untouchable while
    /// the body finishes falling.
    /// </summary>
    private void RunBotwoonHeadFall(RoomEnemyPlace head, BotwoonEnemyState state) {
        SignedSixteenSixteen fall = state.FallPlace.Speed.Positive;
        head.Position = head.Position.AdvanceY(fall);
        if (head.Position.Y.Whole < 200) {
            state.FallPlace += BotwoonDeathDefinitions.FallAcceleration;
            return;
        }
        head.Position = head.Position.WithWholeY(200);
        state.Phase = BotwoonPhase.WaitForBody;
        _projectiles.SpawnDustOrExplosion(head.Position.Whole, DustExplosionAnimation.BigExplosion);
        RequestBotwoonSound(BotwoonSoundDefinitions.Explosion);
        head.Contact = head.Contact.With(EnemyContact.IgnoresSamus);
        head.Presence = head.Presence.With(EnemyPresence.Hidden);
    }

    /// <summary>
    /// Publishes the wall crumble and spawns WallDropCount drops. Each drop's X and Y come from one
    /// random sample, offset by 64 and 128. The wall sequence lasts 192 updates, and both explosion
    /// waits get a short first wait.
    /// </summary>
    private void BeginBotwoonWallExplosions(BotwoonEnemyState state, SamusState samus) {
        state.Phase = BotwoonPhase.WallExplosions;
        _passEvents.Publish(new BotwoonWallChange(BotwoonWallMutation.Crumble));
        for (int drop = 0; drop < BotwoonDeathDefinitions.WallDropCount; drop++) {
            int sample = _room.Random.Generate();
            Position16<RoomPixels> dropPosition =
                new(BotwoonDeathDefinitions.DropX.Of(sample) + 64,
                    BotwoonDeathDefinitions.DropY.Of(sample) + 128);
            _deathsAndDrops.SpawnEnemyDropFromDefinition(dropPosition, EnemyDefinitionId.Botwoon, samus);
        }
        state.WallSequence = UpdateCountdown.Lasting(192);
        state.LargeExplosionWait.LastFor(1);
        state.SmallExplosionWait.LastFor(1);
    }

    /// <summary>
    /// Once the sequence is over the head is deleted, the defeat is recorded and elevator music is
    /// queued. Before that, explosions start at age 64: large ones one at a time and small ones in
    /// pairs, each on its own interval, at random X within their bands. The sequence ages every
    /// update.
    /// </summary>
    private void RunBotwoonWallExplosions(RoomEnemyPlace head, BotwoonEnemyState state) {
        if (state.WallSequence.IsOver) {
            head.Presence = head.Presence.With(EnemyPresence.Deleted);
            _room.Services.Bosses.SetDefeated(DefeatedBosses.AreaMiniBoss);
            _audio.QueueEnemyMusic(new DelayedMusicRequest(MusicRequest.SelectTrack(MusicTrack.Elevator),
                MusicQueueDelay.Shortest));
            return;
        }
        if (state.WallSequence.Age >= 64) {
            if (state.LargeExplosionWait.StepRunsOut()) {
                state.LargeExplosionWait.LastFor(BotwoonDeathDefinitions.LargeExplosionInterval);
                _effectActors.SpawnRoomEffectActor(
                    new Position16<RoomPixels>(
                        RandomSampleFieldSelections.Next(_room.Random,
                                    BotwoonDeathDefinitions.LargeExplosionX) +
                                BotwoonDeathDefinitions.LargeExplosionLeft,
                        WallExplosionBandTop(state) +
                        RandomSampleFieldSelections.Next(_room.Random, BotwoonDeathDefinitions.ExplosionYJitter)),
                    RoomEffectActorKind.BigExplosion,
                    SpriteGraphics
                        .SharedIn(
                            EnemyShades.InProjectileLook));
                RequestBotwoonSound(BotwoonSoundDefinitions.Explosion);
            }
            if (state.SmallExplosionWait.StepRunsOut()) {
                state.SmallExplosionWait.LastFor(BotwoonDeathDefinitions.SmallExplosionInterval);
                for (int burst = 0; burst < 2; burst++) {
                    _effectActors.SpawnRoomEffectActor(
                        new Position16<RoomPixels>(
                            RandomSampleFieldSelections.Next(_room.Random,
                                        BotwoonDeathDefinitions.SmallExplosionX) +
                                    BotwoonDeathDefinitions.SmallExplosionLeft,
                            WallExplosionBandTop(state) +
                            RandomSampleFieldSelections.Next(_room.Random, BotwoonDeathDefinitions.ExplosionYJitter)),
                        RoomEffectActorKind.SmokePuff,
                        SpriteGraphics
                            .SharedIn(
                                EnemyShades.InProjectileLook));
                }
            }
        }
        // Ages the sequence on every update that does not end it, including the first 64 with no
        // explosions.
        state.WallSequence.Count();
    }

    /// <summary>
    /// Explosions are placed relative to the sequence age, so they move down as it grows; for
    /// example, at age 100 the band top is 92 before the Y jitter is added.
    /// </summary>
    private static int WallExplosionBandTop(BotwoonEnemyState state) =>
        state.WallSequence.Age - 8;

    /// <summary>
    /// Runs after the shared hit handling. At zero health it marks the death as waiting for the
    /// tail to leave (only once, from NotDying) and makes the head untouchable. Nonzero health
    /// changes nothing.
    /// </summary>
    internal static void ResolveBotwoonCombatAfterCommon(RoomEnemyPlace head, BotwoonEnemyState state) {
        if (head.Health != 0) {
            return;
        }
        if (state.Death is BotwoonDeathProgress.NotDying) {
            state.Death = BotwoonDeathProgress.AwaitingTailExit;
        }
        head.Contact = head.Contact.With(EnemyContact.IgnoresSamus);
    }

    /// <summary>
    /// Bomb hits skip the generic death and never show a hit burst; the entity's FinishHit runs
    /// after the shared handling.
    /// </summary>
    internal static EnemyBombReaction BotwoonBombReaction(BotwoonEntity botwoon) => new() {
        RunsGenericDeath = false, ShowsHitBurst = EnemyBombReaction.
            NeverShowsHitBurst, AfterCommon = Ensure.NotNull(botwoon, "botwoon").FinishHit
    };

    /// <summary>
    /// The body and spit projectiles are driven by this behavior itself, through the Move override.
    /// </summary>
    internal EnemyProjectileBehavior BodyAndSpit => this;

    /// <summary>
    /// Motion dispatch for this behavior's projectiles: body segments get the short counter as
    /// hurt-flash cadence, and spits get the camera for off-screen deletion.
    /// </summary>
    private IdentityTable<BotwoonProjectileMotion, Action<EnemyProjectileMotionContext>>
        MoveForBotwoonProjectileMotion => field ??= new(
        new Dictionary<BotwoonProjectileMotion, Action<EnemyProjectileMotionContext>>
        {
            [BotwoonProjectileMotion.BodySegment] = context =>
                MoveBotwoonBodySegment(context.Projectile, context.ShortCounter),
            [BotwoonProjectileMotion.SpitFlying] = context =>
                FlyBotwoonSpit(context.Projectile, context.Camera)
        });

    internal override void Move(EnemyProjectileMotionContext context, BotwoonProjectileMotion motion) =>
        MoveForBotwoonProjectileMotion[motion].Invoke(context);

    internal void RunBotwoonMainAi(RoomEnemyOccupant occupant, RoomEnemyPlace place, BotwoonEnemyState botwoonEnemyState, IEnemyAiFrame frame) => RunBotwoonMain(occupant, place, botwoonEnemyState, frame.Samus);

    /// <summary>
    /// Power bomb lethality is left to the species, with FinishHit running after the shared
    /// handling.
    /// </summary>
    internal static EnemyPowerBombReaction BotwoonPowerBombReaction(BotwoonEntity botwoon) =>
        new() { Lethal = EnemyPowerBombLethal.SpeciesOwned, AfterCommon = Ensure.NotNull(botwoon, "botwoon").FinishHit };

    /// <summary>
    /// Shots are handled like power bombs, except that no hit burst is ever shown.
    /// </summary>
    internal static EnemyShotReaction BotwoonShotReaction(BotwoonEntity botwoon) =>
        new() { Lethal = EnemyShotLethal.SpeciesOwned, ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst, AfterCommon = Ensure.NotNull(botwoon, "botwoon").FinishHit };

    /// <summary>
    /// Touch goes through the ordinary collision without a touch death animation, then through the
    /// same zero-health check used after hits.
    /// </summary>
    internal void ReactToBotwoonTouch(EnemyTouchContext context, BotwoonEnemyState botwoonEnemyState) {
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);
        ResolveBotwoonCombatAfterCommon(context.Place, botwoonEnemyState);
    }

    /// <summary>
    /// Spawns segment indices 12 down to 0, inserting each at the front, so the list ends in
    /// ascending index order. A failed allocation is skipped, so the list can hold fewer than 13
    /// entries.
    /// </summary>
    private List<BotwoonSegmentState> SpawnBotwoonBody(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState botwoon) {
        List<BotwoonSegmentState> body = new(13);
        for (int index = 12; index >= 0; index--) {
            BotwoonSegmentState? segment = SpawnBotwoonBodySegment(occupant, head, botwoon, index);
            if (segment is not null) {
                body.Insert(0, segment);
            }
        }
        return body;
    }

    /// <summary>
    /// Allocates one body projectile at the head's position, starting hidden and harmless with no
    /// collision. It is registered in Segments before being returned. Returns null if the
    /// projectile engine has no room.
    /// </summary>
    internal BotwoonSegmentState? SpawnBotwoonBodySegment(RoomEnemyOccupant occupant, RoomEnemyPlace head, BotwoonEnemyState botwoon, int segmentIndex) {
        BotwoonSegmentAnimation animation =
            new(BotwoonBodyAnimationSegment.Hidden);
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.BotwoonBody,
            BodyAndSpit,
            SpriteGraphics.SpawnedBy(occupant, head.Shading), animation);
        if (projectile is null) {
            return null;
        }
        projectile.Position =
            FixedPosition<RoomPixels>.FromWhole(head.Position.Whole);
        BotwoonSegmentState segment = new(head, botwoon, segmentIndex,
        projectile, animation);
        Segments.Start(projectile, segment);
        projectile.CollisionOption = EnemyProjectileCollisionOption.NoCollision;
        projectile.CanDamageSamus = false;
        return segment;
    }

    /// <summary>
    /// Per-update motion of one segment. An Appearing segment moves to BeginDying once the
    /// encounter is Dying. Appearing segments only animate, Falling ones fall, and Landed ones
    /// stop. BeginDying and DyingDelay both count down the fall wait and show the hurt flash,
    /// switching to Falling when the wait ends.
    /// </summary>
    internal void MoveBotwoonBodySegment(EnemyProjectile projectile, int hurtFlashCadence) {
        BotwoonSegmentState segment = Segments.Of(projectile);
        if (segment.Phase is BotwoonBodyPhase.Appearing && Encounter(segment.Botwoon).Death is BotwoonDeathProgress.Dying) {
            segment.Phase = BotwoonBodyPhase.BeginDying;
        }
        switch (segment.Phase) {
            case BotwoonBodyPhase.Appearing: AnimateBotwoonBodySegment(projectile, hurtFlashCadence);
                return;
            case BotwoonBodyPhase.Falling: RunBotwoonBodyFall(segment, segment.Botwoon,
                    hurtFlashCadence);
                return;
            case BotwoonBodyPhase.Landed:
                return;
            // The fall wait depends on the projectile's place, so segments along the chain start
            // falling at different times.
            case BotwoonBodyPhase.BeginDying: segment.FallWait.LastFor(BotwoonSegmentFallDelay.WaitUpdates(
                    projectile.Place));
                segment.Phase = BotwoonBodyPhase.DyingDelay;
                projectile.StopFrameHold();
                break;
        }
        if (!segment.FallWait.StepKeepsRunning()) {
            segment.Phase = BotwoonBodyPhase.Falling;
        }
        ShowBotwoonBodyHurtFlash(projectile, hurtFlashCadence);
    }

    private static BotwoonEnemyState Encounter(BotwoonEnemyState
        botwoonEnemyState) => botwoonEnemyState;

    internal void AnimateBotwoonBodySegment
        (EnemyProjectile segment, int hurtFlashCadence) {
        // Starts the animation only when Install reports the pose as newly installed, so an
        // unchanged pose does not restart it.
        BotwoonSegmentState state = Segments.Of(segment);
        if (state.Animation.Install(state.Pose)) {
            segment.StartAnimation(state.Animation);
        }
        ShowBotwoonBodyHurtFlash(segment, hurtFlashCadence);
    }

    /// <summary>
    /// Uses the hurt-flash look while the head's hurt flash runs and the cadence is in the shown
    /// half; otherwise uses the encounter's body shading, so segments flash and recolor together
    /// with the head.
    /// </summary>
    private void ShowBotwoonBodyHurtFlash
        (EnemyProjectile projectile, int hurtFlashCadence) {
        BotwoonSegmentState segment = Segments.Of(projectile);
        projectile.Graphics =
            projectile.Graphics.In(
                segment.Head.HurtFlash.IsRunning &&
                    EnemyDrawPhaseDefinitions.HurtFlashShown.IsInSecondHalfAt(
                        hurtFlashCadence)
                    ? EnemyShades.HurtFlashLook
                    : Encounter(segment.Botwoon).BodyShading);
    }

    /// <summary>
    /// Falls like the head, accelerating above Y 200. On landing it snaps to 200, turns into a big
    /// explosion with the shared projectile look, stops colliding or harming, and plays the
    /// explosion sound. The tail's landing releases the head's WaitForBody phase.
    /// </summary>
    private void RunBotwoonBodyFall(BotwoonSegmentState segment, BotwoonEnemyState botwoonEnemyState, int hurtFlashCadence) {
        EnemyProjectile projectile = segment.Projectile;
        projectile.Position =
            projectile.Position.AdvanceY(
                segment.FallPlace.Speed.Positive);
        if (projectile.Position.Y.Whole < 200) {
            segment.FallPlace += BotwoonDeathDefinitions.FallAcceleration;
            ShowBotwoonBodyHurtFlash(projectile, hurtFlashCadence);
            return;
        }
        projectile.Position = projectile.Position.WithWholeY(200);
        segment.Phase = BotwoonBodyPhase.Landed;
        projectile.StartAnimation(new
            DustExplosionProjectileAnimation(DustExplosionAnimation.BigExplosion));
        projectile.Graphics =
            SpriteGraphics
                .SharedIn(
                    EnemyShades.InProjectileLook);
        projectile.CanDamageSamus = false;
        projectile.CollisionOption =
            EnemyProjectileCollisionOption.NoCollision;
        RequestBotwoonSound(BotwoonSoundDefinitions.Explosion);
        if (segment.IsTail) {
            Encounter(botwoonEnemyState).LastBodySegmentLanded = true;
        }
    }

    /// <summary>
    /// Launches one spit from the head's whole position along the given angle and speed. If no
    /// projectile slot is free, no spit is spawned and nothing is reported.
    /// </summary>
    internal void SpawnBotwoonSpit(RoomEnemyOccupant occupant, RoomEnemyPlace head, TrigonometryAngle angle, int speed) {
        EnemyProjectile? spit = _projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.BotwoonSpit,
            BodyAndSpit,
            SpriteGraphics.SpawnedBy(occupant, head.Shading), new BotwoonSpitAnimation());
        if (spit is null) {
            return;
        }
        spit.Position =
            FixedPosition<RoomPixels>.FromWhole(head.Position.Whole);
        Spits.Start(spit, AngledFlightState.Launch(angle, speed));
    }

    /// <summary>
    /// Advances the spit along its launch angle, then deletes it once it leaves the camera view.
    /// </summary>
    internal void FlyBotwoonSpit(EnemyProjectile spit, Position16<RoomPixels> camera) {
        Spits.Of(spit).Advance(spit);
        EnemyView.DeleteOutside(spit, camera);
    }

    /// <summary>
    /// Every boss sound is queued at normal priority.
    /// </summary>
    private void RequestBotwoonSound(SoundEffectId sound) =>
        _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);
}
