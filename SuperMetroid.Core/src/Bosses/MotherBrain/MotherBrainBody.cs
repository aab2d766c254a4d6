/*
 * Runs Mother Brain's body during the fight: setting it up when the encounter begins, the
 * first-phase check that switches to the fake-death form, body animation whose cues move the body
 * or fire attacks, and contact handling that pushes Samus away. InitializeMotherBrainBody has to
 * run first, because it creates the MotherBrainEnemyState that every later call reads and writes.
 * Animation cues go through a static reaction table, and cue-kind actions come from a table that
 * is built on first use and then kept in a field. Hand beams and room turrets are allocated from
 * the shared projectile engine, and each one is skipped when no projectile comes back.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Enemies.EnemyMath;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainBody
{
    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEarthquake _earthquake;
    private readonly MotherBrainEncounter _motherBrainEncounter;
    private readonly IMotherBrainRoomActors _roomActors;
    private readonly MotherBrainProjectiles _projectileAttacks;
    private readonly MotherBrainEncounterAccess _access;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyPlaces _places;
    /// <summary>
    /// Map from cue kind to action, built on the first lookup and reused after that; it stays null
    /// until a kind cue is applied.
    /// </summary>
    private IdentityTable<MotherBrainBodyCueKind, Action<MotherBrainEnemyState, SamusState>>? _cueKindActions;

    /// <summary>
    /// Copies each collaborator out of the dependency bundle without checking any of them.
    /// </summary>
    internal MotherBrainBody(MotherBrainBodyDependencies dependencies)
    {
        _presentation = dependencies.Presentation;
        _places = dependencies.Places;
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _projectiles = dependencies.Projectiles;
        _earthquake = dependencies.Earthquake;
        _motherBrainEncounter = dependencies.MotherBrainEncounter;
        _roomActors = dependencies.RoomActors;
        _projectileAttacks = dependencies.ProjectileAttacks;
        _access = dependencies.Access;
    }

    /// <summary>
    /// The tube advances only on updates where its animation clock expires. Playback is copied out,
    /// advanced by reference without sound, and written back so the tube state keeps the new
    /// position.
    /// </summary>
    internal static void AdvanceMotherBrainTubeAnimation(RoomEnemyPlace tube, MotherBrainFallingTubeState tubeState)
    {
        if (!tube.AnimationClock.Expire()) return;
        var playback = tubeState.Playback;
        EnemyAnimationPlayback.PlaySilently(tube, MotherBrainTubeAnimations.Segments, ref playback);
        tubeState.Playback = playback;
    }

    /// <summary>
    /// Sets up the hidden glass-form body. It ignores Samus, blocks plasma beam, and exposes only
    /// the brain hitbox. It is attached for drawing, acid is told to rise, and the starting turrets
    /// are spawned before the state is returned.
    /// </summary>
    internal MotherBrainEnemyState InitializeMotherBrainBody(RoomEnemyOccupant occupant, RoomWarning zebesWarning)
    {
        var place = occupant.Place;
        _room.Services.MotherBrain.ConfirmGlassLoaded();
        // Makes the first animation step happen on the next update.
        place.AnimationClock.StepOnNextUpdate();
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus | EnemyContact.BlocksPlasmaBeam);
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        // Starts the encounter with new walk, burst and brain-animation helpers. The composite
        // listing ties this body place to the fight's body and head definitions.
        var state = _motherBrainEncounter.Begin(new(
            occupant,
            EnemyCompositeListing.Member(
                _places,
                place,
                MotherBrainFightDefinitions.Listing,
                EnemyDefinitionId.MotherBrainBody,
                EnemyDefinitionId.MotherBrainHead),
            new MotherBrainWalkCounter(),
            new MotherBrainBurstCycle(),
            new MotherBrainBrainAnimation(),
            zebesWarning)
        {
            Form = MotherBrainForm.Glass,
            HitboxesEnabled = MotherBrainHitboxParts.Brain,
            BrainAction = MotherBrainBrainAction.ShowsBrainAlone
        });
        // Attaches the composite body so its parts are drawn together with this state.
        _presentation.AttachBossBody(new PlacedBossBody(state.BodyParts, state));
        _passEvents.Publish(new MotherBrainAcidChange(MotherBrainRoomFxDefinitions.AcidRises));
        SpawnMotherBrainInitialTurrets(state);
        return state;
    }

    internal void RunMotherBrainFirstPhase(MotherBrainEnemyState state, SamusState samus)
    {
        // Until the glass-destroyed story event is set, this phase only resolves contact with
        // Samus.
        if (_room.Services.Events.Has(StoryEvent.MotherBrainGlassDestroyed))
        {
            // The brain shakes for as many frames as the room earthquake has left.
            state.BrainShake.ShakeFor(_earthquake.RemainingFrames);
            // Fake death needs both Samus left of x 236 and the head at zero health. For example,
            // Samus at x 240 with the head at 0 keeps waiting.
            if (samus.Position.X.Whole < 236 && state.Head.Health == 0)
            {
                state.DeleteTurretsAndRinkas = true;
                _roomActors.TerminateRinkas();
                state.Form = MotherBrainForm.FakeDeath;
                // Switches to the silent track with the shortest queue delay.
                _motherBrainEncounter.RequestMusic(MusicRequest.SelectTrack(MusicTrack.SilentSong), MusicQueueDelay.Shortest);
                // Puts a small dust cloud at each sealed-wall position, then requests each wall
                // block's room object.
                foreach (var position in MotherBrainFightDefinitions.SealedWallDust)
                {
                    _projectiles.SpawnDustOrExplosion(
                        position,
                        DustExplosionAnimation.SmallDustCloud);
                }
                foreach (var mutation in MotherBrainFightDefinitions.SealedWall)
                {
                    _access.RequestMotherBrainObject(mutation.Block, mutation.RoomObject);
                }
                // The descent that follows starts from its initial pause.
                state.DescentPhase = MotherBrainDescentPhase.InitialPause;
            }
        }
        // Contact is resolved on every call, whichever branch ran above.
        ResolveMotherBrainSamusCollision(state, samus);
    }

    /// <summary>
    /// Runs only when the body's animation clock expires. With no body playback, it shows the brain
    /// hit area and stops. Otherwise each cue the playback reaches is applied to this state, and
    /// the advanced playback is stored back.
    /// </summary>
    internal void AdvanceMotherBrainBodyAnimation(MotherBrainEnemyState state, SamusState samus)
    {
        var place = state.Body;
        if (!place.AnimationClock.Expire()) return;
        if (state.BodyPlayback is not { } playback)
        {
            MotherBrainHead.ShowBrainHitArea(place);
            return;
        }
        EnemyAnimationPlayback.Play(place, MotherBrainAnimations.BodySegments, ref playback, (MotherBrainBodyCue cue) =>
        {
            ApplyMotherBrainBodyCue(state, samus, cue);
            return null;
        });
        state.BodyPlayback = playback;
    }

    /// <summary>
    /// FireHandBeam requests the hand-beam sound before spawning the charging projectile.
    /// AdvanceHandBeamPhase only sets the hand-beam phase to Finish.
    /// </summary>
    private IdentityTable<MotherBrainBodyCueKind, Action<MotherBrainEnemyState, SamusState>> ApplyMotherBrainBodyCueForMotherBrainBodyCueKind =>
        _cueKindActions ??= new(
            new Dictionary<MotherBrainBodyCueKind, Action<MotherBrainEnemyState, SamusState>>
            {
                [MotherBrainBodyCueKind.FireHandBeam] = (state, samus) =>
                {
                    _motherBrainEncounter.RequestBodySound(MotherBrainSoundDefinitions.HandBeam);
                    SpawnMotherBrainHandBeamCharging(state, samus);
                },
                [MotherBrainBodyCueKind.AdvanceHandBeamPhase] = (state, samus) => state.HandBeamPhase = MotherBrainHandBeamPhase.Finish
            });

    /// <summary>
    /// Handlers are static, so the context carries the owning body for instance calls. They handle,
    /// in turn: copying the pose, moving, a footstep then a move, dust at body position plus
    /// offset, and dispatch by kind. For example, a body at (100, 80) with a dust offset of (8, -4)
    /// gives dust at (108, 76).
    /// </summary>
    private static MotherBrainBodyCueReactions<ApplyMotherBrainBodyCueContext> ApplyMotherBrainBodyCueReactions { get; } =
        new(
            static (body, context) => context.State.Pose = body.Pose,
            static (move, context) => MoveMotherBrainBody(context.State, move.Offset),
            static (body, context) =>
            {
                // The footstep shake and sound come before the body moves by the cue offset.
                context.Owner.RunMotherBrainFootstep(context.State);
                MoveMotherBrainBody(context.State, body.Offset);
            },
            static (body, context) => context.Owner._projectiles.SpawnDustOrExplosion(
                new(context.State.Body.Position.X.Whole + body.Offset.X,
                    context.State.Body.Position.Y.Whole + body.Offset.Y),
                body.Dust),
            static (body, context) => context.Owner.ApplyMotherBrainBodyCueForMotherBrainBodyCueKind[body.Kind](context.State, context.Samus));

    /// <summary>
    /// Builds a new context for each cue so the static handlers can reach the state, Samus and this
    /// body.
    /// </summary>
    private void ApplyMotherBrainBodyCue(MotherBrainEnemyState state, SamusState samus, MotherBrainBodyCue cue) =>
        cue.React(ApplyMotherBrainBodyCueReactions, new(state, samus, this));

    /// <summary>
    /// Tests the enabled parts in this order: body, brain, then each exposed neck joint. It stops
    /// at the first part that touches Samus, so Samus is pushed at most once per call.
    /// </summary>
    internal static void ResolveMotherBrainSamusCollision(MotherBrainEnemyState state, SamusState samus)
    {
        var attackableParts = state.HitboxesEnabled;
        if ((attackableParts & MotherBrainHitboxParts.Body) != 0 && ResolveMotherBrainSamusCollisionPart(state, samus, MotherBrainContactPart.Body, state.Body.Position.Whole))
        {
            return;
        }

        var head = state.Head;
        if ((attackableParts & MotherBrainHitboxParts.Brain) != 0 && ResolveMotherBrainSamusCollisionPart(state, samus, MotherBrainContactPart.Brain, head.Position.Whole))
        {
            return;
        }

        if ((attackableParts & MotherBrainHitboxParts.Neck) != 0)
        {
            foreach (var joint in state.Neck.ExposedJoints)
            {
                if (ResolveMotherBrainSamusCollisionPart(state, samus, MotherBrainContactPart.Neck, joint.Position))
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Tries each rectangle of the part around the origin. It uses the bottom edge when Samus is
    /// level with or below the origin and the top edge otherwise, and uses the same rule for right
    /// and left. Overlap is radius plus the absolute edge minus distance, and a negative value is a
    /// miss. For example, radius Y 16, bottom 20 and delta Y 30 give 6, which passes.
    /// </summary>
    internal static bool ResolveMotherBrainSamusCollisionPart(MotherBrainEnemyState state, SamusState samus, MotherBrainContactPart contactPart, Position16<RoomPixels> origin)
    {
        var delta = samus.Position.Whole - origin;
        foreach (var hitboxRectangle in MotherBrainContacts.Get(contactPart))
        {
            var verticallyBelow = delta.Y >= 0;
            var verticalDistance = Math.Abs(delta.Y);
            var verticalExtent = verticallyBelow ? hitboxRectangle.Bottom : hitboxRectangle.Top;
            if (samus.Kinematics.Radius.Y + Math.Abs(verticalExtent) - verticalDistance < 0)
            {
                continue;
            }

            var toRight = delta.X >= 0;
            var horizontalDistance = Math.Abs(delta.X);
            var horizontalExtent = toRight ? hitboxRectangle.Right : hitboxRectangle.Left;
            var horizontalOverlap = samus.Kinematics.Radius.X + Math.Abs(horizontalExtent) - horizontalDistance;
            if (horizontalOverlap < 0)
            {
                continue;
            }

            // Samus is pushed by the horizontal overlap or BodyPush.X, whichever is larger, and by
            // BodyPush.Y vertically.
            samus.Kinematics.ExtraDisplacement = FixedVector<RoomPixels>.FromWholePixels(new(
                Math.Max(horizontalOverlap, MotherBrainFightDefinitions.BodyPush.X),
                MotherBrainFightDefinitions.BodyPush.Y));
            samus.RequestKnockback(96, 5, KnockbackHorizontalDirection.Right);
            // Only when Samus is above y 192 is her vertical velocity turned downward.
            if (samus.Position.Y.Whole < 192)
            {
                samus.Kinematics.VerticalVelocity = samus.Kinematics.VerticalVelocity.TurnedDownward();
            }

            // Touch damage applies only when Samus is more than 24 pixels right of the body
            // origin. With the body at x 100, Samus at 124 takes none and Samus at 125 is hit.
            if (state.Body.Position.X.Whole + 24 < samus.Position.X.Whole)
            {
                EnemyCollision.ApplyOrdinaryTouchDamage(samus, state.BodyOccupant.Definition.Damage, state.Body.Position.X.Whole);
            }
            // The first overlapping rectangle ends the search.
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns without effect when no projectile slot is given. Otherwise the charging beam sits
    /// still at the hand, and the position, angle and velocity for the fired beam are stored in the
    /// state.
    /// </summary>
    internal void SpawnMotherBrainHandBeamCharging(MotherBrainEnemyState state, SamusState samus)
    {
        if (_projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainHandBeamCharging,
                _projectileAttacks.Projectile,
                SpriteGraphics.SharedIn(state.Colours.OwnShading),
                new MotherBrainHandBeamAnimation(_projectileAttacks.Projectile)) is not { } projectile)
        {
            return;
        }

        projectile.Velocity = PixelVelocity<RoomPixels>.Zero;
        // Fractions are cleared first so the hand position lands on a whole pixel.
        projectile.Position = projectile.Position.WithoutFractions();
        projectile.Position = projectile.Position.WithWhole(state.Body.Position.Whole + MotherBrainFightDefinitions.HandOffset);
        state.HandBeamNextPosition = FixedPosition<RoomPixels>.FromWhole(projectile.Position.Whole);
        // The aim toward Samus is turned a quarter; X speed uses the sine of this angle and Y the
        // sine a further quarter on.
        var angle = CalculateAimAngle(samus.Position.Whole - projectile.Position.Whole).TurnedBy(TrigonometryAngle.QuarterTurn);
        state.HandBeamNextAngle = angle;
        state.HandBeamNextVelocity = new(
            SineSpeed(MotherBrainHandBeamDefinitions.Speed, angle),
            SineSpeed(MotherBrainHandBeamDefinitions.Speed, angle.TurnedBy(TrigonometryAngle.QuarterTurn)));
        _projectileAttacks.Projectile.MotherBrains.Start(projectile, new(state));
    }

    /// <summary>
    /// Adds the offset to the body position without any bounds check.
    /// </summary>
    private static void MoveMotherBrainBody(MotherBrainEnemyState state, Offset16<RoomPixels> displacement) => state.Body.Position += displacement;

    /// <summary>
    /// Every footstep starts the room shake. The footstep sound plays only in the drained form.
    /// </summary>
    private void RunMotherBrainFootstep(MotherBrainEnemyState state)
    {
        _earthquake.Start(MotherBrainFightDefinitions.FootstepShake, MotherBrainFightDefinitions.FootstepShakeUpdates);
        if (state.Form == MotherBrainForm.DrainedByBabyMetroid)
        {
            _motherBrainEncounter.RequestCueSound((SoundEffectId)RoomSound.MotherBrainFootstep);
        }
    }

    /// <summary>
    /// Spawns one turret per definition, in listed order.
    /// </summary>
    private void SpawnMotherBrainInitialTurrets(MotherBrainEnemyState state)
    {
        foreach (var definition in MotherBrainTurretDefinitions.Turrets)
        {
            SpawnMotherBrainTurret(state, definition);
        }
    }

    /// <summary>
    /// Places the turret at its defined position and starts it with this state. Its rotation timer
    /// and firing cooldown are then reset. A failed allocation skips all of this.
    /// </summary>
    internal void SpawnMotherBrainTurret(MotherBrainEnemyState state, MotherBrainTurretDefinition definition)
    {
        if (_projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainRoomTurret,
                _projectileAttacks.Projectile,
                MotherBrainTurretDefinitions.Graphics,
                new MotherBrainTurretAnimation(_projectileAttacks.Projectile, MotherBrainTurretPose.Turret(definition.InitialDirection))) is not { } turret)
        {
            return;
        }

        turret.Position = turret.Position.WithWhole(definition.Position);
        _projectileAttacks.Projectile.Turrets.Start(turret, new(state, definition));
        _projectileAttacks.Projectile.ResetMotherBrainTurretRotationTimer(turret);
        _projectileAttacks.Projectile.ResetMotherBrainTurretCooldown(turret);
    }

    private readonly partial record struct ApplyMotherBrainBodyCueContext(MotherBrainEnemyState State, SamusState Samus, MotherBrainBody Owner);
}
