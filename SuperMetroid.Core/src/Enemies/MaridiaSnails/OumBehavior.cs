/*
 * Runs one enemy species, the Oum, through a shared OumEnemyState. On each AI update it bounces
 * the snail down to the floor, idles until Samus comes close, then rolls back and forth, turning
 * at walls and stopping now and then to attack. It also carries or pushes Samus and freezes when
 * the player pushes against it. Animation playback feeds cues back into the same state: they end
 * attacks, gate when an attack may start and play the splash sound. Shot and touch reactions look
 * up the current frame's hitboxes and reject any reaction they do not recognize. Per-action,
 * per-phase and per-cue handlers sit in dispatch tables that are built on first use and reused
 * afterwards.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace SuperMetroid.Core.Enemies.MaridiaSnails;

internal sealed partial class OumBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>, IEnemyEntityFactory
{
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [ EnemyDefinitionId.Oum ];

    /// <summary>
    /// These services, like the lazily built tables below, belong to the behavior instance rather
    /// than to one enemy, because every entity that Create builds receives this same instance.
    /// </summary>
    private readonly EnemyTerrain _terrain;
    private readonly EnemyCollision _collision;
    private readonly EnemyAudioQueue _audio;

    internal OumBehavior(EnemyTerrain terrain, EnemyCollision collision, EnemyAudioQueue audio)
    {
        _audio = audio;
        _terrain = terrain;
        _collision = collision;
    }

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new OumEntity(this, occupant, place, common));
    }

    /// <summary>
    /// Spawns with three bounces left, falling from the start of the speed curve. Facing and
    /// Heading start Right while playback starts on the left-facing idle. ShowsSpawnIdle keeps that
    /// left-facing idle visible until StartOumAnimation receives a segment other than the
    /// right-facing idle.
    /// </summary>
    internal static OumEnemyState InitializeOum()
    {
        return new OumEnemyState(OumAction.Idle, OumBouncePhase.Falling)
        {
            Facing = HorizontalDirection.Right,
            ShowsSpawnIdle = true,
            AttackCooldown = UpdateCountdown.Lasting(OumMotionDefinitions.InitialAttackCooldown),
            Heading = HorizontalDirection.Right,
            RemainingBounces = 3,
            Playback = new AnimationPlayback<OumSegment>(
                OumAnimations.StartingWith(OumSegment.FacingLeftIdle),
                AnimationPlace.StartOfAnimation)
        };
    }

    /// <summary>
    /// The Attacking handler does nothing on purpose: an attack moves on only when the FinishAttack
    /// animation cue switches the action to AttackFinished.
    /// </summary>
    private IdentityTable<OumAction, System.Action<RoomEnemyPlace, OumEnemyState, SamusState, RoomLevelData, HorizontalDirection?>>? _oumMainForOumAction;
    private IdentityTable<OumAction, System.Action<RoomEnemyPlace, OumEnemyState, SamusState, RoomLevelData, HorizontalDirection?>> RunOumMainForOumAction
        => _oumMainForOumAction ??= new IdentityTable<OumAction, System.Action<RoomEnemyPlace, OumEnemyState, SamusState, RoomLevelData, HorizontalDirection?>>(new Dictionary<OumAction, System.Action<RoomEnemyPlace, OumEnemyState, SamusState, RoomLevelData, HorizontalDirection?>>
    {
        [OumAction.Idle] = (place, state, samus, level, pushSide) =>
        {
            RunOumIdle(place, state, samus, level);
        },
        [OumAction.Rolling] = (place, state, samus, level, pushSide) =>
        {
            RunOumRolling(place, state, samus, level, pushSide);
        },
        [OumAction.Attacking] = (place, state, samus, level, pushSide) =>
        {
        },
        [OumAction.AttackFinished] = (place, state, samus, level, pushSide) =>
        {
            RollOumAfterAttack(place, state);
        }
    });

    private void RunOumMain(
        RoomEnemyPlace place,
        OumEnemyState state,
        SamusState samus,
        RoomLevelData level,
        GameplayAction controllerInput)
    {
        // The push side and previous position are taken before the action runs. Carrying Samus and
        // the input stop can then measure this update's own displacement from the starting spot.
        var pushSide = OumPushSide(place, samus);
        var previousPosition = place.Position.Whole;
        RunOumMainForOumAction[state.Action].Invoke(place, state, samus, level, pushSide);
        // CarrySamusWithOum releases the input stop before UpdateOumInputStop may hold it again. A
        // hold set at the end of one update is therefore seen by RunOumRolling in the next update
        // and released after that.
        CarrySamusWithOum(place, state, samus, previousPosition, pushSide);
        UpdateOumInputStop(place, state, controllerInput, previousPosition, pushSide);
    }

    /// <summary>
    /// While RemainingBounces is above zero, the idle state does nothing but bounce. Heading is
    /// only ever set to Left here, so a right-side Samus leaves whatever heading was already
    /// stored.
    /// </summary>
    private void RunOumIdle(RoomEnemyPlace place, OumEnemyState state, SamusState samus, RoomLevelData level)
    {
        // Oum descends without preferring either side until it reaches the floor.
        if (state.RemainingBounces != 0)
        {
            RunOumBounce(place, state, level);
            return;
        }

        state.Facing = SamusSide(samus, place);
        if (state.Facing == HorizontalDirection.Left)
        {
            state.Heading = HorizontalDirection.Left;
        }

        StartOumAnimation(place, state, OumAnimationChoices.Idle(state.Facing));
        // Rolling starts only when Samus is within 23 pixels horizontally. For example, Oum at
        // X=100 and Samus at X=80 differ by 20, so Oum faces left, heads left and starts a forward
        // roll.
        if (Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= 24)
        {
            return;
        }

        state.RollsBackwards = false;
        StartOumAnimation(place, state, OumRoll(state));
        state.Action = OumAction.Rolling;
    }

    private void RunOumRolling(
        RoomEnemyPlace place,
        OumEnemyState state,
        SamusState samus,
        RoomLevelData level,
        HorizontalDirection? pushSide)
    {
        if (state.RemainingBounces != 0)
        {
            RunOumBounce(place, state, level);
        }
        else if (!_terrain.MoveEnemyVertically(level, place, OumMotionDefinitions.FloorProbe))
        {
            // A ledge resets the hops.
            state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
            state.BouncePhase = OumBouncePhase.Falling;
            state.RemainingBounces = 3;
        }

        // A held input stop skips attacking and rolling for this update, but the bounce or floor
        // check above has already run.
        if (state.InputStop.IsHeld)
        {
            return;
        }

        // Step sits first in the && chain, so the cooldown advances on every rolling update that
        // is not held, even when Samus is far away. An attack also needs Samus within 31 pixels
        // horizontally, the rotation flag set by an animation cue, and Oum resting on the ground.
        if (state.AttackCooldown.Step()
            && Math.Abs(samus.Position.X.Whole - place.Position.X.Whole)
            < 32
            && state.AttackAllowsRotation
            && state.RemainingBounces == 0)
        {
            state.Heading = SamusSide(samus, place);
            state.AttackCooldown = UpdateCountdown.For(129);
            state.Facing = state.Heading;
            StartOumAnimation(place, state, OumAnimationChoices.Attacking(state.Facing));
            state.Action = OumAction.Attacking;
            return;
        }

        MoveOumHorizontally(place, state, level, pushSide);
    }

    /// <summary>
    /// Resumes a forward roll using the facing chosen when the attack began, which is Samus's side
    /// at that moment.
    /// </summary>
    private static void RollOumAfterAttack(RoomEnemyPlace place, OumEnemyState state)
    {
        state.RollsBackwards = false;
        StartOumAnimation(place, state, OumRoll(state));
        state.Action = OumAction.Rolling;
    }

    /// <summary>
    /// Falling speeds up until terrain is hit, then becomes Rising. Rising slows down by the same
    /// step until the curve place goes negative, then falls again from the start.
    /// </summary>
    private IdentityTable<OumBouncePhase, System.Action<RoomEnemyPlace, OumEnemyState, RoomLevelData>>? _oumBounceForOumBouncePhase;
    private IdentityTable<OumBouncePhase, System.Action<RoomEnemyPlace, OumEnemyState, RoomLevelData>> RunOumBounceForOumBouncePhase
        => _oumBounceForOumBouncePhase ??= new IdentityTable<OumBouncePhase, System.Action<RoomEnemyPlace, OumEnemyState, RoomLevelData>>(new Dictionary<OumBouncePhase, System.Action<RoomEnemyPlace, OumEnemyState, RoomLevelData>>
    {
        [OumBouncePhase.Falling] = (place, state, level) =>
        {
            // Downward bumps use steadily climbing quadratic speeds until
            // terrain reverses the fall.
            state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Min(
                state.YSpeedCurvePlace + OumMotionDefinitions.BounceAcceleration,
                OumMotionDefinitions.FastestFallPlace);
            if (!_terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Positive))
            {
                return;
            }

            // Each landing uses up one bounce. If the impact loss is larger than the curve place
            // the fall reached, the bounces end at once.
            state.RemainingBounces--;
            state.YSpeedCurvePlace -= OumMotionDefinitions.ImpactCurveLoss;
            if (state.YSpeedCurvePlace.IsNegative)
            {
                state.RemainingBounces = 0;
            }

            // Rising is entered even when the bounces have just ended. The phase matters again
            // only after RemainingBounces is refilled, and a ledge sets Falling explicitly when it
            // does that.
            state.BouncePhase = OumBouncePhase.Rising;
        },
        [OumBouncePhase.Rising] = (place, state, level) =>
        {
            state.YSpeedCurvePlace -= OumMotionDefinitions.BounceAcceleration;
            if (state.YSpeedCurvePlace.IsNegative)
            {
                state.YSpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
                state.BouncePhase = OumBouncePhase.Falling;
            }
            else
            {
                // The result of the upward move is not checked, so the rise continues until its
                // speed runs out.
                _terrain.MoveEnemyVertically(level, place, state.YSpeedCurvePlace.Speed.Negative);
            }
        }
    });

    private void RunOumBounce(RoomEnemyPlace place, OumEnemyState state, RoomLevelData level)
    {
        RunOumBounceForOumBouncePhase[state.BouncePhase].Invoke(place, state, level);
    }

    private void MoveOumHorizontally(
        RoomEnemyPlace place,
        OumEnemyState state,
        RoomLevelData level,
        HorizontalDirection? pushSide)
    {
        // When Samus stands in the push box on the side Oum is heading, the requested move is
        // stretched by PushReach. Terrain is then tested that much further out. A null push side
        // never equals the heading.
        var movement = TowardDirection.Toward(OumMotionDefinitions.RollSpeed, state.Heading);
        bool pushes = pushSide == state.Heading;
        if (pushes)
        {
            movement += TowardDirection.Toward(OumMotionDefinitions.PushReach, state.Heading);
        }

        bool blocked = _terrain.MoveEnemyHorizontallyTreatingSlopesAsWalls(level, place, movement);
        if (pushes)
        {
            // The push reach is taken back after terrain resolution.
            place.Position = place.Position.AdvanceX(
                TowardDirection.Toward(
                    OumMotionDefinitions.PushReach,
                    state.Heading.Reversed()));
        }

        if (!blocked)
        {
            return;
        }

        // Reversing flips RollsBackwards without changing Facing, so Oum rolls backwards instead
        // of turning around.
        state.Heading = state.Heading.Reversed();
        state.RollsBackwards = !state.RollsBackwards;
        StartOumAnimation(place, state, OumRoll(state));
    }

    /// <summary>
    /// Samus counts as pushing only when she is within 31 pixels vertically and 23 pixels
    /// horizontally. For example, Oum at (100,200) and Samus at (110,190) gives Right. Equal X also
    /// counts as Right.
    /// </summary>
    private static HorizontalDirection? OumPushSide(RoomEnemyPlace place, SamusState samus)
    {
        if (Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole) >= 32
            || Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= 24)
        {
            return null;
        }

        return SamusSide(samus, place);
    }

    private static void CarrySamusWithOum(
        RoomEnemyPlace place,
        OumEnemyState state,
        SamusState samus,
        Position16<RoomPixels> previousPosition,
        HorizontalDirection? pushSide)
    {
        state.InputStop.Release();
        if (EnemyCollision.IsSamusStandingOn(place, samus))
        {
            // Samus standing on Oum follows its vertical movement.
            samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement
                .WithWholeY(place.Position.Y.Whole - previousPosition.Y);
        }

        if (pushSide is not { } side)
        {
            return;
        }

        var deltaX = place.Position.X.Whole - previousPosition.X;
        // Samus moves with Oum only when Oum moved toward her side: a negative delta with Samus on
        // the left, or a zero-or-positive delta with her on the right. For example, Oum moving
        // from X=100 to X=98 with Samus on the left adds -2.
        if ((deltaX < 0) != (side == HorizontalDirection.Left))
        {
            return;
        }

        samus.Kinematics.ExtraDisplacement += new Offset16<RoomPixels>(deltaX, 0);
    }

    private static void UpdateOumInputStop(
        RoomEnemyPlace place,
        OumEnemyState state,
        GameplayAction controllerInput,
        Position16<RoomPixels> previousPosition,
        HorizontalDirection? pushSide)
    {
        if (pushSide is not { } side)
        {
            return;
        }

        var deltaX = place.Position.X.Whole - previousPosition.X;
        // With no horizontal movement, a hold needs Samus on the heading side and the opposite
        // direction pressed. After any movement, a hold needs the direction opposite to that
        // movement to be pressed, whatever side Samus is on.
        bool handlingRelevantSide = deltaX switch
        {
            0 => side == state.Heading && GameplayActions.HasAny(
                controllerInput,
                state.Heading == HorizontalDirection.Right
                    ? GameplayAction.Left
                    : GameplayAction.Right),
            < 0 => GameplayActions.HasAny(controllerInput, GameplayAction.Right),
            _ => GameplayActions.HasAny(controllerInput, GameplayAction.Left)
        };
        if (!handlingRelevantSide)
        {
            return;
        }

        state.InputStop.HoldNextUpdate();
        // Snapping back to the previous X undoes this update's roll. For example, Oum moved from
        // X=100 to X=98 with Right pressed, so it returns to X=100 and skips rolling in the next
        // update.
        place.Position = place.Position.WithWholeX(previousPosition.X);
    }

    /// <summary>
    /// These cues come from animation playback through ApplyOumCue. The two rotation cues open and
    /// close the window in which RunOumRolling may start an attack.
    /// </summary>
    private IdentityTable<OumCueKind, System.Action<OumEnemyState>>? _oumCueForOumCueKind;
    private IdentityTable<OumCueKind, System.Action<OumEnemyState>> ApplyOumCueForOumCueKind
        => _oumCueForOumCueKind ??= new IdentityTable<OumCueKind, System.Action<OumEnemyState>>(new Dictionary<OumCueKind, System.Action<OumEnemyState>>
    {
        [OumCueKind.PlaySplash] = state =>
        {
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.OumSplashSound);
        },
        [OumCueKind.FinishAttack] = state =>
        {
            if (state.Action != OumAction.Attacking)
            {
                // FinishAttack outside the Attacking action breaks the state machine, so it fails
                // loudly instead of being ignored.
                throw new InvalidOperationException($"Oum's attack finished while it was {state.Action}.");
            }

            state.Action = OumAction.AttackFinished;
        },
        [OumCueKind.AllowAttackRotation]
            = state => state.AttackAllowsRotation = true,
        [OumCueKind.DisallowAttackRotation]
            = state => state.AttackAllowsRotation = false
    });
    private void ApplyOumCue(OumEnemyState state, OumCue cue)
    {
        ApplyOumCueForOumCueKind[cue.Kind].Invoke(state);
    }

    private static OumSegment OumRoll(OumEnemyState state)
    {
        return state.RollsBackwards
            ? OumAnimationChoices.RollingBackwards(state.Facing)
            : OumAnimationChoices.RollingForwards(state.Facing);
    }

    /// <summary>
    /// A tie at equal X resolves to Right.
    /// </summary>
    private static HorizontalDirection SamusSide(SamusState samus, RoomEnemyPlace place)
        => samus.Position.X.Whole < place.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;

    internal static void StartOumAnimation(
        RoomEnemyPlace place,
        OumEnemyState state,
        OumSegment segment)
    {
        var animation = OumAnimations.StartingWith(segment);
        if (!state.ShowsSpawnIdle)
        {
            // RunOumIdle asks for the idle segment on every grounded idle update, so this path
            // uses StartUnlessPlaying rather than Start.
            state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, animation);
            return;
        }

        // While the spawn idle shows, a right-facing idle request leaves it in
        // place. Facing state still records Samus's side.
        if (segment == OumSegment.FacingRightIdle)
        {
            return;
        }

        // Any segment other than the right-facing idle ends the spawn idle for good, and that
        // first animation starts unconditionally.
        state.ShowsSpawnIdle = false;
        state.Playback = EnemyAnimationPlayback.Start(place, animation);
    }

    private static void ResolveOumTouchAfterCommon(RoomEnemyPlace place, SamusState samus)
    {
        if (EnemyCollision.IsSamusStandingOn(place, samus))
        {
            return;
        }

        // Unless Samus is standing on top, she is shoved 4 pixels away from Oum's X. At equal X
        // the shove goes right.
        int push = TowardDirection.Toward(
            4,
            samus.Position.X.Whole < place.Position.X.Whole
                ? HorizontalDirection.Left
                : HorizontalDirection.Right);
        samus.Kinematics.ExtraDisplacement += new Offset16<RoomPixels>(push, 0);
    }

    /// <summary>
    /// The bomb overload serves OumBombReaction, and it queues the same sound as the shot overload.
    /// </summary>
    private void ResolveOumShotAfterCommon(EnemyBombHitContext context)
    {
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.OumShotSound);
    }

    private void ResolveOumShotAfterCommon(EnemyShotHitContext context)
    {
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.OumShotSound);
    }

    private EnemyBombReaction? _oumBombReaction;
    internal EnemyBombReaction OumBombReaction => _oumBombReaction ??= new EnemyBombReaction
    {
        AfterCommon = ResolveOumShotAfterCommon
    };

    internal void RunOumMainAi(
        RoomEnemyPlace place,
        OumEnemyState oumEnemyState,
        IEnemyAiFrame frame)
    {
        RunOumMain(
            place,
            oumEnemyState,
            frame.Samus,
            frame.Level,
            frame.ControllerInput);
    }

    internal void AdvanceOumTypedAnimation(RoomEnemyPlace place, OumEnemyState oumEnemyState)
    {
        // The playback is read from and written back to the state, and each cue reaches
        // ApplyOumCue during the advance.
        EnemyAnimationPlayback.Advance(
            place,
            oumEnemyState,
            OumAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                ApplyOumCue(state, cue);
                return null;
            });
    }

    /// <summary>
    /// Returns true only when a shot touches the ignored shell and is marked as contact without
    /// impact. It returns false for the ordinary shot reaction and throws on any other reaction or
    /// when frame hitboxes are not in use.
    /// </summary>
    private static bool ReactToShellShot(in EnemyShotContext c)
    {
        if (!c.UsesFrameHitboxes)
        {
            throw new InvalidDataException("Maridia Large Snail's shots no longer meet its frames' hitboxes.");
        }

        // A shot meeting only the ignored shell touches Oum without impact.
        if (c.HitboxShot == EnemyReaction.Ignore)
        {
            c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
            return true;
        }

        if (c.HitboxShot != OumReactions.Shot)
        {
            throw new InvalidDataException(
                $"Maridia Large Snail has no response to shot reaction {c.HitboxShot}.");
        }

        return false;
    }

    private EnemyShotReaction? _oumShotReaction;
    internal EnemyShotReaction OumShotReaction => _oumShotReaction ??= new EnemyShotReaction
    {
        AfterSuperMissileQuake = ReactToShellShot,
        AfterCommon = ResolveOumShotAfterCommon
    };

    internal void ReactToOumTouch(EnemyTouchContext context)
    {
        if (!context.UsesFrameHitboxes)
        {
            throw new InvalidDataException("Maridia Large Snail's contact no longer meets its frames' hitboxes.");
        }

        if (context.HitboxTouch != OumReactions.DamagingTouch
            && context.HitboxTouch != OumReactions.NonDamagingTouch)
        {
            throw new InvalidDataException(
                $"Maridia Large Snail has no response to touch reaction {context.HitboxTouch}.");
        }

        // Only the damaging reaction goes through ordinary touch resolution. Both reactions then
        // run the sideways shove.
        if (context.HitboxTouch == OumReactions.DamagingTouch)
        {
            _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
        }

        ResolveOumTouchAfterCommon(context.Place, context.Samus);
    }

    /// <summary>
    /// Hitboxes are offsets from the enemy's whole-pixel position. For example, X=100 with Left -8
    /// and Right 8 spans 92 to 108. The first overlapping hitbox in frame order decides the result,
    /// giving its shot or touch reaction according to the probe's contact kind. A frame with no
    /// hitbox overlapping the probe returns Missed.
    /// </summary>
    internal static EnemyHitboxContact FindHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe)
    {
        var frame = OumCollisionDefinitions.Frames.Of(enemy.Frame);
        foreach (var hitbox in frame)
        {
            var left = enemy.Position.X.Whole + hitbox.Left;
            var top = enemy.Position.Y.Whole + hitbox.Top;
            var right = enemy.Position.X.Whole + hitbox.Right;
            var bottom = enemy.Position.Y.Whole + hitbox.Bottom;
            if (!probe.Overlaps(left, top, right, bottom))
            {
                continue;
            }

            return EnemyHitboxContact.Struck(probe.Contact == HitboxContactKind.Shot
                ? hitbox.Shot
                : hitbox.Touch);
        }

        return EnemyHitboxContact.Missed;
    }
}
