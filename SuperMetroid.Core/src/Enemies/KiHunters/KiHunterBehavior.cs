/*
 * Runs the Ki-Hunter enemy: it registers the body spawns, offers each spawned body its own wing
 * parts, and each update runs the body and the wings as separate state machines. The body's Action
 * field holds its state; movement handlers and animation cues both change it, so some steps finish
 * only when the animation raises a cue. ResolveKiHunterShotAfterCommon ties the wings to the
 * body's health: the wings mirror the body's hurt timers, detach at a health threshold and are
 * deleted when the body dies. The nested AcidBehavior moves spit projectiles through launch, fall
 * and landing, using the direction stored for each spit. The state-graph members write, visit and
 * rebuild each object field by field, in one fixed order, so that all of it can be saved and
 * restored.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.KiHunters;

internal sealed partial class KiHunterBehavior : IEnemySpecies, IEnemyEntityFactory, IStateGraphNode {
    /// <summary>
    /// Holds the three wing definition ids. OfferCreations registers them through Joins instead of
    /// Spawns, and every call to CreateBody offers a wing creation for each of them that is bound
    /// to that body. The catalog at the end of __StateRegister exposes this array by name.
    /// </summary>
    private static readonly EnemyDefinitionId[] WingsDefinitions = [
        EnemyDefinitionId.KihunterGreenWings,
        EnemyDefinitionId.KihunterRedWings,
        EnemyDefinitionId.KihunterYellowWings];

    /// <summary>
    /// Takes one wing creation per wing definition for every body that CreateBody builds.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;
    /// <summary>
    /// Supplies the random source that StartKiHunterGroundJump reads for the jump speed.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Does all the collision-checked moves; its Move calls return true when the move hit
    /// something, and every handler below branches on that result.
    /// </summary>
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Used once per body, in InitializeKiHunter, to build the listing that links the body place
    /// with its wings place.
    /// </summary>
    private readonly EnemyPlaces _places;
    /// <summary>
    /// Holds the two ways a body cue can be handled. A spit cue spawns acid and returns null, which
    /// leaves the running animation alone; a signal cue is looked up by kind in KiHunterSignals.
    /// The table is static, so each handler reaches the instance through context.Owner; that is why
    /// ApplyKiHunterCueContext carries the behavior along with the occupant, place and state.
    /// </summary>
    private static KiHunterCueCases<ApplyKiHunterCueContext, KiHunterSegment?> ApplyKiHunterCueCases { get; } = new(
        (spit, context) => {
            context.Owner.SpawnKiHunterAcidFromCue(context.Occupant, context.Place, context.State, spit.Direction);
            return null;
        },
        (signal, context) => context.Owner.KiHunterSignals[signal.Kind](context.State));

    /// <summary>
    /// Ensure.NotNull rejects a missing registrar before anything is registered. CreateBody then
    /// becomes the creator for the green, red and yellow body definitions, and each of them is read
    /// with KiHunterSpawnSettings.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar) {
        Ensure.NotNull(registrar, nameof(registrar)).Spawns<KiHunterSpawnSettings>(
            [
                EnemyDefinitionId.KihunterGreen,
                EnemyDefinitionId.KihunterRed,
                EnemyDefinitionId.KihunterYellow],
            CreateBody);
        // The wing definitions get no creator here; their creator is offered for each body in
        // CreateBody, so a wing can only be built against a body that already exists.
        registrar.Joins(WingsDefinitions);
    }

    /// <summary>
    /// Builds one WingsFollowing that holds this behavior and a KiHunterWingsBody wrapping the new
    /// body's place and settings. Its CreateWings is then offered under every wing definition.
    /// Whichever wing is created later receives this exact body as its partner. The offers are made
    /// before the body entity is returned, so they are in place as soon as the body exists.
    /// </summary>
    private EnemyOccupant CreateBody(
        RoomEnemyOccupant occupant,
        KiHunterSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) {
        WingsFollowing wingsFollowing = new WingsFollowing(this, new KiHunterWingsBody(place, settings));
        foreach (EnemyDefinitionId wingsDefinition in WingsDefinitions) {
            _partOffers.Offer<KiHunterWingsSpawnSettings>(wingsDefinition, wingsFollowing.CreateWings);
        }
        return EnemyOccupant.Running(new KiHunterBodyEntity(this, occupant, place, common, settings));
    }

    /// <summary>
    /// Stores the collaborators as given, with no null checks. The private reader constructor
    /// further down is the other way to build an instance; it restores the same six fields plus
    /// Acid.
    /// </summary>
    internal KiHunterBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio,
        EnemyPlaces places,
        EnemyPartOffers partOffers) {
        _partOffers = partOffers;
        _room = room;
        _terrain = terrain;
        _projectiles = projectiles;
        _audio = audio;
        _places = places;
    }

    /// <summary>
    /// One AcidBehavior serves every acid spit this behavior spawns. Per-projectile data lives in
    /// its Spits table, not in the behavior itself, and the field is saved and restored with the
    /// others.
    /// </summary>
    internal AcidBehavior Acid { get; } = new AcidBehavior();
    /// <summary>
    /// Packs the occupant, place, body state and this behavior into a context and matches the cue
    /// against ApplyKiHunterCueCases. A non-null segment makes AdvanceKiHunterBodyTypedAnimation
    /// restart the body animation at that segment; null lets the current animation run on.
    /// </summary>
    private KiHunterSegment? ApplyKiHunterCue(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        KiHunterBodyState kiHunterBodyState,
        KiHunterCue cue) {
        return cue.Match(
            ApplyKiHunterCueCases,
            new ApplyKiHunterCueContext(
                occupant,
                place,
                kiHunterBodyState,
                this));
    }
    /// <summary>
    /// Stays null until the first signal cue arrives. It is not one of the seven fields the writer
    /// saves, so after a restore the table is simply rebuilt on first use.
    /// </summary>
    private IdentityTable<KiHunterCueKind, Func<KiHunterBodyState, KiHunterSegment?>>? __Backing_KiHunterSignals;
    /// <summary>
    /// Only ReturnToFlying yields a segment, the flying segment that matches the heading, and that
    /// segment restarts the body animation. StartHop and StartWinglessThinking just move the body
    /// out of AnimatingOnGround, into GroundJump or GroundWait, and return null.
    /// </summary>
    private IdentityTable<KiHunterCueKind, Func<KiHunterBodyState, KiHunterSegment?>> KiHunterSignals => __Backing_KiHunterSignals ??= new(
        new Dictionary<KiHunterCueKind, Func<KiHunterBodyState, KiHunterSegment?>> {
            [KiHunterCueKind.ReturnToFlying] = state => ReturnKiHunterToSteadyAnimation(state),
            [KiHunterCueKind.StartHop] = state => { StartKiHunterGroundJumpFromCue(state); return null; },
            [KiHunterCueKind.StartWinglessThinking] = state => { StartKiHunterGroundWaitFromCue(state); return null; },
        });
    /// <summary>
    /// Creates the body state in FlyingPatrol. Its composite listing ties the body place to the
    /// wings member, so later code can reach the wings through state.Wings. The method then turns
    /// on animation, starts flying left at horizontal speed 1 and sets the patrol band and spawn
    /// point. Wingless spawns are switched to falling only at the end, so their heading and
    /// starting animation are still set.
    /// </summary>
    internal KiHunterBodyState InitializeKiHunter(
        KiHunterSpawnSettings kiHunterSpawnSettings,
        RoomEnemyPlace body) {
        KiHunterBodyState kiHunterBodyState = new KiHunterBodyState(
            KiHunterAction.FlyingPatrol,
            EnemyCompositeListing.Member(
                _places,
                body,
                KiHunterPartListingDefinitions.Listing,
                KiHunterMember.Body,
                KiHunterMember.Wings));
        // With adds the Animates flag and keeps the flags already set; without it the playback
        // started on the next line would not advance.
        body.Processing = body.Processing.With(EnemyProcessing.Animates);
        StartKiHunterAnimation(body, kiHunterBodyState, KiHunterSegment.FlyingLeft);
        kiHunterBodyState.Heading = HorizontalDirection.Left;
        kiHunterBodyState.HorizontalSpeed = 1;
        kiHunterBodyState.VerticalVelocity = KiHunterMotionDefinitions.PatrolClimbSpeed;
        // The patrol band is 32 pixels tall and starts 16 above the spawn. For a spawn at Y 200,
        // UpperPatrolY is 184 and LowerPatrolY is 216, and RunKiHunterFlyingPatrol turns the body
        // back at each of these bounds.
        kiHunterBodyState.UpperPatrolY = body.Position.Y.Whole - 16;
        kiHunterBodyState.LowerPatrolY = kiHunterBodyState.UpperPatrolY + 32;
        // RunKiHunterSwoopRecovery compares against this saved Y to decide when a recovering body
        // goes back to patrolling.
        kiHunterBodyState.SpawnPosition = body.Position.Whole;
        // A wingless spawn skips the patrol entirely and starts falling with the wing-loss start
        // velocity, the same path a body takes once its wings come off in flight.
        if (kiHunterSpawnSettings.Wings == KiHunterWings.Wingless) {
            kiHunterBodyState.Action = KiHunterAction.FallingAfterWingLoss;
            kiHunterBodyState.VerticalVelocity = KiHunterMotionDefinitions.WinglessFallStartVelocity;
        }
        return kiHunterBodyState;
    }
    /// <summary>
    /// Starts the wings in FollowBody and places them on the body's whole position right away, so
    /// they don't show at their own spawn point for a frame. Ensure.NotNull rejects a missing
    /// partner. When the partner was spawned wingless, the wing part is still created but is marked
    /// Deleted at once.
    /// </summary>
    internal static KiHunterWingState InitializeKiHunterWings(
        RoomEnemyPlace wings,
        KiHunterWingsBody partner) {
        RoomEnemyPlace kiHunterDefinition = Ensure.NotNull(partner, nameof(partner)).Place;
        KiHunterWingState kiHunterWingState = new KiHunterWingState(KiHunterWingAction.FollowBody);
        wings.Processing = wings.Processing.With(EnemyProcessing.Animates);
        StartKiHunterAnimation(wings, kiHunterWingState, KiHunterSegment.WingsLeft);
        wings.Position = wings.Position.WithWhole(kiHunterDefinition.Position.Whole);
        if (partner.Settings.Wings == KiHunterWings.Wingless) {
            wings.Presence = wings.Presence.With(EnemyPresence.Deleted);
        }
        return kiHunterWingState;
    }
    /// <summary>
    /// The lazily built table that maps every body Action to its per-update handler. Swooping
    /// checks the swipe angle before it moves, so a switch to Swiping takes effect in the same
    /// update. AnimatingOnGround does nothing at all; the body stays in it until an animation cue
    /// changes Action. StartGroundJump and SelectAcidSpit each last exactly one update before they
    /// hand back to AnimatingOnGround.
    /// </summary>
    private IdentityTable<KiHunterAction, Action<RoomEnemyPlace, KiHunterBodyState, SamusState, RoomLevelData>>? __Backing_RunKiHunterMainForKiHunterAction;
    private IdentityTable<KiHunterAction, Action<RoomEnemyPlace, KiHunterBodyState, SamusState, RoomLevelData>> RunKiHunterMainForKiHunterAction => __Backing_RunKiHunterMainForKiHunterAction ??= new(
        new Dictionary<KiHunterAction, Action<RoomEnemyPlace, KiHunterBodyState, SamusState, RoomLevelData>> {
            [KiHunterAction.FlyingPatrol] = (actor, state, samus, level) => RunKiHunterFlyingPatrol(actor, state, samus, level),
            [KiHunterAction.Swooping] = (actor, state, samus, level) => { StartKiHunterSwipeOncePastItsAngle(actor, state); RunKiHunterSwoop(actor, state, level); },
            [KiHunterAction.Swiping] = (actor, state, samus, level) => RunKiHunterSwoop(actor, state, level),
            [KiHunterAction.RecoveringFromSwoop] = (actor, state, samus, level) => RunKiHunterSwoopRecovery(actor, state, level),
            [KiHunterAction.FallingAfterWingLoss] = (actor, state, samus, level) => RunKiHunterFalling(actor, state, level),
            [KiHunterAction.StartGroundJump] = (actor, state, samus, level) => StartKiHunterGroundJump(actor, state, samus),
            [KiHunterAction.AnimatingOnGround] = (actor, state, samus, level) => { },
            [KiHunterAction.GroundJump] = (actor, state, samus, level) => RunKiHunterGroundJump(actor, state, level),
            [KiHunterAction.GroundWait] = (actor, state, samus, level) => RunKiHunterGroundWait(actor, state, samus),
            [KiHunterAction.SelectAcidSpit] = (actor, state, samus, level) => SelectKiHunterAcidSpit(actor, state, samus),
        });
    /// <summary>
    /// Runs exactly one handler per update, the one chosen by the Action the body holds when the
    /// call begins; a change of Action inside that handler applies from the next update.
    /// </summary>
    private void RunKiHunterMain(
        RoomEnemyPlace actor,
        KiHunterBodyState state,
        SamusState samus,
        RoomLevelData level) {
        RunKiHunterMainForKiHunterAction[state.Action](actor, state, samus, level);
    }
    /// <summary>
    /// The wing table has two states. FollowBody copies the body position, and Detached runs the
    /// free-flight arcs; only the Detached handler uses the level, and only FollowBody uses the
    /// partner.
    /// </summary>
    private IdentityTable<KiHunterWingAction, Action<RoomEnemyPlace, KiHunterWingState, KiHunterWingsBody, RoomLevelData>>? __Backing_RunKiHunterWingMainForKiHunterWingAction;
    private IdentityTable<KiHunterWingAction, Action<RoomEnemyPlace, KiHunterWingState, KiHunterWingsBody, RoomLevelData>> RunKiHunterWingMainForKiHunterWingAction => __Backing_RunKiHunterWingMainForKiHunterWingAction ??= new(
        new Dictionary<KiHunterWingAction, Action<RoomEnemyPlace, KiHunterWingState, KiHunterWingsBody, RoomLevelData>> {
            [KiHunterWingAction.FollowBody] = (wings, _, partner, _) => FollowKiHunterBody(wings, partner),
            [KiHunterWingAction.Detached] = (wings, state, _, level) => RunDetachedKiHunterWing(wings, state, level),
        });
    private void RunKiHunterWingMain(
        RoomEnemyPlace wings,
        KiHunterWingState state,
        KiHunterWingsBody partner,
        RoomLevelData level) {
        RunKiHunterWingMainForKiHunterWingAction[state.Action](wings, state, partner, level);
    }

    /// <summary>
    /// Vertical motion comes first: a vertical collision reverses the current direction. Otherwise
    /// a Y below UpperPatrolY sets the whole-pixel speed to PatrolClimbSpeed, and a Y at or past
    /// LowerPatrolY sets it to the negated value, so the body bobs inside its band. A wall reverses
    /// the heading and turns body and wings together. The body is aligned to any slope, and then
    /// the swoop trigger is checked against Samus.
    /// </summary>
    private void RunKiHunterFlyingPatrol(
        RoomEnemyPlace body,
        KiHunterBodyState state,
        SamusState samus,
        RoomLevelData level) {
        if (_terrain.MoveEnemyVertically(level, body, state.VerticalVelocity)) {
            state.VerticalVelocity = state.VerticalVelocity.WithWholePixelsReversed();
        } else if (body.Position.Y.Whole < state.UpperPatrolY) {
            state.VerticalVelocity = state.VerticalVelocity.WithWholePixelsOf(KiHunterMotionDefinitions.PatrolClimbSpeed);
        } else if (body.Position.Y.Whole >= state.LowerPatrolY) {
            state.VerticalVelocity = state.VerticalVelocity.WithWholePixelsOf(-KiHunterMotionDefinitions.PatrolClimbSpeed);
        }
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, body, state.HorizontalVelocity)) {
            state.Heading = state.Heading.Reversed();
            SetKiHunterPairFacing(body, state, state.Heading);
        }
        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, body);

        int horizontalDistance = samus.Position.X.Whole - body.Position.X.Whole;
        int horizontalMagnitude = Math.Abs(horizontalDistance);
        int dy = samus.Position.Y.Whole - body.Position.Y.Whole;
        // A swoop starts only when Samus is less than 96 pixels away horizontally and her Y
        // exceeds the body's by at least 32. For example, a body at (100, 50) and Samus at (160,
        // 110) give a distance of 60 and a dy of 60, so a swoop starts toward the right.
        if (horizontalMagnitude >= 96 || dy < 32) {
            return;
        }

        // Angular velocity is zeroed so that every swoop builds up speed from rest. The arc is an
        // ellipse centred at Samus's X and the body's current Y, with radii equal to the
        // horizontal distance and dy; the example above gives radii (60, 60) and a centre at (160,
        // 50).
        state.AngularVelocity = AngularSpeed.Zero;
        state.SwoopRadius = new Extent16<RoomPixels>(horizontalMagnitude, dy);
        state.SwoopTargetX = samus.Position.X.Whole;
        state.SwoopOriginY = body.Position.Y.Whole;
        state.Action = KiHunterAction.Swooping;
        state.Heading = horizontalDistance < 0 ? HorizontalDirection.Left : HorizontalDirection.Right;
        state.HorizontalSpeed = 1;
        // The start angle depends only on the heading. RunKiHunterSwoop ends the swoop once the
        // angle drops below a half turn.
        state.SwoopAngle = state.Heading == HorizontalDirection.Left
            ? KiHunterMotionDefinitions.LeftSwoopStartAngle
            : KiHunterMotionDefinitions.RightSwoopStartAngle;
        SetKiHunterPairFacing(body, state, state.Heading);
    }

    /// <summary>
    /// Gives the speed the sign that matches the heading, so one acceleration and one cap work for
    /// swoops in either direction.
    /// </summary>
    private static AngularSpeed SwoopTurning(AngularSpeed speed, HorizontalDirection heading) =>
        TowardDirection.Toward(speed, heading);

    /// <summary>
    /// A body heading left swipes once SwoopAngle falls below SwipeAngle, and a body heading right
    /// swipes once SwoopAngle reaches it, because the two swoop directions turn the angle opposite
    /// ways. The Swiping action no longer calls this method, so the swipe animation starts only
    /// once.
    /// </summary>
    private static void StartKiHunterSwipeOncePastItsAngle(RoomEnemyPlace body, KiHunterBodyState state) {
        bool leavingRight = state.Heading == HorizontalDirection.Left;
        bool pastSwipeAngle = leavingRight ? state.SwoopAngle < state.SwipeAngle : state.SwoopAngle >= state.SwipeAngle;
        if (!pastSwipeAngle) {
            return;
        }
        state.Action = KiHunterAction.Swiping;
        StartKiHunterAnimation(body, state, leavingRight ? KiHunterSegment.SwoopLeft : KiHunterSegment.SwoopRight);
    }

    /// <summary>
    /// Adds the heading-signed acceleration to the angular velocity, caps it at the heading-signed
    /// maximum and turns the angle. An angle below a half turn ends the swoop and sends the body
    /// back to patrol, with the animation left as it is. Otherwise the body is moved by the
    /// difference between its point on the ellipse and where it is now, first horizontally and then
    /// vertically.
    /// </summary>
    private void RunKiHunterSwoop(RoomEnemyPlace body, KiHunterBodyState state, RoomLevelData level) {
        state.AngularVelocity =
            (state.AngularVelocity + SwoopTurning(KiHunterMotionDefinitions.SwoopAcceleration, state.Heading))
            .CappedInWholeSteps(
                SwoopTurning(KiHunterMotionDefinitions.SwoopMaximumAngularVelocity, state.Heading));
        state.SwoopAngle = state.SwoopAngle.TurnedByWholeStepsOf(state.AngularVelocity);
        if (state.SwoopAngle < RotationAngle.HalfTurn) {
            state.Action = KiHunterAction.FlyingPatrol;
            return;
        }

        TrigonometryAngle angle = state.SwoopAngle.ToTrigonometryAngle();
        // Works out how far to move, not a velocity: target X plus the cosine times the X radius
        // gives the point on the arc, and the body's current X is taken away from it.
        SignedSixteenSixteen horizontalDistance = SignedSixteenSixteen.FromWholePixels(
            state.SwoopTargetX + EnemyMath.CircleCosinePixels(angle, state.SwoopRadius.X) - body.Position.X.Whole);
        // A wall ends the swoop early. The heading is reversed and the speed set back to 1 before
        // recovery starts, so recovery carries the body away from the wall.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, body, horizontalDistance)) {
            state.Heading = state.Heading.Reversed();
            state.HorizontalSpeed = 1;
            StartKiHunterSwoopRecovery(state);
            return;
        }
        // The slope alignment sits between the two axis moves, so the vertical step starts from
        // the adjusted height.
        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, body);

        SignedSixteenSixteen verticalDistance = SignedSixteenSixteen.FromWholePixels(
            state.SwoopOriginY + EnemyMath.CircleNegativeSinePixels(angle, state.SwoopRadius.Y) - body.Position.Y.Whole);
        // Hitting something vertically, such as the floor near Samus, also ends the swoop; in that
        // case the heading stays as it was.
        if (_terrain.MoveEnemyVertically(level, body, verticalDistance)) {
            StartKiHunterSwoopRecovery(state);
        }
    }

    /// <summary>
    /// Sets only the action and the recovery vertical speed. The heading and horizontal speed are
    /// left to the caller, so recovery keeps moving the body along its current heading.
    /// </summary>
    private static void StartKiHunterSwoopRecovery(KiHunterBodyState state) {
        state.Action = KiHunterAction.RecoveringFromSwoop;
        state.VerticalVelocity = KiHunterMotionDefinitions.SwoopRecoveryVerticalVelocity;
    }

    /// <summary>
    /// Moves the body along its heading at HorizontalVelocity and then at the recovery vertical
    /// speed. A wall ends recovery at once and skips the vertical move for that update. A vertical
    /// hit ends it too, and so does rising above the spawn height: with a spawn Y of 200, recovery
    /// stops once Y reaches 199, which lies inside the 184 to 216 band.
    /// </summary>
    private void RunKiHunterSwoopRecovery(RoomEnemyPlace body, KiHunterBodyState state, RoomLevelData level) {
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, body, state.HorizontalVelocity)) {
            state.Action = KiHunterAction.FlyingPatrol;
            return;
        }
        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, body);
        bool hitAnything = _terrain.MoveEnemyVertically(level, body, state.VerticalVelocity);
        bool backAtSpawnHeight = body.Position.Y.Whole < state.SpawnPosition.Y;
        if (hitAnything || backAtSpawnHeight) {
            state.Action = KiHunterAction.FlyingPatrol;
        }
    }

    /// <summary>
    /// Gravity is added only after a move that hit nothing, so the first update falls at exactly
    /// the start velocity. Landing switches to StartGroundJump on the next update; the velocity is
    /// left unchanged, because StartKiHunterGroundJump sets a new one.
    /// </summary>
    private void RunKiHunterFalling(RoomEnemyPlace body, KiHunterBodyState state, RoomLevelData level) {
        if (_terrain.MoveEnemyVertically(level, body, state.VerticalVelocity)) {
            state.Action = KiHunterAction.StartGroundJump;
            return;
        }
        state.VerticalVelocity += KiHunterMotionDefinitions.Gravity;
    }

    /// <summary>
    /// The body waits in AnimatingOnGround while the jump animation plays, and the StartHop cue
    /// then moves it into GroundJump. It faces Samus, and a tie in X counts as left. It moves at
    /// horizontal speed 2 and takes a vertical whole-pixel speed of
    /// GroundJumpSpeedTakenOff.Of(random) minus 8.
    /// </summary>
    private void StartKiHunterGroundJump(RoomEnemyPlace body, KiHunterBodyState state, SamusState samus) {
        state.Action = KiHunterAction.AnimatingOnGround;
        // Draws exactly one value from the room's random source on every jump, so any change in
        // how many draws happen here changes later random results.
        int random = _room.Random.Read();
        state.Heading = body.Position.X.Whole < samus.Position.X.Whole ? HorizontalDirection.Right : HorizontalDirection.Left;
        state.HorizontalSpeed = 2;
        state.VerticalVelocity = SignedSixteenSixteen
            .FromWholePixels(KiHunterMotionDefinitions.GroundJumpSpeedTakenOff.Of(random) - 8);
        StartKiHunterAnimation(
            body,
            state,
            state.Heading == HorizontalDirection.Left
                ? KiHunterSegment.JumpLeft
                : KiHunterSegment.JumpRight);
    }

    /// <summary>
    /// Vertical motion is checked first. Hitting a ceiling while rising (negative velocity) only
    /// resets the whole-pixel speed to HopReboundSpeed and keeps the jump going. Any other vertical
    /// hit counts as landing: it sets the landed velocity, a 12-update wait and the landing
    /// animation, and that animation's StartWinglessThinking cue later starts GroundWait.
    /// </summary>
    private void RunKiHunterGroundJump(RoomEnemyPlace body, KiHunterBodyState state, RoomLevelData level) {
        if (_terrain.MoveEnemyVertically(level, body, state.VerticalVelocity)) {
            if (state.VerticalVelocity.IsNegative) {
                state.VerticalVelocity = state.VerticalVelocity.WithWholePixelsOf(KiHunterMotionDefinitions.HopReboundSpeed);
            } else {
                state.VerticalVelocity = KiHunterMotionDefinitions.LandedVerticalVelocity;
                state.Action = KiHunterAction.AnimatingOnGround;
                state.WaitTimer = UpdateCountdown.For(12);
                StartKiHunterAnimation(
                    body,
                    state,
                    state.Heading == HorizontalDirection.Left
                        ? KiHunterSegment.LandLeft
                        : KiHunterSegment.LandRight);
            }
            // Returning here skips the horizontal move and gravity for the update in which the
            // body hit something vertically.
            return;
        }
        // A wall reverses the heading only, so the jump animation keeps its old facing, and that
        // update gets no gravity.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, body, state.HorizontalVelocity)) {
            state.Heading = state.Heading.Reversed();
            return;
        }
        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, body);
        state.VerticalVelocity += KiHunterMotionDefinitions.Gravity;
    }

    /// <summary>
    /// Each call counts the wait timer down one step, and the body does nothing until the timer
    /// reports its end. It then spits if Samus is less than 96 pixels away horizontally and jumps
    /// again otherwise. For example, a body at X 300 and Samus at X 220 give a distance of 80, so
    /// the body spits.
    /// </summary>
    private static void RunKiHunterGroundWait(RoomEnemyPlace body, KiHunterBodyState state, SamusState samus) {
        if (!state.WaitTimer.StepEnds()) {
            return;
        }

        // The 96-pixel limit is the same one the flying patrol uses to decide on a swoop, so both
        // checks stay in step.
        int horizontalDistance = Math.Abs(body.Position.X.Whole - samus.Position.X.Whole);
        state.Action = horizontalDistance < 96
            ? KiHunterAction.SelectAcidSpit
            : KiHunterAction.StartGroundJump;
    }

    /// <summary>
    /// Faces Samus only when her X is strictly greater than the body's. The spit segment raises the
    /// spit cue, and that cue brings its own direction to SpawnKiHunterAcidFromCue, so the segment
    /// chosen here also decides which way the acid flies.
    /// </summary>
    private static void SelectKiHunterAcidSpit(RoomEnemyPlace body, KiHunterBodyState state, SamusState samus) {
        bool facingRight = body.Position.X.Whole < samus.Position.X.Whole;
        StartKiHunterAnimation(
            body,
            state,
            facingRight
                ? KiHunterSegment.SpitRight
                : KiHunterSegment.SpitLeft);
        state.Action = KiHunterAction.AnimatingOnGround;
    }

    /// <summary>
    /// Copies the body's whole position every update, so the wings land on the body exactly after
    /// the body has moved, whatever the body did.
    /// </summary>
    private static void FollowKiHunterBody(RoomEnemyPlace wings, KiHunterWingsBody partner) {
        RoomEnemyPlace kiHunterDefinition = partner.Place;
        wings.Position = wings.Position.WithWhole(kiHunterDefinition.Position.Whole);
    }

    /// <summary>
    /// The detached wings alternate between these two movements. Each Begin method resets the speed
    /// curve and sets a new centre whenever it switches one to the other.
    /// </summary>
    private IdentityTable<KiHunterWingMovement, Action<RoomEnemyPlace, KiHunterWingState, RoomLevelData>>? __Backing_RunDetachedKiHunterWingForKiHunterWingMovement;
    private IdentityTable<KiHunterWingMovement, Action<RoomEnemyPlace, KiHunterWingState, RoomLevelData>> RunDetachedKiHunterWingForKiHunterWingMovement => __Backing_RunDetachedKiHunterWingForKiHunterWingMovement ??= new(
        new Dictionary<KiHunterWingMovement, Action<RoomEnemyPlace, KiHunterWingState, RoomLevelData>> {
            [KiHunterWingMovement.Orbit] = (wings, state, level) => RunDetachedKiHunterWingOrbit(wings, state),
            [KiHunterWingMovement.FallingCollisionArc] = (wings, state, level) => RunDetachedKiHunterWingCollisionArc(wings, state, level),
        });
    private void RunDetachedKiHunterWing(
        RoomEnemyPlace wings,
        KiHunterWingState state,
        RoomLevelData level) {
        RunDetachedKiHunterWingForKiHunterWingMovement[state.WingMovement](wings, state, level);
    }

    /// <summary>
    /// Turns the wing clockwise by a speed read from the curve and places it on a 48-pixel circle
    /// around OrbitCenter, shifted by DetachedOrbitOffset. The move is direct, with no collision
    /// check. Once the angle lies in the middle half turn, the wing switches to the collision arc;
    /// otherwise the curve place is lowered for the next update.
    /// </summary>
    internal static void RunDetachedKiHunterWingOrbit(RoomEnemyPlace wings, KiHunterWingState state) {
        state.WingArcAngle = state.WingArcAngle.TurnedBy(
            DetachedWingTurn(
                state.DetachedSpeedCurvePlace.Value,
                RotationDirection.Clockwise));
        int radius = 48;
        TrigonometryAngle angle = state.WingArcAngle.ToTrigonometryAngle();
        wings.Position = wings.Position.WithWhole(
            state.OrbitCenter +
            EnemyMath.CircleOffset(angle, radius) -
            KiHunterMotionDefinitions.DetachedOrbitOffset);
        if (LiesWithinMiddleHalfTurn(state.WingArcAngle)) {
            BeginDetachedKiHunterWingCollisionArc(wings, state);
            return;
        }
        SlowDetachedKiHunterWing(state);
    }

    /// <summary>
    /// Turns the wing counterclockwise, moves it vertically along a 48-pixel circle with collision
    /// and then sets X directly, with no collision check. A vertical hit deletes the wing and puts
    /// it back at the point where it came off. Once the angle leaves the middle half turn, the wing
    /// goes back to orbiting around its current position.
    /// </summary>
    private void RunDetachedKiHunterWingCollisionArc(
        RoomEnemyPlace wings,
        KiHunterWingState state,
        RoomLevelData level) {
        state.WingArcAngle = state.WingArcAngle.TurnedBy(
            DetachedWingTurn(
                state.DetachedSpeedCurvePlace.Value,
                RotationDirection.Counterclockwise));
        int radius = 48;
        TrigonometryAngle angle = state.WingArcAngle.ToTrigonometryAngle();
        int intendedY = state.OrbitCenter.Y + EnemyMath.CircleNegativeSinePixels(angle, radius) -
                        KiHunterMotionDefinitions.FallingArcOffset.Y;
        // The vertical step is the only collision-checked move for a detached wing, so a floor or
        // ceiling met here is what ends the wing.
        if (_terrain.MoveEnemyVertically(
                level,
                wings,
                SignedSixteenSixteen.FromWholePixels(intendedY - wings.Position.Y.Whole))) {
            wings.Presence = wings.Presence.With(EnemyPresence.Deleted);
            wings.Position = wings.Position.WithWhole(state.DetachedAt);
            SlowDetachedKiHunterWing(state);
            return;
        }

        int intendedX = state.OrbitCenter.X + EnemyMath.CircleCosinePixels(angle, radius) -
                        KiHunterMotionDefinitions.FallingArcOffset.X;
        wings.Position = wings.Position.WithWholeX(intendedX);
        if (!LiesWithinMiddleHalfTurn(state.WingArcAngle)) {
            BeginDetachedKiHunterWingOrbit(wings, state);
            return;
        }
        SlowDetachedKiHunterWing(state);
    }
    /// <summary>
    /// Runs after the shared shot handling and does nothing when the wings place holds no Ki-Hunter
    /// wings entity. A dead body takes its wings with it: contact, processing and presence are all
    /// replaced, not merged with With. At or below DetachHealth, a body that Flies starts falling
    /// and its wings are detached once. Above the threshold, the wings copy the body's AI states
    /// and restart their freeze, invincibility and hurt-flash timers with the body's remaining
    /// updates, so the pair reacts as one.
    /// </summary>
    internal static void ResolveKiHunterShotAfterCommon(RoomEnemyPlace body, KiHunterBodyState bodyState) {
        RoomEnemyPlace wings = bodyState.Wings;
        if (WingsInPlace(wings) is not { } wingsEntity) {
            return;
        }
        if (body.Health == 0) {
            wings.Contact = EnemyContact.None;
            wings.Processing = EnemyProcessing.None;
            wings.Presence = EnemyPresence.Deleted;
            return;
        }
        // For example, with a DetachHealth of 100, a shot that takes the body from 120 to 90
        // starts the fall and detaches the wings. Any later shot also returns here, so the wings
        // no longer copy the body's timers.
        if (body.Health <= wingsEntity.Settings.DetachHealth) {
            if (bodyState.Flies) {
                bodyState.Action = KiHunterAction.FallingAfterWingLoss;
                bodyState.VerticalVelocity = KiHunterMotionDefinitions.WinglessFallStartVelocity;
                // The Detached check keeps a second shot from resetting the wing's flight while it
                // is already in the air.
                if (wingsEntity.State.Action != KiHunterWingAction.Detached) {
                    DetachKiHunterWings(wings, wingsEntity.State);
                }
            }
            return;
        }
        wings.AiStates = body.AiStates;
        wings.Freeze.Restart(body.Freeze.UpdatesLeft);
        wings.Invincibility.Restart(body.Invincibility.UpdatesLeft);
        wings.HurtFlash.Restart(body.HurtFlash.UpdatesLeft);
    }

    /// <summary>
    /// Starts the free flight: the angle goes to the detached start, the wing begins in Orbit, and
    /// DetachedAt and OrbitCenter are both set to where the wing is now. The speed curve starts at
    /// its start place. The wing also gets the detached animation and the PointAtOrigin frame, and
    /// With adds the OffScreen flag to its processing.
    /// </summary>
    private static void DetachKiHunterWings(RoomEnemyPlace wings, KiHunterWingState state) {
        state.WingArcAngle = KiHunterMotionDefinitions.DetachedOrbitStartAngle;
        state.Action = KiHunterWingAction.Detached;
        state.WingMovement = KiHunterWingMovement.Orbit;
        state.DetachedAt = wings.Position.Whole;
        state.OrbitCenter = state.DetachedAt;
        state.DetachedSpeedCurvePlace = KiHunterMotionDefinitions.DetachedWingClimb.StartPlace;
        StartKiHunterAnimation(wings, state, KiHunterSegment.DetachedWings);
        wings.Frame = EnemyFrameId.PointAtOrigin;
        wings.Processing = wings.Processing.With(EnemyProcessing.OffScreen);
    }

    /// <summary>
    /// Puts the new orbit's centre at the wing's current position, so the circle carries on from
    /// where the collision arc left off. The angle and curve place go back to their start values.
    /// </summary>
    private static void BeginDetachedKiHunterWingOrbit(RoomEnemyPlace wings, KiHunterWingState state) {
        state.WingMovement = KiHunterWingMovement.Orbit;
        state.DetachedSpeedCurvePlace = KiHunterMotionDefinitions.DetachedWingClimb.StartPlace;
        state.WingArcAngle = KiHunterMotionDefinitions.DetachedOrbitStartAngle;
        state.OrbitCenter = wings.Position.Whole;
    }

    /// <summary>
    /// Puts the collision arc's centre at the wing's current position, with the falling-arc start
    /// angle and a fresh curve place, so this phase starts where the orbit ended.
    /// </summary>
    private static void BeginDetachedKiHunterWingCollisionArc(RoomEnemyPlace wings, KiHunterWingState state) {
        state.WingMovement = KiHunterWingMovement.FallingCollisionArc;
        state.DetachedSpeedCurvePlace = KiHunterMotionDefinitions.DetachedWingClimb.StartPlace;
        state.WingArcAngle = KiHunterMotionDefinitions.FallingArcStartAngle;
        state.OrbitCenter = wings.Position.Whole;
    }

    /// <summary>
    /// Turns the speed at the current curve place into a turn of one step per pixel in the given
    /// direction. Both detached movements use it, each with its own direction.
    /// </summary>
    internal static AngularSpeed DetachedWingTurn(
        QuadraticSpeedCurvePlace place,
        RotationDirection direction) =>
        place.Speed.TurnOfAStepAPixelToward(direction);

    /// <summary>
    /// Steps the curve place back by StepPerPass after every update that doesn't end a phase, so
    /// the wing slows down. A result below zero is clamped to SlowestDetachedWingPlace. Each Begin
    /// method resets the place to StartPlace, so every phase starts fast again.
    /// </summary>
    private static void SlowDetachedKiHunterWing(KiHunterWingState state) {
        QuadraticSpeedCurvePlace sloweredPlace = state.DetachedSpeedCurvePlace.Value -
            KiHunterMotionDefinitions.DetachedWingClimb.StepPerPass;
        state.DetachedSpeedCurvePlace = sloweredPlace.IsNegative
            ? KiHunterMotionDefinitions.SlowestDetachedWingPlace
            : sloweredPlace;
    }

    /// <summary>
    /// True when the angle plus a quarter turn reaches at least a half turn. A quarter-turn angle
    /// gives exactly a half turn and counts as inside; an angle of zero gives only a quarter turn
    /// and does not.
    /// </summary>
    private static bool LiesWithinMiddleHalfTurn(RotationAngle angle) =>
        (angle + RotationAngle.QuarterTurn) >= RotationAngle.HalfTurn;

    /// <summary>
    /// Gives the ReturnToFlying cue the body segment to restart: flying right when heading right,
    /// flying left otherwise. Wings that still follow the body get the matching wing animation at
    /// the same moment; detached wings keep their own animation.
    /// </summary>
    private static KiHunterSegment ReturnKiHunterToSteadyAnimation(KiHunterBodyState state) {
        bool facingRight = state.Heading == HorizontalDirection.Right;
        KiHunterSegment bodySegment = facingRight ? KiHunterSegment.FlyingRight : KiHunterSegment.FlyingLeft;
        RoomEnemyPlace wings = state.Wings;
        if (WingsInPlace(wings) is { State.Action: KiHunterWingAction.FollowBody } wingsEntity) {
            StartKiHunterAnimation(
                wings,
                wingsEntity.State,
                facingRight ? KiHunterSegment.WingsRight : KiHunterSegment.WingsLeft);
        }
        return bodySegment;
    }

    private static void StartKiHunterGroundJumpFromCue(KiHunterBodyState state) =>
        state.Action = KiHunterAction.GroundJump;

    private static void StartKiHunterGroundWaitFromCue(KiHunterBodyState state) =>
        state.Action = KiHunterAction.GroundWait;

    /// <summary>
    /// The sound is queued before spawning, so it plays even when no projectile slot is free. The
    /// 24-update wait is the one GroundWait counts down after the StartWinglessThinking cue.
    /// </summary>
    private void SpawnKiHunterAcidFromCue(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        KiHunterBodyState kiHunterBodyState,
        HorizontalDirection direction) {
        _audio.QueueEnemySound(EnemySound.AcidSpit, SoundRequestPriority.Normal);
        SpawnKiHunterAcidSpit(occupant, body, direction);
        kiHunterBodyState.WaitTimer = UpdateCountdown.For(24);
    }

    /// <summary>
    /// Turns the body and any wings still following it to face the same way, each starting its
    /// flying segment from the beginning. Wings that have come off are left alone.
    /// </summary>
    private static void SetKiHunterPairFacing(
        RoomEnemyPlace body,
        KiHunterBodyState kiHunterBodyState,
        HorizontalDirection facing) {
        bool facingRight = facing == HorizontalDirection.Right;
        StartKiHunterAnimation(
            body,
            kiHunterBodyState,
            facingRight ? KiHunterSegment.FlyingRight : KiHunterSegment.FlyingLeft);
        RoomEnemyPlace wings = kiHunterBodyState.Wings;
        if (WingsInPlace(wings) is { State.Action: KiHunterWingAction.FollowBody } wingsEntity) {
            StartKiHunterAnimation(
                wings,
                wingsEntity.State,
                facingRight ? KiHunterSegment.WingsRight : KiHunterSegment.WingsLeft);
        }
    }

    /// <summary>
    /// Null whenever the wings place holds anything other than a Ki-Hunter wings entity, including
    /// nothing at all. Every caller treats null as having no wings to update.
    /// </summary>
    private static KiHunterWingsEntity? WingsInPlace(RoomEnemyPlace wings) => wings.Entity as KiHunterWingsEntity;
    /// <summary>
    /// Starting a playback always begins the segment from its first frame; the old playback is
    /// replaced, not resumed.
    /// </summary>
    private static void StartKiHunterAnimation(RoomEnemyPlace body, KiHunterBodyState state, KiHunterSegment segment) {
        state.Playback = EnemyAnimationPlayback.Start(body, KiHunterAnimations.StartingWith(segment));
    }

    private static void StartKiHunterAnimation(RoomEnemyPlace wings, KiHunterWingState state, KiHunterSegment segment) {
        state.Playback = EnemyAnimationPlayback.Start(wings, KiHunterAnimations.StartingWith(segment));
    }
    internal static EnemyBombReaction KiHunterBombReaction(Action<EnemyBombHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    internal void RunKiHunterBodyMainAi(
        RoomEnemyPlace body,
        KiHunterBodyState kiHunterBodyState,
        IEnemyAiFrame frame) {
        RunKiHunterMain(body, kiHunterBodyState, frame.Samus, frame.Level);
    }

    internal void RunKiHunterWingsMainAi(
        RoomEnemyPlace wings,
        KiHunterWingState kiHunterWingState,
        KiHunterWingsBody partner,
        IEnemyAiFrame frame) {
        RunKiHunterWingMain(wings, kiHunterWingState, partner, frame.Level);
    }

    /// <summary>
    /// Wing animations are not allowed to raise cues. Any cue throws InvalidOperationException,
    /// because the wings have no cue handler.
    /// </summary>
    internal static void AdvanceKiHunterWingsTypedAnimation(
        RoomEnemyPlace wings,
        KiHunterWingState kiHunterWingState) {
        EnemyAnimationPlayback.Advance(
            wings,
            kiHunterWingState,
            KiHunterAnimations.Segments,
            state => state.Playback,
            (state, playback) => { state.Playback = playback; },
            (state, cue) => throw new InvalidOperationException($"A Ki-Hunter wing animation raised {cue}."));
    }

    /// <summary>
    /// Advances the body playback and passes each cue to ApplyKiHunterCue. A returned segment
    /// restarts playback at the start of that segment's animation, and null lets the current
    /// playback go on.
    /// </summary>
    internal void AdvanceKiHunterBodyTypedAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        KiHunterBodyState kiHunterBodyState) {
        EnemyAnimationPlayback.Advance(
            body,
            kiHunterBodyState,
            KiHunterAnimations.Segments,
            state => state.Playback,
            (state, playback) => { state.Playback = playback; },
            (state, cue) => ApplyKiHunterCue(occupant, body, kiHunterBodyState, cue) is not { } segment
                ? null
                : new AnimationContinuation<KiHunterSegment>(
                    KiHunterAnimations.StartingWith(segment),
                    AnimationPlace.StartOfAnimation));
    }
    internal static EnemyShotReaction KiHunterShotReaction(Action<EnemyShotHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    /// <summary>
    /// Nothing happens when AllocateEnemyProjectile returns null. Otherwise the spit direction is
    /// recorded in Acid.Spits, the horizontal speed is signed toward that direction, X is moved
    /// AcidSpitReach pixels from the body in that direction and Y is set AcidSpitHeight above the
    /// body with fractions cleared. Vertical speed starts at zero, so the spit sits level until it
    /// launches.
    /// </summary>
    internal void SpawnKiHunterAcidSpit(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body,
        HorizontalDirection direction) {
        EnemyProjectile? acid = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.KiHunterAcidSpit,
            Acid,
            SpriteGraphics.SpawnedBy(occupant, body.Shading),
            new KiHunterAcidSpitAnimation(
                Acid,
                direction == HorizontalDirection.Right
                    ? KiHunterAcidSpitSegment.Right
                    : KiHunterAcidSpitSegment.Left));
        if (acid == null) {
            return;
        }
        // StartKiHunterAcidMovement later reads this state to know which way to push the acid; a
        // projectile with no entry here would have no direction to read.
        Acid.Spits.Start(acid, new KiHunterAcidState(direction));
        acid.Velocity = acid.Velocity.WithX(TowardDirection.Toward(KiHunterMotionDefinitions.AcidHorizontalSpeed, direction));
        acid.Position = acid.Position.WithWholeX(body.Position.X.Whole + TowardDirection.Toward(KiHunterMotionDefinitions.AcidSpitReach, direction));
        acid.Velocity = acid.Velocity.WithY(SignedEightEight.Zero);
        acid.Position = acid.Position.WithWholeY(body.Position.Y.Whole - KiHunterMotionDefinitions.AcidSpitHeight).WithoutFractions();
    }

    /// <summary>
    /// Runs once, when the launch cue sets the Launching motion. It switches straight to Falling
    /// and moves X 19 pixels toward the recorded direction, so from the next update on
    /// RunKiHunterAcidMovement takes over.
    /// </summary>
    internal static void StartKiHunterAcidMovement(AcidBehavior owner, EnemyProjectile projectile) {
        HorizontalDirection spat = owner.Spits.Of(projectile).Spat;
        projectile.StartMotion(owner, KiHunterAcidMotion.Falling);
        projectile.Position = projectile.Position.WithWholeX(
            projectile.Position.X.Whole + TowardDirection.Toward(19, spat));
    }

    /// <summary>
    /// Vertical motion is checked first: hitting something vertically plays the HitFloor animation
    /// and stops further movement for the update. A wall sets the horizontal speed to zero, so the
    /// acid then drops straight down. Otherwise gravity is added and the fall speed is capped at
    /// AcidFastestFall.
    /// </summary>
    internal static void RunKiHunterAcidMovement(
        AcidBehavior owner,
        EnemyProjectile projectile,
        RoomLevelData level) {
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical)) {
            projectile.StartAnimation(new KiHunterAcidSpitAnimation(owner, KiHunterAcidSpitSegment.HitFloor));
            return;
        }
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal)) {
            projectile.Velocity = projectile.Velocity.WithX(SignedEightEight.Zero);
            return;
        }
        // The cap is checked after gravity is added, so the fall speed grows until it reaches
        // AcidFastestFall and then stays there.
        SignedEightEight fallSpeed = projectile.Velocity.Y + KiHunterMotionDefinitions.AcidGravity;
        projectile.Velocity = projectile.Velocity.WithY(
            fallSpeed >= KiHunterMotionDefinitions.AcidFastestFall
                ? KiHunterMotionDefinitions.AcidFastestFall
                : fallSpeed);
    }

    /// <summary>
    /// Describe and the static __StateRegister register the same things, so a type can be
    /// registered either from an instance or from its type alone.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    /// <summary>
    /// When Begin returns false, nothing else is registered. Otherwise the node gets its write,
    /// restore and visit callbacks, and then the enums, arrays and nested types the behavior refers
    /// to are registered as well. CreateBody is registered under its full signature, with a factory
    /// that returns null for any target that is not a KiHunterBehavior. The catalog last exposes
    /// the two static members by name.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KiHunterBehavior))) {
            return;
        }
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(__writer),
            __reader => new KiHunterBehavior(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(__visitor));
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"));
        __registry.Array<EnemyDefinitionId>();
        __registry.Enum<KiHunterSegment>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment"));
        KiHunterCueCases<ApplyKiHunterCueContext, KiHunterSegment?>.__StateRegister(__registry);
        WingsFollowing.__StateRegister(__registry);
        ApplyKiHunterCueContext.__StateRegister(__registry);
        AcidBehavior.__StateRegister(__registry);
        // The signature string names CreateBody together with its four parameter types, so a
        // change to that method's parameters must be made here too.
        __registry.Method<EnemySpawnCreation<KiHunterSpawnSettings>>(
            "SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior::CreateBody(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Enemies.KiHunters.KiHunterSpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)",
            __target => __target is KiHunterBehavior behavior
                ? new EnemySpawnCreation<KiHunterSpawnSettings>(behavior.CreateBody)
                : null);
        __registry.Enum<KiHunterSegment>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment"));
        KiHunterCueCases<ApplyKiHunterCueContext, KiHunterSegment?>.__StateRegister(__registry);
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"));
        __registry.Array<EnemyDefinitionId>();
        __registry.Catalog(
            typeof(KiHunterBehavior),
            new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior"),
            new StateGraphCatalogMember("ApplyKiHunterCueCases",
                () => ApplyKiHunterCueCases),
            new StateGraphCatalogMember("WingsDefinitions",
                () => WingsDefinitions));
    }
    /// <summary>
    /// Writes only this class's own fields, since the class derives from no other state-graph node.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(__writer);
    }

    /// <summary>
    /// Each descriptor pairs the type's name with a field name, and the index gives the order in
    /// which the writer, the visitor and the reader go through the fields.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "_partOffers");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "_room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_2 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "_terrain");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_3 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "_projectiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_4 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "_audio");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_5 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "_places");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_6 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior", "Acid");
    /// <summary>
    /// Fields(7) must equal the number of Field/Write pairs below and the count the reader expects.
    /// A new field means changing the descriptors, this writer, the visitor and the reader
    /// constructor together, all in the same order.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(IStateGraphWriter __writer)
    {
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_0);
        __writer.Write(_partOffers);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_1);
        __writer.Write(_room);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_2);
        __writer.Write(_terrain);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_3);
        __writer.Write(_projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_4);
        __writer.Write(_audio);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_5);
        __writer.Write(_places);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_6);
        __writer.Write(Acid);
    }

    /// <summary>
    /// Visits the same seven children in the same order as the writer, so anything walking the
    /// graph sees every collaborator and the acid behavior.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_0, _partOffers);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_1, _room);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_2, _terrain);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_3, _projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_4, _audio);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_5, _places);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_6, Acid);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior(__visitor);
    }
    /// <summary>
    /// Calls Created(this) before any field is read. This matters because other nodes point back to
    /// this behavior, for example WingsFollowing through _species. The fields are then read in the
    /// writer's order and with its count.
    /// </summary>
    [SetsRequiredMembers]
    private KiHunterBehavior(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_0);
        _partOffers = __reader.Read<EnemyPartOffers>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_1);
        _room = __reader.Read<EnemyRoomBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_2);
        _terrain = __reader.Read<EnemyTerrain>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_3);
        _projectiles = __reader.Read<EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_4);
        _audio = __reader.Read<EnemyAudioQueue>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_5);
        _places = __reader.Read<EnemyPlaces>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_6);
        Acid = __reader.Read<AcidBehavior>();
    }

    internal sealed partial class AcidBehavior : EnemyProjectileMotionBehavior<KiHunterAcidMotion>, IEnemyProjectileCues<KiHunterAcidSpitCue>, IStateGraphNode {
        /// <summary>
        /// The lazily built table maps acid signal cue kinds to projectile actions: StopMoving
        /// holds the projectile still, and Delete removes it.
        /// </summary>
        private static IdentityTable<KiHunterAcidSpitCueKind, Action<EnemyProjectile>>? __Backing_RunCueForKiHunterAcidSpitCueKind;
        private static IdentityTable<KiHunterAcidSpitCueKind, Action<EnemyProjectile>> RunCueForKiHunterAcidSpitCueKind => __Backing_RunCueForKiHunterAcidSpitCueKind ??= new(
            new Dictionary<KiHunterAcidSpitCueKind, Action<EnemyProjectile>> {
                [KiHunterAcidSpitCueKind.StopMoving] = projectile => projectile.HoldStill(),
                [KiHunterAcidSpitCueKind.Delete] = projectile => projectile.Delete(),
            });
        /// <summary>
        /// Wraps the projectile and this behavior in a RunCueContext and lets the cue choose its
        /// reaction. A launch cue starts the Launching motion, which Move sends to
        /// StartKiHunterAcidMovement; that call then switches the projectile to Falling.
        /// </summary>
        public void RunCue(EnemyProjectileCueContext context, KiHunterAcidSpitCue cue) {
            EnemyProjectile projectile = context.Projectile;
            cue.React(
                RunCueReactions,
                new RunCueContext(
                    projectile,
                    this));
        }
        /// <summary>
        /// Static, so the owning behavior travels in the context; the launch reaction needs it to
        /// start the motion on the right behavior.
        /// </summary>
        private static KiHunterAcidSpitCueReactions<RunCueContext> RunCueReactions { get; } = new(
            (launch, context) => context.Projectile.StartMotion(context.Owner, KiHunterAcidMotion.Launching),
            (signal, context) => RunCueForKiHunterAcidSpitCueKind[signal.Kind](context.Projectile));
        private IdentityTable<KiHunterAcidMotion, Action<EnemyProjectileMotionContext>>? __Backing_MoveForKiHunterAcidMotion;
        /// <summary>
        /// Launching runs only once and then hands over to Falling; Falling runs every update until
        /// a cue stops or deletes the projectile.
        /// </summary>
        private IdentityTable<KiHunterAcidMotion, Action<EnemyProjectileMotionContext>> MoveForKiHunterAcidMotion => __Backing_MoveForKiHunterAcidMotion ??= new(
            new Dictionary<KiHunterAcidMotion, Action<EnemyProjectileMotionContext>> {
                [KiHunterAcidMotion.Falling] = context => RunKiHunterAcidMovement(this, context.Projectile, context.Level),
                [KiHunterAcidMotion.Launching] = context => StartKiHunterAcidMovement(this, context.Projectile),
            });
        internal override void Move(
            EnemyProjectileMotionContext context,
            KiHunterAcidMotion motion) {
            MoveForKiHunterAcidMotion[motion](context);
        }
        /// <summary>
        /// Holds one KiHunterAcidState per live spit. SpawnKiHunterAcidSpit starts the entry, and
        /// StartKiHunterAcidMovement reads its direction.
        /// </summary>
        internal EnemyProjectileStates<KiHunterAcidState> Spits { get; } = new();

        public AcidBehavior() : base() {
        }
        /// <summary>
        /// Writes the base motion-behavior fields before Spits. The reader constructor calls the
        /// base constructor before reading Spits, so both sides use the same order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__writer);
            __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(__writer);
        }

        /// <summary>
        /// The type name in this descriptor has a + before AcidBehavior, the same name the node is
        /// registered under.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior", "Spits");
        /// <summary>
        /// Fields(1) matches the single Spits entry that the reader constructor reads.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_0);
            __writer.Write(Spits);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_0, Spits);
        }

        /// <summary>
        /// Visits the base-class children first and then Spits, the same order in which the writer
        /// goes through them.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(__visitor);
        }
        /// <summary>
        /// The base constructor reads the inherited state before this body runs; only then is the
        /// instance recorded with Created and Spits read.
        /// </summary>
        [SetsRequiredMembers]
        private AcidBehavior(
            IStateGraphReader __reader,
            StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_0);
            Spits = __reader.Read<EnemyProjectileStates<KiHunterAcidState>>();
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
        /// <summary>
        /// Registers the node, then Spits' state table type, the motion enum, the base behavior,
        /// the cue kind enum and table, the cue reactions and RunCueContext. The catalog exposes
        /// RunCueReactions by name.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(AcidBehavior))) {
                return;
            }
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(__writer),
                __reader => new AcidBehavior(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior(__visitor));
            EnemyProjectileStates<KiHunterAcidState>.__StateRegister(__registry);
            __registry.Enum<KiHunterAcidMotion>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidMotion"));
            EnemyProjectileMotionBehavior<KiHunterAcidMotion>.__StateRegister(__registry);
            __registry.Enum<KiHunterAcidSpitCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCueKind"));
            IdentityTable<KiHunterAcidSpitCueKind, Action<EnemyProjectile>>.__StateRegister(__registry);
            KiHunterAcidSpitCueReactions<RunCueContext>.__StateRegister(__registry);
            RunCueContext.__StateRegister(__registry);
            KiHunterAcidSpitCueReactions<RunCueContext>.__StateRegister(__registry);
            __registry.Catalog(
                typeof(AcidBehavior),
                new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior"),
                new StateGraphCatalogMember("RunCueReactions",
                    () => RunCueReactions));
        }
        /// <summary>
        /// The Mark call runs when the class's static fields are initialised, recording
        /// AcidBehavior with the catalog initialisations.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(AcidBehavior));
        private readonly partial record struct RunCueContext(
            EnemyProjectile Projectile,
            AcidBehavior Owner) : IStateGraphNode {
            /// <summary>
            /// Writes the positional constructor arguments under their bracketed names, then the
            /// properties under their plain names through WriteOwn. The shape string in
            /// __StateRegister lists the same four entries in the same order.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(IStateGraphWriter __writer)
            {
                __writer.Fields(2);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_0);
                __writer.Write(Projectile);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_1);
                __writer.Write(Owner);
                __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(__writer);
            }

            private void __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(IStateGraphWriter __writer)
            {
                __writer.Fields(2);
                __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_0);
                __writer.Write(Projectile);
                __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_1);
                __writer.Write(Owner);
            }

            /// <summary>
            /// Visits the projectile and the owning behavior, the two references the context
            /// carries.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(IStateGraphVisitor __visitor)
            {
                __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_0, Projectile);
                __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_1, Owner);
            }

            private void __StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(IStateGraphVisitor __visitor)
            {
                __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(__visitor);
            }
            void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
            /// <summary>
            /// The last argument to Node is the shape string that describes the bracketed argument
            /// entries and the plain property entries, matching what the writer writes.
            /// </summary>
            internal static void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(RunCueContext))) {
                    return;
                }
                __registry.Node(
                    new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior+RunCueContext"),
                    (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(__writer),
                    __reader => new RunCueContext(__reader, default),
                    (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext(__visitor),
                    "SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior+RunCueContext{(Projectile):&SuperMetroid.Core.Enemies.EnemyProjectile;(Owner):&SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior.AcidBehavior;Projectile:&SuperMetroid.Core.Enemies.EnemyProjectile;Owner:&SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior.AcidBehavior;}");
            }

            /// <summary>
            /// The plain-name descriptors are used by WriteOwn and by the visitor; the bracketed
            /// ones below are used only when the constructor arguments are written.
            /// </summary>
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior+RunCueContext", "Projectile");
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior+RunCueContext", "Owner");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior+RunCueContext", "(Projectile)");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_AcidBehavior_RunCueContext_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+AcidBehavior+RunCueContext", "(Owner)");
        }
    }

    private sealed partial class WingsFollowing : IStateGraphNode {
        /// <summary>
        /// The behavior whose CreateWings offers this instance serves; every wings entity created
        /// here gets it.
        /// </summary>
        private readonly KiHunterBehavior _species;
        /// <summary>
        /// The one body this instance was built for; every wing it creates is paired with that
        /// body.
        /// </summary>
        private readonly KiHunterWingsBody _partner;

        /// <summary>
        /// Rejects a missing partner. The species itself is not checked.
        /// </summary>
        internal WingsFollowing(KiHunterBehavior species, KiHunterWingsBody partner) {
            _species = species;
            _partner = Ensure.NotNull(partner, nameof(partner));
        }

        /// <summary>
        /// Runs when one of the offered wing definitions spawns. It builds a running wings entity
        /// that takes this instance's species and body partner along with the spawn's own occupant,
        /// place, shared parts and settings.
        /// </summary>
        internal EnemyOccupant CreateWings(
            RoomEnemyOccupant occupant,
            KiHunterWingsSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common) {
            return EnemyOccupant.Running(new KiHunterWingsEntity(
                _species,
                occupant,
                place,
                common,
                settings,
                _partner));
        }
        /// <summary>
        /// Writes only the two own fields; the class has no state-graph base.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(__writer);
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+WingsFollowing", "_species");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+WingsFollowing", "_partner");
        /// <summary>
        /// Fields(2) matches the two descriptors above and the count the reader constructor
        /// expects.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_0);
            __writer.Write(_species);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_1);
            __writer.Write(_partner);
        }

        /// <summary>
        /// Visits the species and the partner in the order they are written.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_0, _species);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_1, _partner);
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(__visitor);
        }
        /// <summary>
        /// Records the new instance with Created before reading the species and the partner, in the
        /// writer's order.
        /// </summary>
        [SetsRequiredMembers]
        private WingsFollowing(
            IStateGraphReader __reader,
            StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_0);
            _species = __reader.Read<KiHunterBehavior>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing_1);
            _partner = __reader.Read<KiHunterWingsBody>();
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
        /// <summary>
        /// Registers the node and also registers CreateWings by its full signature. The factory
        /// returns null for any target that is not a WingsFollowing.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(WingsFollowing))) {
                return;
            }
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+WingsFollowing"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(__writer),
                __reader => new WingsFollowing(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_WingsFollowing(__visitor));
            __registry.Method<EnemySpawnCreation<KiHunterWingsSpawnSettings>>(
                "SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+WingsFollowing::CreateWings(SuperMetroid.Core.Enemies.RoomEnemyOccupant,SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsSpawnSettings,SuperMetroid.Core.Enemies.RoomEnemyPlace,SuperMetroid.Core.Enemies.EnemyCommonParticipation)",
                __target => __target is WingsFollowing following
                    ? new EnemySpawnCreation<KiHunterWingsSpawnSettings>(following.CreateWings)
                    : null);
        }

    }

    private readonly partial record struct ApplyKiHunterCueContext(
        RoomEnemyOccupant Occupant,
        RoomEnemyPlace Place,
        KiHunterBodyState State,
        KiHunterBehavior Owner) : IStateGraphNode {
        /// <summary>
        /// Writes the four constructor arguments under their bracketed names and then the same
        /// values under their plain names through WriteOwn. This matches the shape string
        /// registered below.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(IStateGraphWriter __writer)
        {
            __writer.Fields(4);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_0);
            __writer.Write(Occupant);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_1);
            __writer.Write(Place);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_2);
            __writer.Write(State);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_3);
            __writer.Write(Owner);
            __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(__writer);
        }

        /// <summary>
        /// Writes occupant, place, state and owner, the order that the visitor and the shape string
        /// also use.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(IStateGraphWriter __writer)
        {
            __writer.Fields(4);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_0);
            __writer.Write(Occupant);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_1);
            __writer.Write(Place);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_2);
            __writer.Write(State);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_3);
            __writer.Write(Owner);
        }

        /// <summary>
        /// Visits the four references the context carries, so the body state and the owning
        /// behavior are reachable from it.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_0, Occupant);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_1, Place);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_2, State);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_3, Owner);
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(__visitor);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
        /// <summary>
        /// Registers the context node with its shape string, which lists the bracketed argument
        /// entries and then the plain property entries.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ApplyKiHunterCueContext))) {
                return;
            }
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext"),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(__writer),
                __reader => new ApplyKiHunterCueContext(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext(__visitor),
                "SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext{(Occupant):&SuperMetroid.Core.Enemies.RoomEnemyOccupant;(Place):&SuperMetroid.Core.Enemies.RoomEnemyPlace;(State):&SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyState;(Owner):&SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior;Occupant:&SuperMetroid.Core.Enemies.RoomEnemyOccupant;Place:&SuperMetroid.Core.Enemies.RoomEnemyPlace;State:&SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyState;Owner:&SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior;}");
        }

        /// <summary>
        /// The plain-name descriptors serve WriteOwn and the visitor; the bracketed ones below
        /// serve only the argument entries.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "Occupant");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "Place");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_2 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "State");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_3 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "Owner");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "(Occupant)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "(Place)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_2 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "(State)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_KiHunters_KiHunterBehavior_ApplyKiHunterCueContext_3 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterBehavior+ApplyKiHunterCueContext", "(Owner)");
    }
    /// <summary>
    /// The Mark call runs when KiHunterBehavior's static fields are initialised, recording the type
    /// with the catalog initialisations.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(KiHunterBehavior));
}
