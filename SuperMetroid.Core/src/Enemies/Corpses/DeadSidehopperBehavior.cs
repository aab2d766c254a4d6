/*
 * Runs a sidehopper corpse enemy that is either a victim that hops until drained or a body that
 * starts already dead. The layout in the spawn settings picks the starting action. After that, a
 * per-frame state machine keyed by DeadSidehopperAction moves the body, counts down pauses,
 * advances drain stages and rots the corpse row by row. Animation cues, touches, shots, bombs and
 * power bombs reach the same state through static entry points. These entry points rewrite the
 * action, contact and processing flags of the shared RoomEnemyPlace.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Rooms.LevelData;
namespace SuperMetroid.Core.Enemies.Corpses;

internal sealed partial class DeadSidehopperBehavior(DeadSidehopperBehaviorDependencies dependencies)
    : IEnemySpecies, IEnemySpawnFactory<DeadSidehopperSpawnSettings>
{
    /// <summary>
    /// Wraps a new entity in a running occupant and passes this behavior to it, so the entity's AI,
    /// animation and reaction hooks call back into the methods below.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, DeadSidehopperSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new DeadSidehopperEntity(
            this,
            occupant,
            place,
            common,
            settings));
    }

    public System.Collections.Generic.IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.CorpseSidehopper];

    private readonly EnemyRoomBinding _room = dependencies.Room;
    private readonly EnemyTerrain _terrain = dependencies.Terrain;
    private readonly IBabyMetroidFeeding _babyMetroidFeeding = dependencies.BabyMetroidFeeding;
    private readonly EnemyFrameContext _frameContext = dependencies.FrameContext;
    private readonly EnemyProjectileEngine _projectiles = dependencies.Projectiles;
    private readonly EnemyCollision _collision = dependencies.Collision;
    private readonly CorpseRowDust _rowDust = dependencies.RowDust;
    /// <summary>
    /// Only the EndHop cue has an entry, and it hands off to
    /// SelectDeadSidehopperPostAnimationState. The table is static because that handler needs no
    /// injected dependency.
    /// </summary>
    private static IdentityTable<DeadTourianCueKind, Action<DeadSidehopperEnemyState>>
        ApplyDeadSidehopperCueForDeadTourianCueKind => field ??= new IdentityTable<DeadTourianCueKind, Action<DeadSidehopperEnemyState>>(
            new Dictionary<DeadTourianCueKind, Action<DeadSidehopperEnemyState>>
    {
        [DeadTourianCueKind.EndHop] = state => SelectDeadSidehopperPostAnimationState(state),
    });

private static void ApplyDeadSidehopperCue(
    DeadSidehopperEnemyState deadSidehopperEnemyState,
    DeadTourianCue cue)
{
    // Runs from inside AdvanceDeadSidehopperTypedAnimation while playback is applying cues, so the
    // action it sets is in place before the next AI step.
    ApplyDeadSidehopperCueForDeadTourianCueKind[cue.Kind].Invoke(deadSidehopperEnemyState);
}
    /// <summary>
    /// Built per instance and lazily through field ??= because the victim initializer reads the
    /// injected baby Metroid feeding service.
    /// </summary>
    private IdentityTable<DeadSidehopperLayout, Func<RoomEnemyPlace, DeadSidehopperEnemyState>>
        InitializeDeadSidehopperForDeadSidehopperLayout => field ??= new IdentityTable<DeadSidehopperLayout, Func<RoomEnemyPlace, DeadSidehopperEnemyState>>(
            new Dictionary<DeadSidehopperLayout, Func<RoomEnemyPlace, DeadSidehopperEnemyState>>
    {
        [DeadSidehopperLayout.BabyMetroidVictim] = (place) => this.InitializeBabyMetroidVictimSidehopper(place),
        [DeadSidehopperLayout.AlreadyDead] = (place) => InitializeAlreadyDeadSidehopper(place),
    });

internal DeadSidehopperEnemyState InitializeDeadSidehopper(
    DeadSidehopperSpawnSettings deadSidehopperSpawnSettings,
    RoomEnemyPlace place)
{
    return InitializeDeadSidehopperForDeadSidehopperLayout[deadSidehopperSpawnSettings.Layout].Invoke(place);
}

    /// <summary>
    /// Victim setup makes the body non-solid and keeps it processing off screen. If it was already
    /// fed on, the place is marked Deleted, but the rest of the setup still runs and a state is
    /// still returned.
    /// </summary>
    private DeadSidehopperEnemyState InitializeBabyMetroidVictimSidehopper(RoomEnemyPlace place)
    {
        place.Contact = place.Contact.Without(EnemyContact.SolidToSamus);
        place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
        if (_babyMetroidFeeding.HasAlreadyFedOn(place))
        {
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
        }
        place.Position = place.Position.WithWhole(DeadSidehopperVictimDefinitions.StartPosition);
        // A vertical radius of 21 for the live hopper, cut to 12 once it is fully drained.
        place.Radius = place.Radius.WithY(21);
        var state = InitializeDeadSidehopperCorpseState(
            DeadSidehopperAction.AliveWaitForCamera,
            new SidehopperVictim(SidehopperDrainStage.Untouched));
        SetDeadSidehopperAnimation(place, state, DeadTourianSegment.SidehopperIdle);
        place.Shading = state.Shading;
        // The first hop velocity is only stored here; nothing moves until the camera check in
        // AliveWaitForCamera lets HopDeadSidehopper run.
        state.Velocity = DeadSidehopperLaunchDefinitions.FirstHop;
        return state;
    }

    /// <summary>
    /// A pre-placed corpse starts waiting for Samus's collision, has no velocity and does not touch
    /// the feeding service, so it can be static.
    /// </summary>
    private static DeadSidehopperEnemyState InitializeAlreadyDeadSidehopper(RoomEnemyPlace place)
    {
        var state = InitializeDeadSidehopperCorpseState(
            DeadSidehopperAction.WaitForSamusCollision,
            SidehopperCorpseLayout.PlacedDead);
        SetDeadSidehopperAnimation(place, state, DeadTourianSegment.SidehopperInitiallyDead);
        place.Shading = state.Shading;
        return state;
    }

    private static DeadSidehopperEnemyState InitializeDeadSidehopperCorpseState(
        DeadSidehopperAction action,
        SidehopperCorpseLayout layout)
    {
        // Both layouts build the rot schedule with the same value, so the pre-rot wait and rotting
        // do not depend on the starting layout.
        var state = new DeadSidehopperEnemyState(
            new CorpseRotSchedule(40),
            action,
            layout);
        return state;
    }

private void RunDeadSidehopperMain(
    RoomEnemyPlace place,
    DeadSidehopperEnemyState deadSidehopperEnemyState,
    SamusState samus,
    RoomLevelData level,
    Position16<RoomPixels> camera)
{
    this.RunDeadSidehopperState(place, deadSidehopperEnemyState, samus, level, camera);
}
    /// <summary>
    /// State machine dispatched once per AI frame. Landing has an empty handler on purpose: the
    /// body stays in it until the hopping animation's EndHop cue picks BeginPostLandingDelay or
    /// Draining.
    /// </summary>
    private IdentityTable<DeadSidehopperAction, Action<RoomEnemyPlace, DeadSidehopperEnemyState, SamusState, RoomLevelData, Position16<RoomPixels>>>
        RunDeadSidehopperStateForDeadSidehopperAction => field ??= new IdentityTable<DeadSidehopperAction, Action<RoomEnemyPlace, DeadSidehopperEnemyState, SamusState, RoomLevelData, Position16<RoomPixels>>>(
            new Dictionary<DeadSidehopperAction, Action<RoomEnemyPlace, DeadSidehopperEnemyState, SamusState, RoomLevelData, Position16<RoomPixels>>>
    {
        [DeadSidehopperAction.AliveWaitForCamera] = (place, state, samus, level, camera) =>
        {
            // `addr_A5F7F`
            if (camera.X < 513)
            {
                // For example, camera X 512 activates the hopper and 513 keeps it waiting. The hop
                // also runs in the activation frame.
                state.Action = DeadSidehopperAction.ActivatedMovement;
                HopDeadSidehopper(place, state, level);
            }
        },
        [DeadSidehopperAction.ActivatedMovement] = (place, state, samus, level, camera) =>
        {
            // `addr_A5F83`
            HopDeadSidehopper(place, state, level);
        },
        [DeadSidehopperAction.Landing] = (place, state, samus, level, camera) =>
        {
        },
        [DeadSidehopperAction.BeginPostLandingDelay] = (place, state, samus, level, camera) =>
        {
            state.Action = DeadSidehopperAction.PostLandingDelay;
            // Split into a begin step and a wait step, so the countdown is armed once and then
            // only stepped.
            state.PostLandingPause = UpdateCountdown.Lasting(65);
        },
        [DeadSidehopperAction.PostLandingDelay] = (place, state, samus, level, camera) =>
        {
            // `addr_A6016`/`addr_A6029`.
            if (!state.PostLandingPause.Step())
            {
                return;
            }

            // If draining began during the hop or the pause, the next hop is skipped and draining
            // starts instead.
            if (state.HasBegunDraining)
            {
                state.Action = DeadSidehopperAction.Draining;
                return;
            }

            state.Action = DeadSidehopperAction.ActivatedMovement;
            SetDeadSidehopperAnimation(place, state, DeadTourianSegment.SidehopperIdle);
            // Takes the velocity of the hop that HopDeadSidehopper advanced to on the last
            // landing.
            state.Velocity = state.NextHop.Current;
        },
        [DeadSidehopperAction.Draining] = (place, state, samus, level, camera) =>
        {
            // `addr_A5FAC`.
            StepDeadSidehopperDrain(place, state);
        },
        [DeadSidehopperAction.WaitForSamusCollision] = (place, state, samus, level, camera) =>
        {
            // `addr_A5FC2`.
            if (samus.Kinematics.DidCollideWithSolidEnemy(place))
            {
                // Only a collision where Samus meets the body as a solid enemy counts, so this
                // needs the SolidToSamus flag set when draining finished.
                state.Action = DeadSidehopperAction.PreRotDelay;
            }
        },
        [DeadSidehopperAction.PreRotDelay] = (place, state, samus, level, camera) =>
        {
            // `addr_A5FD6`/`addr_A5FE6`.
            if (state.PreRotDelay.Step())
            {
                state.Action = DeadSidehopperAction.Rotting;
                // Communal wait_for_samus_touch_and_update_graphics is
                // contact_damage_index 3: no Samus-damage reaction.
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
            }
        },
        [DeadSidehopperAction.Rotting] = (place, state, samus, level, camera) =>
        {
            RunDeadSidehopperRotting(place, state);
        },
    });

internal void RunDeadSidehopperState(RoomEnemyPlace place, DeadSidehopperEnemyState state, SamusState samus, RoomLevelData level, Position16<RoomPixels> camera)
	{
		// Every action value must have an entry in the table above, because the dispatch indexes
		// it directly.
		this.RunDeadSidehopperStateForDeadSidehopperAction[state.Action].Invoke(place, state, samus, level, camera);
	}

    /// <summary>
    /// Moves one frame. Only when the move reports a landing does it advance to the next hop, start
    /// the hopping segment and park in Landing to wait for the EndHop cue.
    /// </summary>
    private void HopDeadSidehopper(
        RoomEnemyPlace place,
        DeadSidehopperEnemyState state,
        RoomLevelData level)
    {
        if (!this.MoveDeadSidehopper(place, state, level))
        {
            return;
        }

        state.NextHop = state.NextHop.Next;
        SetDeadSidehopperAnimation(place, state, DeadTourianSegment.SidehopperHopping);
        state.Action = DeadSidehopperAction.Landing;
    }

    private bool MoveDeadSidehopper(RoomEnemyPlace place, DeadSidehopperEnemyState state, RoomLevelData level)
    {
        // Left of the whole X 544, motion is applied directly with no terrain collision. For
        // example, 543 uses direct motion and 544 uses the terrain helpers.
        bool outsideCorpseMask = place.Position.X.Whole
            < 544;
        // Converted before the branch but only used by the terrain path.
        var x = state.Velocity.X.ToSixteenSixteenDelta();
        if (outsideCorpseMask)
        {
            // Exact signed x motion, no slope handling.
            MoveDeadSidehopperAxisDirect(place, Axis.X, state.Velocity.X);
        }
        else
        {
            _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, x);
        }

        // The gravity is picked from the sign of Y velocity before it is added. It is
        // RisingGravity while negative and FallingGravity at zero or above, and the updated
        // velocity is then applied this frame.
        var gravity = state.Velocity.Y.IsNegative
            ? DeadSidehopperLaunchDefinitions.RisingGravity
            : DeadSidehopperLaunchDefinitions.FallingGravity;
        state.Velocity = state.Velocity.WithY(state.Velocity.Y + gravity);
        var y = state.Velocity.Y.ToSixteenSixteenDelta();
        if (outsideCorpseMask)
        {
            MoveDeadSidehopperAxisDirect(place, Axis.Y, state.Velocity.Y);
            // The direct path reports a landing from the position alone. A whole Y of 183 keeps it
            // airborne and 184 or more lands it.
            return place.Position.Y.Whole >= 184;
        }

        // The vertical terrain move's result is returned as the landing signal.
        return _terrain.MoveEnemyVertically(level, place, y);
    }

    private static void MoveDeadSidehopperAxisDirect(
        RoomEnemyPlace place,
        Axis axis,
        SignedEightEight velocity)
    {
        // Moves a single axis by the signed 8.8 velocity and leaves the other coordinate
        // unchanged.
        FixedCoordinate position = axis == Axis.X ? place.Position.X : place.Position.Y;
        FixedCoordinate next = position.MovedBy(velocity);
        if (axis == Axis.X)
        {
            place.Position = place.Position.WithX(next);
        }
        else
        {
            place.Position = place.Position.WithY(next);
        }
    }

    private static void StepDeadSidehopperDrain(
        RoomEnemyPlace place,
        DeadSidehopperEnemyState state)
    {
        // Nothing changes until the stage wait counts out. Then the wait restarts, the layout
        // drops one drain stage and the shading is refreshed to match.
        if (!state.DrainStageWait.Count())
        {
            return;
        }

        state.DrainStageWait.Restart(DeadSidehopperVictimDefinitions.DrainUpdatesPerStage);
        state.Layout = state.Layout.DrainedOneStep();
        place.Shading = state.Shading;
        if (!state.IsDrained)
        {
            return;
        }

        // A fully drained body becomes the corpse: it turns solid again with a smaller radius and
        // waits for Samus to collide before rotting.
        SetDeadSidehopperAnimation(place, state, DeadTourianSegment.SidehopperCorpse);
        state.Action = DeadSidehopperAction.WaitForSamusCollision;
        place.Contact = place.Contact.With(EnemyContact.SolidToSamus);
        place.Radius = place.Radius.WithY(12);
    }

    private static void SelectDeadSidehopperPostAnimationState(
        DeadSidehopperEnemyState state)
    {
        // The EndHop cue calls this after each hop, so a hopper latched onto mid-air goes to
        // Draining instead of the pause.
        state.Action = state.HasBegunDraining
            ? DeadSidehopperAction.Draining
            : DeadSidehopperAction.BeginPostLandingDelay;
    }

    internal static void ActivateDeadSidehopperVictim(
        DeadSidehopperEnemyState deadSidehopperEnemyState)
    {
        // Replaces the layout with a victim at the LatchedOn stage, whatever stage it had before.
        deadSidehopperEnemyState.Layout = new SidehopperVictim(SidehopperDrainStage.LatchedOn);
    }

    internal static void ResolveDeadSidehopperShot(RoomEnemyPlace place, DeadSidehopperEnemyState state)
    {
        // A shot does nothing once rotting has set IgnoresSamus, or while the body is not yet
        // fully drained.
        if (place.Contact.HasAny(EnemyContact.IgnoresSamus) || !state.IsDrained)
        {
            return;
        }

        TriggerDeadSidehopperRotting(place, state);
    }

    private void ResolveDeadSidehopperTouch(
        RoomEnemyOccupant corpse,
        DeadSidehopperEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew)
    {
        var place = corpse.Place;
        // Before it is drained the body still hurts and dies like an ordinary enemy. Afterwards a
        // touch starts rotting at once, without the PreRotDelay step.
        if (!state.IsDrained)
        {
            _collision.ResolveOrdinaryTouch(
                corpse,
                samus,
                pseudoScrew,
                TouchDeathAnimation.Play);
            return;
        }

        TriggerDeadSidehopperRotting(place, state);
    }

    internal void ResolveDeadSidehopperPowerBomb(
        EnemyPowerBombContext context,
        DeadSidehopperEnemyState state)
    {
        var place = context.Enemy;
        // A drained body treats the power bomb like a shot. Otherwise the blast runs one more
        // state-machine step with the context's Samus, level and camera.
        if (state.IsDrained)
        {
            ResolveDeadSidehopperShot(place, state);
            return;
        }

        this.RunDeadSidehopperState(
            place,
            state,
            context.Samus,
            context.Level,
            context.Camera);
    }

    /// <summary>
    /// Jumps straight to Rotting, skipping PreRotDelay, and keeps processing off screen so the rot
    /// can finish.
    /// </summary>
    internal static void TriggerDeadSidehopperRotting(RoomEnemyPlace place, DeadSidehopperEnemyState state)
    {
        state.Action = DeadSidehopperAction.Rotting;
        place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
        // Communal corpse addr_893DF selects contact_damage_index 3.
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
    }

    private void RunDeadSidehopperRotting(RoomEnemyPlace place, DeadSidehopperEnemyState state)
    {
        // Each finished row spawns dust. When the rot schedule reports no further progress, the
        // action falls back to WaitForSamusCollision.
        if (!state.Rot.Step(state.Rows.MoveRow, _ => FinishDeadSidehopperCorpseRow(place)))
        {
            state.Action = DeadSidehopperAction.WaitForSamusCollision;
        }
    }

    internal static CorpseRotRows ShownDeadSidehopperRows(
        DeadSidehopperEnemyState deadSidehopperEnemyState)
    {
        return deadSidehopperEnemyState.Rows.Shown;
    }

    private void FinishDeadSidehopperCorpseRow(RoomEnemyPlace place)
    {
        // The dust is fed a fresh room random value and the frame's enemy pass count.
        _rowDust.Spawn(place, _room.Random.Read(), _projectiles, _frameContext.EnemyPassCount);
    }

internal static void SetDeadSidehopperAnimation(
    RoomEnemyPlace place,
    DeadSidehopperEnemyState state,
    DeadTourianSegment segment)
{
    state.Playback = StartDeadTourianAnimation(place, segment);
}

    internal static AnimationPlayback<DeadTourianSegment> StartDeadTourianAnimation(
        RoomEnemyPlace place,
        DeadTourianSegment segment)
    {
        // The clock is restarted with each new segment, so the first frame gets its full duration.
        place.AnimationClock.Restart();
        return new AnimationPlayback<DeadTourianSegment>(
            DeadTourianAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation);
    }

    internal static void ReplaceDeadSidehopperBombDamage(
        EnemyBombContext c,
        DeadSidehopperEnemyState deadSidehopperEnemyState)
    {
        ResolveDeadSidehopperShot(c.Enemy, deadSidehopperEnemyState);
    }

    internal void RunDeadSidehopperMainAi(
        RoomEnemyPlace place,
        DeadSidehopperEnemyState deadSidehopperEnemyState,
        IEnemyAiFrame frame)
    {
        this.RunDeadSidehopperMain(
            place,
            deadSidehopperEnemyState,
            frame.Samus,
            frame.Level,
            frame.Camera);
    }

    /// <summary>
    /// Advances only when the clock expires. The playback is copied out so it can be passed by ref,
    /// and written back after any cues have changed the action.
    /// </summary>
    internal static void AdvanceDeadSidehopperTypedAnimation(
        RoomEnemyPlace place,
        DeadSidehopperEnemyState state)
    {
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        var playback = state.Playback;
        EnemyAnimationPlayback.PlayApplyingCues(
            place,
            DeadTourianAnimations.Segments,
            ref playback,
            cue => ApplyDeadSidehopperCue(state, cue));
        state.Playback = playback;
    }

    /// <summary>
    /// The caller supplies the stage that replaces the common power bomb handling.
    /// </summary>
    internal static EnemyPowerBombReaction DeadSidehopperPowerBombReaction(
        EnemyPowerBombStage replacesCommon) =>
        new()
        {
            ReplacesCommon = replacesCommon,
        };

    /// <summary>
    /// The caller supplies the stage applied before the super missile quake.
    /// </summary>
    internal static EnemyShotReaction DeadSidehopperShotReaction(EnemyShotStage marksShot) =>
        new()
        {
            BeforeSuperMissileQuake = marksShot,
        };

    /// <summary>
    /// Adapts the touch context to ResolveDeadSidehopperTouch, taking the occupant rather than the
    /// place so ordinary touch handling can act on it.
    /// </summary>
    internal void ReactToDeadSidehopperTouch(
        EnemyTouchContext context,
        DeadSidehopperEnemyState deadSidehopperEnemyState)
    {
        this.ResolveDeadSidehopperTouch(
            context.Occupant,
            deadSidehopperEnemyState,
            context.Samus,
            context.PseudoScrew);
    }
}
