/*
 * Runs the gold and silver ninja pirates: it registers a factory for each, places each pirate on
 * one of two posts when it spawns, and then runs a per-frame state machine keyed on
 * NinjaSpacePirateEnemyState.Action. Most action changes come from animation cues rather than from
 * the AI handlers. A handler picks a segment through StartNinjaPirateAnimation, and that segment's
 * cues later set Action, Heading, shading, sound, claw throws or signals through
 * ApplyNinjaSpacePirateCue. The state and the RoomEnemyPlace position are shared between the AI
 * step and the cue step. Signals must prime SpinSpeed and DiveSpeed before the spin-jump and
 * divekick actions step them. Thrown claws are enemy projectiles whose per-projectile state lives
 * in the nested ClawBehavior.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial class NinjaSpacePirateBehavior : IEnemySpecies, IEnemyEntityFactory
{
    /// <summary>
    /// Used only to forward PlaySound cues, so both pirate kinds share the walking pirate's sound
    /// requests.
    /// </summary>
    internal WalkingSpacePirateBehavior Walking { get; }

    /// <summary>
    /// One ClawBehavior serves every claw this behavior throws; its Claws table holds each
    /// projectile's launch speed and direction.
    /// </summary>
    internal ClawBehavior Claw { get; } = new();

    /// <summary>
    /// Stores the room services without null checks. _room supplies random numbers, _terrain the
    /// dive's vertical collision, _projectiles the claws and _effectActors the landing dust.
    /// </summary>
    internal NinjaSpacePirateBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyProjectileEngine projectiles,
        RoomEffectActors effectActors,
        WalkingSpacePirateBehavior walkingSpacePirateBehavior)
    {
        Walking = walkingSpacePirateBehavior;
        _room = room;
        _terrain = terrain;
        _projectiles = projectiles;
        _effectActors = effectActors;
    }

    /// <summary>
    /// The same registrar handles both registrations, so the null check on the first call also
    /// covers the second. Both kinds read NinjaSpacePirateSpawnSettings and differ only in the
    /// entity type they create.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar))
            .Spawns<NinjaSpacePirateSpawnSettings>(
                [EnemyDefinitionId.PirateGoldNinja],
                CreateGoldNinja);
        registrar.Spawns<NinjaSpacePirateSpawnSettings>(
                [EnemyDefinitionId.PirateSilverNinja],
                CreateSilverNinja);
    }

    /// <summary>
    /// Wraps a new gold entity as a running occupant. The silver factory below does the same with
    /// NinjaSpacePirateEntity.
    /// </summary>
    private EnemyOccupant CreateGoldNinja(
        RoomEnemyOccupant occupant,
        NinjaSpacePirateSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new GoldNinjaSpacePirateEntity(
            this, occupant, place, common, settings));
    }

    private EnemyOccupant CreateSilverNinja(
        RoomEnemyOccupant occupant,
        NinjaSpacePirateSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new NinjaSpacePirateEntity(
            this, occupant, place, common, settings));
    }

    /// <summary>
    /// Builds the spawn state and moves the place onto its starting post, so it must run before any
    /// AI step reads PostsMidpointX, LeftPostX, RightPostX or SpawnPosition.
    /// </summary>
    internal static NinjaSpacePirateEnemyState InitializeNinjaSpacePirate(
        NinjaSpacePirateSpawnSettings settings, RoomEnemyPlace place)
    {
        NinjaSpacePirateEnemyState state = new(NinjaSpacePirateAction.StandingStill);

        bool leftStart = settings.StartPost == NinjaSpacePirateStartPost.Left;
        NinjaSpacePirateSegment segmentNow = leftStart
            ? NinjaSpacePirateSegment.AwaitingSamusFacingLeft
            : NinjaSpacePirateSegment.AwaitingSamusFacingRight;
        state.Playback = new AnimationPlayback<NinjaSpacePirateSegment>(
            NinjaSpacePirateAnimations.StartingWith(segmentNow),
            AnimationPlace.StartOfAnimation);

        // The spawn X is the left post for a left start and the right post otherwise, so the
        // midpoint lies PostDistance/2 inward. For example, left at X=100 with PostDistance 64
        // gives 132, and right at X=200 gives 200-64+32=168. Odd distances truncate.
        int postMidpointX = (leftStart ? place.Position.X.Whole : place.Position.X.Whole - settings.PostDistance) + settings.PostDistance / 2;
        state.PostsMidpointX = postMidpointX;
        // The loop replays the rising half of a spin jump, adding NinjaSpinSpeedChange to the
        // speed each frame, until the covered distance reaches half the post distance. The posts
        // therefore sit where that ramp ends, which can be a little beyond PostDistance/2. Because
        // it is a do-while, a zero or negative distance still takes one step.
        SignedSixteenSixteen targetSwing = SignedSixteenSixteen.FromWholePixels(settings.PostDistance / 2);
        SignedEightEight accelerated = SignedEightEight.Zero;
        SignedSixteenSixteen swing = SignedSixteenSixteen.Zero;
        do
        {
            accelerated += SpacePirateMotionDefinitions.NinjaSpinSpeedChange;
            swing += accelerated.ToSixteenSixteenDelta();
        }
        while (swing < targetSwing);
        int swingWhole = swing.WholePixels;
        state.RightPostX = postMidpointX + swingWhole;
        state.LeftPostX = postMidpointX - swingWhole;
        // The place is snapped to the chosen post before SpawnPosition is recorded, so the stored
        // Y is the standing height the dive landing later restores.
        place.Position = place.Position.WithX(FixedCoordinate.FromWhole(leftStart ? state.LeftPostX : state.RightPostX));
        state.SpawnPosition = place.Position.Whole;

        return state;
    }

    /// <summary>
    /// Built lazily once per behavior instance. StandingStill does nothing and waits for an
    /// animation cue to set the next action. The spin, dive and walk entries take their direction
    /// from state.Heading, and only DivekickDive uses the level data.
    /// </summary>
    private IdentityTable<NinjaSpacePirateAction, Action<RoomEnemyPlace, NinjaSpacePirateEnemyState, SamusState, RoomLevelData, SamusProjectileSystem>> RunNinjaSpacePirateMainForNinjaSpacePirateAction
    {
        get => field ??= new IdentityTable<NinjaSpacePirateAction, Action<RoomEnemyPlace, NinjaSpacePirateEnemyState, SamusState, RoomLevelData, SamusProjectileSystem>>(new Dictionary<NinjaSpacePirateAction, Action<RoomEnemyPlace, NinjaSpacePirateEnemyState, SamusState, RoomLevelData, SamusProjectileSystem>>
        {
            [NinjaSpacePirateAction.StandingStill] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => { },
            [NinjaSpacePirateAction.AwaitingSamus] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => RunNinjaPirateAwaitingSamus(place, state, samus, samusProjectiles),
            [NinjaSpacePirateAction.Active] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => RunNinjaPirateActive(place, state, samus, samusProjectiles),
            [NinjaSpacePirateAction.SpinJumpRising] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => StepNinjaPirateSpinJump(place, state, state.Heading, VerticalDirection.Up),
            [NinjaSpacePirateAction.SpinJumpFalling] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => StepNinjaPirateSpinJump(place, state, state.Heading, VerticalDirection.Down),
            [NinjaSpacePirateAction.ReadyToDivekick] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => RunNinjaPirateReadyToDivekick(place, state, samus, samusProjectiles),
            [NinjaSpacePirateAction.DivekickJump] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => StepNinjaPirateDiveJump(place, state, state.Heading),
            [NinjaSpacePirateAction.DivekickDive] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => StepNinjaPirateDive(place, state, level, state.Heading),
            [NinjaSpacePirateAction.DivekickWalkToPost] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles) => StepNinjaPirateWalkToPost(place, state, state.Heading),
        });
    }

    private void RunNinjaSpacePirateMain(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus,
        RoomLevelData level, SamusProjectileSystem samusProjectiles)
    {
        // The handler for the current action runs exactly once per AI frame. Any action change it
        // makes takes effect on the next frame.
        RunNinjaSpacePirateMainForNinjaSpacePirateAction[state.Action](place, state, samus, level, samusProjectiles);
    }

    private static void RunNinjaPirateAwaitingSamus(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        // Only horizontal distance is checked. At 128 pixels or more the pirate stays idle but can
        // still flinch from shots.
        if (Math.Abs(place.Position.X.Whole - samus.Position.X.Whole) >= 128)
        {
            TryNinjaPirateProjectileFlinch(place, state, samus, samusProjectiles);
            return;
        }

        // Whenever Samus is not strictly to the right, including equal X, the pirate faces left.
        NinjaSpacePirateSegment callingOut = place.Position.X.Whole < samus.Position.X.Whole
            ? NinjaSpacePirateSegment.ActiveFacingRight
            : NinjaSpacePirateSegment.ActiveFacingLeft;
        StartNinjaPirateAnimation(place, state, callingOut);
    }

    private static void RunNinjaPirateActive(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        // Priority order is flinch, standing kick, spin jump, then claw. The first check that
        // starts an animation ends this frame's decision.
        if (TryNinjaPirateProjectileFlinch(place, state, samus, samusProjectiles))
        {
            return;
        }

        if (TryNinjaPirateStandingKick(place, state, samus))
        {
            return;
        }

        if (TryNinjaPirateSpinJump(place, state, samus))
        {
            return;
        }

        TryNinjaPirateClawAttack(place, state, samus);
    }

    private static bool TryNinjaPirateProjectileFlinch(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        // One shot flinches at a time — the pirate reacts to the highest Samus projectile that can hit enemies.
        SamusProjectile? threat = PirateFlinchFromHighestShot.Shot(
            samusProjectiles.Shots,
            shot => shot.HasEnemyCollisionPayload);
        // A shot triggers a flinch only when it is within 31 pixels of the pirate on both axes. A
        // missing shot, or one at exactly 32 pixels, is ignored.
        if (threat is null
            || Math.Abs(threat.Position.X.Whole - place.Position.X.Whole) >= 32
            || Math.Abs(threat.Position.Y.Whole - place.Position.Y.Whole) >= 32)
        {
            return false;
        }

        // The flinch faces Samus, not the shot.
        NinjaSpacePirateSegment withdrawing = place.Position.X.Whole < samus.Position.X.Whole
            ? NinjaSpacePirateSegment.FlinchFacingRight
            : NinjaSpacePirateSegment.FlinchFacingLeft;
        StartNinjaPirateAnimation(place, state, withdrawing);
        return true;
    }

    private static bool TryNinjaPirateStandingKick(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus)
    {
        // A square box of NinjaKickDistance around the pirate, with the edge excluded.
        if (Math.Abs(samus.Position.X.Whole - place.Position.X.Whole) >= SpacePirateMotionDefinitions.NinjaKickDistance
            || Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole) >= SpacePirateMotionDefinitions.NinjaKickDistance)
        {
            return false;
        }

        NinjaSpacePirateSegment kickOut = place.Position.X.Whole < samus.Position.X.Whole
            ? NinjaSpacePirateSegment.KickFacingRight
            : NinjaSpacePirateSegment.KickFacingLeft;
        StartNinjaPirateAnimation(place, state, kickOut);
        return true;
    }

    private static bool TryNinjaPirateSpinJump(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus)
    {
        // The spin jump only starts when Samus is within 31 pixels of the midpoint horizontally,
        // so it does not start while she stands near either post.
        if (Math.Abs(state.PostsMidpointX - samus.Position.X.Whole) >= 32)
        {
            return false;
        }

        // The pirate jumps toward the opposite post. Any X other than exactly LeftPostX counts as
        // the right post, so it jumps left.
        NinjaSpacePirateSegment spinning = place.Position.X.Whole == state.LeftPostX
            ? NinjaSpacePirateSegment.SpinJumpRight
            : NinjaSpacePirateSegment.SpinJumpLeft;
        StartNinjaPirateAnimation(place, state, spinning);
        return true;
    }

    private static void TryNinjaPirateClawAttack(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus)
    {
        // Claws are thrown only on frames the cadence accepts from the place's frame counter.
        if (!NinjaSpacePirateCadenceDefinitions.ClawAttack.IsDue(place.FrameCounter))
        {
            return;
        }

        // At the left post, a claw is thrown left only when Samus is level with the pirate or to
        // its left. At any other X, a claw is thrown right only when Samus is strictly to its
        // right.
        if (place.Position.X.Whole == state.LeftPostX)
        {
            if (place.Position.X.Whole < samus.Position.X.Whole)
            {
                return;
            }

            StartNinjaPirateAnimation(place, state, NinjaSpacePirateSegment.ClawAttackLeft);
            return;
        }

        if (place.Position.X.Whole >= samus.Position.X.Whole)
        {
            return;
        }

        StartNinjaPirateAnimation(place, state, NinjaSpacePirateSegment.ClawAttackRight);
    }

    /// <summary>
    /// Flinch and kick take precedence here too. Otherwise the divekick waits for Samus to come
    /// within 31 pixels of the midpoint, like the spin jump.
    /// </summary>
    private void RunNinjaPirateReadyToDivekick(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state, SamusState samus,
        SamusProjectileSystem samusProjectiles)
    {
        if (TryNinjaPirateProjectileFlinch(place, state, samus, samusProjectiles)
            || TryNinjaPirateStandingKick(place, state, samus))
        {
            return;
        }

        if (Math.Abs(state.PostsMidpointX - samus.Position.X.Whole) >= 32)
        {
            return;
        }

        // This loop only consumes random numbers: it keeps drawing while the decision accepts the
        // value and discards every result. Later random decisions in the room therefore see an
        // advanced sequence.
        while (SpacePirateDecisions.DivekickDrawnAgain.IsTakenBy(_room.Random.Generate()))
        {
        }

        // The jump direction follows the same left-post rule as the spin jump.
        StartNinjaPirateAnimation(place, state, place.Position.X.Whole == state.LeftPostX
            ? NinjaSpacePirateSegment.DivekickRightJump
            : NinjaSpacePirateSegment.DivekickLeftJump);
    }

    /// <summary>
    /// Moves the pirate by the whole part of SpinSpeed horizontally and 2 pixels vertically each
    /// frame. ResetSpinSpeed must have zeroed SpinSpeed first, so the first rising frame has no
    /// horizontal movement.
    /// </summary>
    private void StepNinjaPirateSpinJump(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state,
        HorizontalDirection direction, VerticalDirection vertical)
    {
        int speedWhole = state.SpinSpeed.WholePixels;
        place.Position = place.Position.WithWholeX(place.Position.X.Whole + TowardDirection.Toward(speedWhole, direction));
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole + TowardDirection.Toward(2, vertical));

        if (vertical == VerticalDirection.Up)
        {
            // The speed grows after the move. On the frame X reaches the midpoint (at or past it
            // going right, past it going left), the action switches to falling.
            state.SpinSpeed += SpacePirateMotionDefinitions.NinjaSpinSpeedChange;

            bool crossedApex = direction == HorizontalDirection.Right
                ? place.Position.X.Whole >= state.PostsMidpointX
                : place.Position.X.Whole < state.PostsMidpointX;
            if (crossedApex)
            {
                state.Action = NinjaSpacePirateAction.SpinJumpFalling;
            }

            return;
        }

        // Falling removes the same step that rising added, so with n rising frames the speed
        // reaches exactly zero after n falling frames. The 2n pixels climbed are also dropped,
        // which brings the pirate back to its starting height.
        state.SpinSpeed -= SpacePirateMotionDefinitions.NinjaSpinSpeedChange;
        if (!state.SpinSpeed.IsZero)
        {
            return;
        }

        // On landing, X is snapped to the target post because whole-pixel truncation of the speed
        // can leave it off the exact post.
        state.Action = NinjaSpacePirateAction.StandingStill;
        place.Position = place.Position.WithWholeX(direction == HorizontalDirection.Right
            ? state.RightPostX
            : state.LeftPostX);
        StartNinjaPirateAnimation(place, state, direction == HorizontalDirection.Right
            ? NinjaSpacePirateSegment.LandFacingRight
            : NinjaSpacePirateSegment.LandFacingLeft);
        SpawnNinjaPirateLandingDust(place);
    }

    /// <summary>
    /// Called by the StartDivekick signal so the jump phase begins at the defined start speed.
    /// </summary>
    private static void InitializeNinjaPirateDive(NinjaSpacePirateEnemyState state)
    {
        state.DiveSpeed = SpacePirateMotionDefinitions.NinjaDiveStartSpeed;
    }

    private static void StepNinjaPirateDiveJump(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state,
        HorizontalDirection direction)
    {
        // Rises by the whole part of DiveSpeed and then slows. The jump ends on the first frame
        // the speed goes negative.
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole - state.DiveSpeed.WholePixels);
        state.DiveSpeed -= SpacePirateMotionDefinitions.NinjaDiveSpeedChange;
        if (!state.DiveSpeed.IsNegative)
        {
            return;
        }

        state.Action = NinjaSpacePirateAction.DivekickDive;
        // Heading is rewritten with the value it was called with, so the dive continues in the
        // jump's direction. DiveSpeed is reloaded for the descent.
        state.Heading = direction;
        StartNinjaPirateAnimation(place, state, direction == HorizontalDirection.Right
            ? NinjaSpacePirateSegment.DivekickRightDive
            : NinjaSpacePirateSegment.DivekickLeftDive);
        state.DiveSpeed = SpacePirateMotionDefinitions.NinjaDiveStartSpeed;
    }

    internal void StepNinjaPirateDive(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state,
        RoomLevelData level, HorizontalDirection direction)
    {
        // The dive moves 5 pixels a frame horizontally, with the vertical step handed to the
        // terrain so floor collision can end it.
        place.Position = place.Position.WithWholeX(place.Position.X.Whole + TowardDirection.Toward(
            5, direction));

        bool landed = _terrain.MoveEnemyVertically(
            level, place, NinjaPirateDiveFallStep.Of(state.DiveSpeed));
        if (!landed)
        {
            state.DiveSpeed -= SpacePirateMotionDefinitions.NinjaDiveSpeedChange;
            // Without terrain contact, the dive still ends once the decremented speed is negative
            // or its whole part reaches zero.
            landed = state.DiveSpeed.IsNegative || state.DiveSpeed.WholePixels == 0;
        }

        if (!landed)
        {
            return;
        }

        state.Action = NinjaSpacePirateAction.DivekickWalkToPost;
        state.Heading = direction;
        StartNinjaPirateAnimation(place, state, direction == HorizontalDirection.Right
            ? NinjaSpacePirateSegment.WalkToRightPost
            : NinjaSpacePirateSegment.WalkToLeftPost);
        // Y is forced back to the recorded spawn height so the walk runs along the original floor
        // whatever height the terrain move left.
        place.Position = place.Position.WithWholeY(state.SpawnPosition.Y);
        SpawnNinjaPirateLandingDust(place);
    }

    /// <summary>
    /// Walks 2 pixels a frame toward the post named by the direction. Going right it stops at or
    /// past RightPostX; going left it must pass below LeftPostX. In both cases it then snaps to the
    /// post and stands still.
    /// </summary>
    private static void StepNinjaPirateWalkToPost(
        RoomEnemyPlace place, NinjaSpacePirateEnemyState state,
        HorizontalDirection direction)
    {
        place.Position = place.Position.WithWholeX(place.Position.X.Whole + TowardDirection.Toward(
            2, direction));

        bool reachedPost = direction == HorizontalDirection.Right
            ? place.Position.X.Whole >= state.RightPostX
            : place.Position.X.Whole < state.LeftPostX;
        if (!reachedPost)
        {
            return;
        }

        place.Position = place.Position.WithWholeX(direction == HorizontalDirection.Right
            ? state.RightPostX
            : state.LeftPostX);
        StartNinjaPirateAnimation(place, state, direction == HorizontalDirection.Right
            ? NinjaSpacePirateSegment.LandFacingRight
            : NinjaSpacePirateSegment.LandFacingLeft);
        state.Action = NinjaSpacePirateAction.StandingStill;
    }

    /// <summary>
    /// Two rising puffs 16 pixels apart, centered on the pirate and 28 pixels below its position.
    /// </summary>
    private void SpawnNinjaPirateLandingDust(RoomEnemyPlace place)
    {
        SpriteGraphics effectGraphics = SpriteGraphics.SharedStandard;
        _effectActors.SpawnRoomEffectActor(new Position16<RoomPixels>(
            place.Position.X.Whole - 8, place.Position.Y.Whole + 28),
            RoomEffectActorKind.RisingDustPuff, effectGraphics);
        _effectActors.SpawnRoomEffectActor(new Position16<RoomPixels>(
            place.Position.X.Whole + 8, place.Position.Y.Whole + 28),
            RoomEffectActorKind.RisingDustPuff, effectGraphics);
    }

    /// <summary>
    /// Throws one claw from the source position plus the offset. When the engine allocates no
    /// projectile, the throw is skipped and no claw state is recorded.
    /// </summary>
    internal void SpawnNinjaPirateClaw(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace source, HorizontalDirection thrown, Offset16<RoomPixels> spawnOffset)
    {
        EnemyProjectile? claw = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.PirateClaw,
            Claw,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new SpacePirateProjectileAnimation(Claw,
                thrown == HorizontalDirection.Right
                    ? SpacePirateProjectileSegment.ClawThrowingRight
                    : SpacePirateProjectileSegment.ClawThrowingLeft));
        if (claw is null)
        {
            return;
        }

        claw.Position = FixedPosition<RoomPixels>.FromWhole(source.Position.Whole + spawnOffset);
        // Registers the claw's launch speed and direction. FlyNinjaPirateClaw reads this entry on
        // every step.
        Claw.Claws.Start(claw, new NinjaPirateClawState(SpacePirateMotionDefinitions.NinjaClawLaunchSpeed, thrown));
    }

    /// <summary>
    /// Each step moves the claw along its throw by the speed StepAlongThrow returns and drops it 1
    /// pixel. The claw is deleted once it is outside the view past the far edges.
    /// </summary>
    private static void FlyNinjaPirateClaw(ClawBehavior owner, EnemyProjectile projectile, Position16<RoomPixels> camera)
    {
        // The null-forgiving access relies on SpawnNinjaPirateClaw having started state for every
        // projectile this behavior moves.
        var claw = owner.Claws.Of(projectile)!;
        HorizontalDirection thrown = claw.Thrown;
        int speed = claw.StepAlongThrow();
        projectile.Position = OffRoomPlaces.WithWholeX(projectile.Position, projectile.Position.X.Whole + TowardDirection.Toward(speed, thrown));
        projectile.Position = projectile.Position.WithWholeY(projectile.Position.Y.Whole + 1);
        if (!EnemyView.ContainsBeforeFarEdges(projectile.Position.Whole, camera))
        {
            projectile.Delete();
        }
    }

    /// <summary>
    /// Used for the divekick's random draws.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Performs the dive's vertical move and reports whether the pirate landed.
    /// </summary>
    private readonly EnemyTerrain _terrain;

    /// <summary>
    /// Enemy bullets — ninja claws and other pirate shots in a typed subsystem.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;

    /// <summary>
    /// Landing dust and other room cosmetics in a typed subsystem.
    /// </summary>
    private readonly RoomEffectActors _effectActors;

    /// <summary>
    /// Same seam as <see cref="NinjaSpacePirateCue.Signal"/>; <see cref="ApplyNinjaSpacePirateCue"/> stays a thin match.
    /// </summary>
    private IdentityTable<NinjaSpacePirateCueKind, Func<RoomEnemyPlace, NinjaSpacePirateEnemyState, SamusState, NinjaSpacePirateSegment?>> NinjaSignals
    {
        // StartActive turns the pirate toward Samus, facing left on equal X, and returns that
        // segment so the animation jumps to it. The other two signals only prime SpinSpeed and
        // DiveSpeed and return null, so the current playback continues.
        get => field ??= new IdentityTable<NinjaSpacePirateCueKind, Func<RoomEnemyPlace, NinjaSpacePirateEnemyState, SamusState, NinjaSpacePirateSegment?>>(new Dictionary<NinjaSpacePirateCueKind, Func<RoomEnemyPlace, NinjaSpacePirateEnemyState, SamusState, NinjaSpacePirateSegment?>>
        {
            [NinjaSpacePirateCueKind.StartActive] = (RoomEnemyPlace place, NinjaSpacePirateEnemyState _, SamusState samus) =>
            {
                NinjaSpacePirateSegment calling = place.Position.X.Whole < samus.Position.X.Whole
                    ? NinjaSpacePirateSegment.ActiveFacingRight
                    : NinjaSpacePirateSegment.ActiveFacingLeft;
                // Set here because the returned segment is applied by the animation advance rather
                // than by StartNinjaPirateAnimation.
                place.AnimationClock.StepOnNextUpdate();
                return calling;
            },
            [NinjaSpacePirateCueKind.ResetSpinSpeed] = (RoomEnemyPlace _, NinjaSpacePirateEnemyState state, SamusState _) =>
            {
                state.SpinSpeed = SignedEightEight.Zero;
                return null;
            },
            [NinjaSpacePirateCueKind.StartDivekick] = (RoomEnemyPlace _, NinjaSpacePirateEnemyState state, SamusState _) =>
            {
                InitializeNinjaPirateDive(state);
                return null;
            },
        });
    }

    /// <summary>Starts a segment with the published choreography — for actions the cue table already schedules.</summary>
    private static void StartNinjaPirateAnimation(RoomEnemyPlace place, NinjaSpacePirateEnemyState state, NinjaSpacePirateSegment segment)
    {
        // The playback is replaced and the clock is stepped together, so the new segment starts
        // from its first frame.
        state.Playback = new AnimationPlayback<NinjaSpacePirateSegment>(
            NinjaSpacePirateAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
    }

    private System.Nullable<NinjaSpacePirateSegment> ApplyNinjaSpacePirateCue(
        RoomEnemyOccupant occupant, RoomEnemyPlace place, NinjaSpacePirateEnemyState state, NinjaSpacePirateCue cue, SamusState samus)
    {
        // The context carries this instance so the static case table can reach instance members
        // such as SpawnNinjaPirateClaw and NinjaSignals.
        return cue.Match(ApplyNinjaSpacePirateCueCases, new ApplyNinjaSpacePirateCueContext(occupant, place, state, samus, this));
    }

    /// <summary>
    /// Every case except Signal returns null, which lets playback continue. Only a Signal that
    /// yields a segment redirects the animation.
    /// </summary>
    private static NinjaSpacePirateCueCases<ApplyNinjaSpacePirateCueContext, Nullable<NinjaSpacePirateSegment>> ApplyNinjaSpacePirateCueCases { get; } = new(
                    PlaySound: (playSound, context) => { context.Owner.Walking.RequestSpacePirateSound(playSound.Sound); return null; },
                    SetShading: (setShading, context) => { context.Place.Shading = setShading.Shading; return null; },
                    ThrowClaw: (throwClaw, context) => { context.Owner.SpawnNinjaPirateClaw(context.Occupant, context.Place, throwClaw.Throw, throwClaw.Offset); return null; },
                    Begin: (begin, context) => { context.State.Action = begin.Action; return null; },
                    BeginHeading: (begin, context) => { context.State.Action = begin.Action; context.State.Heading = begin.Heading; return null; },
                    Signal: (signal, context) => context.Owner.NinjaSignals[signal.Kind](context.Place, context.State, context.Samus)
                );

    /// <summary>
    /// Per-frame AI entry. It takes Samus, the level and Samus's shots from the frame and runs the
    /// action dispatch.
    /// </summary>
    internal void RunNinjaSpacePirateMainAi(
        RoomEnemyPlace place,
        NinjaSpacePirateEnemyState ninjaSpacePirateEnemyState,
        IEnemyAiFrame frame)
    {
        RunNinjaSpacePirateMain(place, ninjaSpacePirateEnemyState, frame.Samus, frame.Level, frame.SamusProjectiles);
    }

    /// <summary>
    /// Advances the pirate's playback and applies each cue the animation reaches, using the state's
    /// Playback property for reads and writes.
    /// </summary>
    internal void AdvanceNinjaSpacePirateTypedAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        NinjaSpacePirateEnemyState ninjaSpacePirateEnemyState,
        EnemyAnimationCueContext context)
    {
        EnemyAnimationPlayback.Advance(
            place,
            ninjaSpacePirateEnemyState,
            NinjaSpacePirateAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) =>
            {
                // A cue that yields no segment leaves the playback where the advance put it. A
                // segment restarts the playback at that segment's start.
                if (ApplyNinjaSpacePirateCue(occupant, place, ninjaSpacePirateEnemyState, cue, context.Samus) is not NinjaSpacePirateSegment segment)
                    return null;

                return new AnimationContinuation<NinjaSpacePirateSegment>(
                    NinjaSpacePirateAnimations.StartingWith(segment),
                    AnimationPlace.StartOfAnimation);
            });
    }

    /// <summary>
    /// Bundles what the static cue cases need, including the owning behavior.
    /// </summary>
    private readonly record struct ApplyNinjaSpacePirateCueContext(
        RoomEnemyOccupant Occupant,
        RoomEnemyPlace Place,
        NinjaSpacePirateEnemyState State,
        SamusState Samus,
        NinjaSpacePirateBehavior Owner);

    internal sealed partial class ClawBehavior : EnemyProjectileMotionBehavior<SingleMotion>, IEnemyProjectileCues<SpacePirateProjectileCue>
    {
        /// <summary>
        /// Maps each claw projectile to its flight state.
        /// </summary>
        internal EnemyProjectileStates<NinjaPirateClawState> Claws { get; } = new();

        public ClawBehavior() : base()
        {
        }

        /// <summary>
        /// Every motion frame flies the claw with the state recorded at spawn.
        /// </summary>
        internal override void Move(EnemyProjectileMotionContext context, SingleMotion motion)
        {
            FlyNinjaPirateClaw(this, context.Projectile, context.Camera);
        }

        /// <summary>
        /// Any cue puts the projectile into its moving motion. A FireLaser cue also moves the claw
        /// immediately, in this same call.
        /// </summary>
        public void RunCue(EnemyProjectileCueContext context, SpacePirateProjectileCue cue)
        {
            context.Projectile.StartMotion(this, SingleMotion.Moving);

            if (cue.Kind == SpacePirateProjectileCueKind.FireLaser)
            {
                FlyNinjaPirateClaw(this, context.Projectile, context.Camera);
            }
        }
    }
}
