/*
 * Sets up and runs the Crocomire boss fight. Setup either restores a defeated corpse with the
 * arena opened, or prepares a live body and tongue. Each frame, the tongue and body animations
 * advance, and Samus is pushed back by an invisible wall in front of the body. The body animation
 * carries cues: step and dust cues act directly, while signal cues go to a kind table, and the
 * FightAi signal goes on to a table keyed by state.Phase. The handlers change Phase and may return
 * the next body animation. All of this state lives in CrocomireEnemyState, which the tongue state
 * also reaches through its Crocomire property.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.Crocomire;

internal sealed partial class CrocomireFight : IStateGraphNode
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyCollision _collision;
    private readonly RoomCameraDistance _cameraDistance;
    private readonly EnemyRoomStatus _roomStatus;
    private readonly CrocomireEncounterAccess _access;
    private readonly CrocomireCombat _combat;
    private readonly EnemyPlaces _places;
    private readonly RoomBossEncounters _encounters;

    /// <summary>
    /// Both tables are built lazily on first access and cached in these fields, because their
    /// lambdas use instance members such as _access and _earthquake and so cannot be static.
    /// </summary>
    private IdentityTable<CrocomireBodyCueKind, Func<CrocomireEnemyState, SamusState, RoomLevelData, RoomEnemyPlace, CrocomireBodyAnimation?>>? _signalsByCueKind;
    private IdentityTable<CrocomirePhase, Func<CrocomireEnemyState, SamusState, CrocomireBodyAnimation?>>? _fightCuesByPhase;

    /// <summary>
    /// Copies each service out of the dependency bundle; nothing is checked for null here.
    /// </summary>
    internal CrocomireFight(CrocomireFightDependencies dependencies)
    {
        _room = dependencies.Room;
        _terrain = dependencies.Terrain;
        _projectiles = dependencies.Projectiles;
        _earthquake = dependencies.Earthquake;
        _presentation = dependencies.Presentation;
        _collision = dependencies.Collision;
        _cameraDistance = dependencies.CameraDistance;
        _roomStatus = dependencies.RoomStatus;
        _access = dependencies.Access;
        _combat = dependencies.Combat;
        _places = dependencies.Places;
        _encounters = dependencies.Encounters;
    }

    /// <summary>
    /// Marks the room's boss as Crocomire, builds the body state from its part listing together
    /// with the tongue member, and registers it with the encounter list and the boss-body
    /// presentation before choosing between corpse and fight setup.
    /// </summary>
    internal CrocomireEnemyState InitializeCrocomire(RoomEnemyOccupant occupant, RoomEnemyPlace place)
    {
        _roomStatus.Boss = AreaBoss.Crocomire;
        CrocomireEnemyState state = new(occupant, place, _places.Member(
            place, CrocomirePartListingDefinitions.Listing, EnemyDefinitionId.Crocomire, EnemyDefinitionId.CrocomireTongue));
        _encounters.Attach(state);
        _presentation.AttachBossBody(new PlacedBossBody(state.BodyParts, state));
        _presentation.BossShadings.Show(BossShadingLayer.Crocomire, state.Colours);

        // When the area mini-boss is already recorded as defeated, the body becomes a resting
        // corpse at a fixed position and radius. The arena screens are opened, and both invisible
        // walls and the bridge are cleared through published arena mutations.
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaMiniBoss))
        {
            // Rewrites the IgnoresSamus/SolidToSamus contact bits so only IgnoresSamus remains set
            // for the corpse.
            place.Contact = place.Contact.Replace(EnemyContact.IgnoresSamus | EnemyContact.SolidToSamus, EnemyContact.IgnoresSamus);
            state.RestAsCorpse();
            CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.Dead);
            place.Position = place.Position.WithWhole(CrocomireArenaDefinitions.CorpsePosition);
            place.Radius = CrocomireArenaDefinitions.CorpseRadius;

            foreach (Position16<RoomScreens> screen in CrocomireCameraDefinitions.ArenaScreens)
            {
                _room.Services.RoomScroll.Write(screen, RoomScrollState.OpenAlignedToTop);
            }

            _access.PublishCrocomireObject(CrocomireArenaDefinitions.FightWallBlock, CrocomireArenaMutation.ClearInvisibleWall);
            _access.PublishCrocomireObject(CrocomireArenaDefinitions.SpikeWallBlock, CrocomireArenaMutation.ClearInvisibleWall);
            _access.PublishCrocomireObject(CrocomireArenaDefinitions.BridgeFirstBlock, CrocomireArenaMutation.ClearBridge);
        }
        else
        {
            // Live fight: the camera tracks the boss, the idle sway animation starts, collision
            // uses per-frame hitboxes, and the screens behind the wall are written as closed.
            _cameraDistance.Request(CameraDistanceMode.BossTracking);
            CrocomireEncounterAccess.StartCrocomireBodyAnimation(state, CrocomireBodyAnimation.IdleSway);
            place.CollidesByFrameHitboxes = true;

            foreach (Position16<RoomScreens> screen in CrocomireCameraDefinitions.BehindWallScreens)
            {
                _room.Services.RoomScroll.Write(screen, RoomScrollState.Closed);
            }
        }

        return state;
    }

    /// <summary>
    /// Needs a body state such as the one InitializeCrocomire returns. The place being set up must
    /// be the same object the body recorded as its tongue; otherwise an InvalidDataException
    /// reports both ordinals.
    /// </summary>
    internal CrocomireTongueState InitializeCrocomireTongue(RoomEnemyPlace place, CrocomireEnemyState state)
    {
        // Checked before state.Tongue is read in the comparison below.
        Ensure.NotNull(state, nameof(state));

        if (state.Tongue != place)
        {
            throw new InvalidDataException($"Crocomire's tongue set up as enemy {place.Ordinal}, but his body lists enemy {state.Tongue.Ordinal} as it.");
        }

        CrocomireTongueState tongueState = new(state);

        // If the boss is already defeated, the tongue stops animating and is flagged hidden and
        // deleted. A tongue state is still returned, so the caller always gets one.
        if (_room.Services.Bosses.IsDefeated(DefeatedBosses.AreaMiniBoss))
        {
            place.Processing = place.Processing.Without(EnemyProcessing.Animates);
            place.Presence = place.Presence.With(EnemyPresence.Hidden | EnemyPresence.Deleted);
            return tongueState;
        }

        // A live tongue starts the Fight segment, collides by frame hitboxes and shares the body's
        // shading.
        CrocomireBodyLayer.StartCrocomireTongueAnimation(state, CrocomireTongueSegment.Fight);
        place.CollidesByFrameHitboxes = true;
        place.Shading = state.Body.Shading;
        return tongueState;
    }

    /// <summary>
    /// Acts only while DeathStage is Fighting. The wall sits at the body's left edge minus Samus's
    /// half-width, the farthest right Samus's centre may be. Example: body X 500, body radius 48
    /// and Samus radius 8 give wallX 444. Samus at 450 is past it, so the touch is resolved, she is
    /// snapped to 444 and WallPush is set as extra displacement.
    /// </summary>
    internal void HandleCrocomireInvisibleWall(
        RoomEnemyOccupant crocomire, CrocomireEnemyState state, SamusState samus, PseudoScrewCharge pseudoScrew)
    {
        RoomEnemyPlace body = crocomire.Place;

        if (state.DeathStage.Entry is not CrocomireDeathStage.Fighting)
        {
            return;
        }

        int wallX = body.Position.X.Whole - body.Radius.X - samus.Kinematics.Radius.X;

        // Samus at or left of the wall is untouched.
        if (wallX >= samus.Position.X.Whole)
        {
            return;
        }

        // The touch is resolved before the clamp, so it sees Samus in her unclamped, overlapping
        // position.
        _collision.ResolveOrdinaryTouch(crocomire, samus, pseudoScrew, TouchDeathAnimation.Play);
        samus.Position = samus.Position.WithWholeX(wallX);
        samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithWhole(CrocomireFightDefinitions.WallPush);
    }

    /// <summary>
    /// Static, because the tongue's playback is stored on the body state (TonguePlayback) rather
    /// than on the tongue. It advances only on the frame the tongue's animation clock expires.
    /// </summary>
    internal static void AdvanceCrocomireTongueAnimation(RoomEnemyPlace tongue, CrocomireTongueState crocomireTongueState)
    {
        CrocomireEnemyState crocomire = crocomireTongueState.Crocomire;

        if (!tongue.AnimationClock.Expire())
        {
            return;
        }

        AnimationPlace place = crocomire.TonguePlayback.Place;
        AnimationShown<CrocomireTongueSegment, EnemyFrameId> visual = SilentAnimationSegments.PlayToNextFrame(
            CrocomireAnimations.TongueSegments, crocomire.TonguePlayback.Animation, ref place);
        // PlayToNextFrame advanced a local copy of the place by ref, so it must be written back
        // into the playback record or the tongue would repeat the same frame.
        crocomire.TonguePlayback = crocomire.TonguePlayback with { Place = place };
        EnemyAnimationPlayback.Show(tongue, visual, static frame => frame);
    }

    /// <summary>
    /// On clock expiry, plays the body animation to its next frame. Any cue met on the way goes to
    /// ApplyCrocomireBodyCue; if that returns an animation, playback continues with it from its
    /// start instead.
    /// </summary>
    internal void AdvanceCrocomireBodyAnimation(RoomEnemyPlace body, CrocomireEnemyState state, SamusState samus, RoomLevelData level, int cameraX)
    {
        if (!body.AnimationClock.Expire())
        {
            return;
        }

        // Cues can move the body during playback, so the position is captured first to measure
        // that movement.
        Position16<RoomPixels> previousPosition = body.Position.Whole;

        Animation<CrocomireBodySegment> animation = state.BodyPlayback.Animation;
        AnimationPlace place = state.BodyPlayback.Place;
        AnimationShown<CrocomireBodySegment, EnemyFrameId> visual = CrocomireBodyAnimations.Segments.PlayToNextFrame(
            ref animation, ref place,
            cue => ApplyCrocomireBodyCue(state, samus, level, cameraX, cue) is { } next
                ? new AnimationContinuation<CrocomireBodySegment>(CrocomireBodyAnimations.StartingWith(next), AnimationPlace.StartOfAnimation)
                : null);
        // The animation and place were both advanced by ref and are stored back together.
        state.BodyPlayback = new AnimationPlayback<CrocomireBodySegment>(animation, place);

        // Keeps the tongue attached: if a step cue moved the body from X 400 to 396, the tongue's
        // draw offset also shifts by -4.
        state.Tongue.DrawOffset += body.Position.Whole - previousPosition;

        // The body state is passed as an argument so the static lambda captures nothing;
        // ShowCrocomireBodyFrame keeps state.BodyFrame equal to the place's shown Frame.
        EnemyAnimationPlayback.Show(body, visual, static (RoomEnemyPlace shownOn, EnemyFrameId frame, CrocomireEnemyState crocomire) =>
            ShowCrocomireBodyFrame(crocomire, shownOn, frame), state);
    }

    private static void ShowCrocomireBodyFrame(CrocomireEnemyState state, RoomEnemyPlace body, EnemyFrameId frame)
    {
        state.BodyFrame = frame;
        body.Frame = frame;
    }

    /// <summary>
    /// Packs the call's inputs and this instance into a context value, so the cue can be matched
    /// against a single static case table.
    /// </summary>
    private CrocomireBodyAnimation? ApplyCrocomireBodyCue(CrocomireEnemyState state, SamusState samus, RoomLevelData level, int cameraX, CrocomireBodyCue cue)
    {
        RoomEnemyPlace body = state.Body;
        return cue.Match(ApplyCrocomireBodyCueCases, new ApplyCrocomireBodyCueContext(state, body, cameraX, level, samus, this));
    }

    /// <summary>
    /// Step and Dust cues always return null, so the current animation keeps playing; only Signal
    /// cues can hand back a new animation. A Step can raise random foot dust and, when its
    /// condition allows, move the body by its horizontal pixels.
    /// </summary>
    private static CrocomireBodyCueCases<ApplyCrocomireBodyCueContext, CrocomireBodyAnimation?> ApplyCrocomireBodyCueCases { get; }
        = new CrocomireBodyCueCases<ApplyCrocomireBodyCueContext, CrocomireBodyAnimation?>(
            static (CrocomireBodyCue.Step step, ApplyCrocomireBodyCueContext context) =>
            {
                if (step.Move.RaisesFootDust) { context.Owner.SpawnCrocomireRandomFootDust(context.State); }
                // MoveCrocomire's result is not used here, unlike in StepTowardSpikeWall.
                if (StepMoves(step.Move.Condition, context.State, context.Body, context.CameraX)) { context.Owner.MoveCrocomire(context.Body, context.Level, step.Move.HorizontalPixels); }
                return null;
            },
            static (CrocomireBodyCue.Dust dust, ApplyCrocomireBodyCueContext context) =>
            {
                context.Owner._access.SpawnCrocomireDust(context.State, dust.Offset);
                return null;
            },
            static (CrocomireBodyCue.Signal signal, ApplyCrocomireBodyCueContext context) =>
                context.Owner.ApplyCrocomireBodySignal(context.State, context.Samus, context.Level, signal.Kind));

    /// <summary>
    /// UnlessHitPending holds back the move while a step-back is awaited, and WhileOnScreen uses
    /// the camera test below. Any value outside the three cases throws.
    /// </summary>
    private static bool StepMoves(CrocomireStepCondition condition, CrocomireEnemyState state, RoomEnemyPlace body, int cameraX) => condition switch
    {
        CrocomireStepCondition.Always => true,
        CrocomireStepCondition.UnlessHitPending => !state.StepBack.IsAwaited,
        CrocomireStepCondition.WhileOnScreen => CrocomireBodyIsOnScreen(body, cameraX),
        _ => throw new InvalidOperationException($"Undefined {nameof(CrocomireStepCondition)} {condition}."),
    };

    private IdentityTable<CrocomireBodyCueKind, Func<CrocomireEnemyState, SamusState, RoomLevelData, RoomEnemyPlace, CrocomireBodyAnimation?>> ApplyCrocomireBodySignalForCrocomireBodyCueKind
        => _signalsByCueKind ??= new IdentityTable<CrocomireBodyCueKind, Func<CrocomireEnemyState, SamusState, RoomLevelData, RoomEnemyPlace, CrocomireBodyAnimation?>>(new Dictionary<CrocomireBodyCueKind, Func<CrocomireEnemyState, SamusState, RoomLevelData, RoomEnemyPlace, CrocomireBodyAnimation?>>{
            [CrocomireBodyCueKind.FightAi] = (state, samus, level, body) => RunCrocomireFightCue(state, samus),
            [CrocomireBodyCueKind.MaybeStartProjectileAttack] = (state, samus, level, body) =>
            {
                // A random roll starts a volley: Phase becomes ProjectileAttack, the shot count
                // restarts at 0 and the attack animation begins.
                if (RollsProjectileAttack(_access.ReadCrocomireRandom()))
                {
                    state.Phase = CrocomirePhase.ProjectileAttack;
                    state.ShotsSpat = 0;
                    return CrocomireBodyAnimation.ProjectileAttack;
                }
                return null;
            },
            [CrocomireBodyCueKind.Cry] = (state, samus, level, body) =>
            {
                _access.RequestCrocomireSound(CrocomireSoundDefinitions.Cry);
                return null;
            },
            [CrocomireBodyCueKind.BigExplosionSound] = (state, samus, level, body) =>
            {
                _access.RequestCrocomireSound(CrocomireSoundDefinitions.BigExplosion);
                return null;
            },
            [CrocomireBodyCueKind.SkeletonCollapsed] = (state, samus, level, body) =>
            {
                state.MarkSkeletonCollapsed();
                return null;
            },
            [CrocomireBodyCueKind.SkeletonCollapseSound] = (state, samus, level, body) =>
            {
                _access.RequestCrocomireSound(CrocomireSoundDefinitions.SkeletonCollapse);
                return null;
            },
            [CrocomireBodyCueKind.ShakeScreen] = (state, samus, level, body) =>
            {
                _earthquake.Start(new EarthquakeShake(EarthquakeStrength.Medium, EarthquakeDirection.Vertical, EarthquakeReach.RoomBlocks), 5);
                _access.RequestCrocomireSound(CrocomireSoundDefinitions.ScreenShake);
                return null;
            },
            [CrocomireBodyCueKind.StepTowardSpikeWall] = (state, samus, level, body) =>
            {
                // When the terrain move reports true, Crocomire switches to backing off the spike
                // wall. Otherwise he stays in place and only throws up dust.
                if (MoveCrocomire(body, level, CrocomireStepDefinitions.Advance.HorizontalPixels))
                {
                    state.Phase = CrocomirePhase.BackingOffSpikeWall;
                    return CrocomireBodyAnimation.BackOffFromSpikeWall;
                }
                // One random sample picks both the side and the spread: a base of 32 signed toward
                // the chosen side, plus a spread amount also taken from that sample.
                int dustSample = _access.ReadCrocomireRandom();
                int dust = TowardDirection.Toward(32,
                    CrocomireRandomRolls.SpikeWallDustOnLeft(dustSample) ? HorizontalDirection.Left : HorizontalDirection.Right)
                    + CrocomireRandomDefinitions.SpikeWallDustSpread.Of(dustSample);
                _access.SpawnCrocomireDust(state, dust);
                return null;
            },
        });

    private CrocomireBodyAnimation? ApplyCrocomireBodySignal(CrocomireEnemyState state, SamusState samus, RoomLevelData level, CrocomireBodyCueKind kind)
    {
        RoomEnemyPlace body = state.Body;
        // Looks up the handler for the signal kind and runs it on the state's body.
        return ApplyCrocomireBodySignalForCrocomireBodyCueKind[kind].Invoke(state, samus, level, body);
    }

    private static bool RollsProjectileAttack(int sample) =>
        CrocomireRandomDefinitions.ProjectileAttack.IsTakenBy(sample);

    /// <summary>
    /// Compares the body's left edge, less 260, with the camera X. Example: X 600 and radius 40
    /// give left 560 and 300, so the test is true for cameraX 320 and false for cameraX 300.
    /// </summary>
    private static bool CrocomireBodyIsOnScreen(RoomEnemyPlace body, int cameraX)
    {
        int left = body.Position.X.Whole - body.Radius.X;
        return left - 260 < cameraX;
    }

    /// <summary>
    /// Each phase handler returns null to keep the current animation, or sets Phase and returns the
    /// animation to start for it.
    /// </summary>
    private IdentityTable<CrocomirePhase, Func<CrocomireEnemyState, SamusState, CrocomireBodyAnimation?>> RunCrocomireFightCueForCrocomirePhase
        => _fightCuesByPhase ??= new IdentityTable<CrocomirePhase, Func<CrocomireEnemyState, SamusState, CrocomireBodyAnimation?>>(new Dictionary<CrocomirePhase, Func<CrocomireEnemyState, SamusState, CrocomireBodyAnimation?>>
        {
            [CrocomirePhase.Dormant] = (state, samus) =>
            {
                // Crocomire stays dormant until Samus is horizontally closer than WakeDistance;
                // then he waits for the first hit.
                if (Math.Abs(state.Body.Position.X.Whole - samus.Position.X.Whole) >= CrocomireFightDefinitions.WakeDistance)
                {
                    return null;
                }
                state.Phase = CrocomirePhase.WaitingForFirstDamage;
                return CrocomireBodyAnimation.AwaitingHit;
            },
            [CrocomirePhase.SteppingForward] = (state, samus) =>
            {
                // Take is evaluated before StepCounter, so it is called even when StepCounter is
                // 0; in that case the phase does not change this cue.
                if (state.StepBack.Take() && state.StepCounter != 0)
                {
                    state.Phase = CrocomirePhase.SteppingBack;
                    return CrocomireBodyAnimation.StepBack;
                }
                // Having advanced left past SpikeWallChargeX, he moves into the near-spike-wall
                // charge.
                if (state.Body.Position.X.Whole < CrocomireFightDefinitions.SpikeWallChargeX)
                {
                    state.Phase = CrocomirePhase.NearSpikeWallCharge;
                    return CrocomireBodyAnimation.NearSpikeWallCharge;
                }
                return null;
            },
            [CrocomirePhase.ProjectileAttack] = (state, samus) =>
            {
                // A pending hit takes priority over the next shot.
                if (StepBackOnHit(state, CrocomirePhase.SteppingBack) is { } hit)
                {
                    return hit;
                }
                // The volley decides the next gradient from the number of shots already spat and
                // the last shot's gradient. When no gradient is left, Crocomire goes back to
                // stepping forward after a delay.
                if (CrocomireVolley.TryNextGradient(state.ShotsSpat, _access.LastShotGradient, out int nextGradient))
                {
                    state.ShotsSpat++;
                    SpawnCrocomireProjectile(state.Body, nextGradient);
                    _access.RequestCrocomireSound(CrocomireSoundDefinitions.ProjectileSpit);
                    return null;
                }
                state.Phase = CrocomirePhase.SteppingForward;
                return CrocomireBodyAnimation.StepForwardAfterDelay;
            },
            [CrocomirePhase.NearSpikeWallCharge] = (state, samus) => StepBackOnHit(state, CrocomirePhase.SteppingBack),
            [CrocomirePhase.SteppingBack] = (state, samus) =>
            {
                // Counts down without going below 0. Example: a StepCounter of 2 becomes 1 and
                // keeps stepping back; on the next cue it becomes 0 and he steps forward. A
                // StepCounter of 0 steps forward at once.
                if (state.StepCounter != 0)
                {
                    state.StepCounter--;
                }
                if (state.StepCounter != 0)
                {
                    return CrocomireBodyAnimation.SteppingBack;
                }
                state.Phase = CrocomirePhase.SteppingForward;
                return CrocomireBodyAnimation.StepForward;
            },
            [CrocomirePhase.BackingOffSpikeWall] = (state, samus) =>
            {
                // Backing off ends once X is at or beyond SpikeWallChargeX, the same line that
                // starts the charge while stepping forward.
                if (state.Body.Position.X.Whole >= CrocomireFightDefinitions.SpikeWallChargeX)
                {
                    state.Phase = CrocomirePhase.SteppingForward;
                    return CrocomireBodyAnimation.StepForward;
                }
                return null;
            },
            [CrocomirePhase.WaitingForFirstDamage] = (state, samus) => StepBackOnHit(state, CrocomirePhase.WaitingForSecondDamage),
            [CrocomirePhase.WaitingForSecondDamage] = (state, samus) => StepBackOnHit(state, CrocomirePhase.SteppingBack),
            [CrocomirePhase.PowerBombCharge] = (state, samus) =>
            {
                // Example: a StepCounter of 3 stores 2 and holds; on the next cue remaining is 1,
                // so the counter resets to 0 and he steps forward. Any value of 2 or less ends at
                // once.
                int remaining = state.StepCounter - 1;

                if (remaining < 2)
                {
                    state.StepCounter = 0;
                    state.Phase = CrocomirePhase.SteppingForward;
                    return CrocomireBodyAnimation.StepForward;
                }
                state.StepCounter = remaining;
                return null;
            },
        });

    private CrocomireBodyAnimation? RunCrocomireFightCue(CrocomireEnemyState state, SamusState samus) =>
        RunCrocomireFightCueForCrocomirePhase[state.Phase].Invoke(state, samus);

    /// <summary>
    /// Changes phase and returns StepBack only when StepBack.Take() is true; otherwise it returns
    /// null and leaves the phase unchanged.
    /// </summary>
    private static CrocomireBodyAnimation? StepBackOnHit(CrocomireEnemyState state, CrocomirePhase damagedDestination)
    {
        if (!state.StepBack.Take())
        {
            return null;
        }
        state.Phase = damagedDestination;
        return CrocomireBodyAnimation.StepBack;
    }

    /// <summary>
    /// Converts whole pixels to 16.16 fixed point and returns the terrain mover's result.
    /// </summary>
    private bool MoveCrocomire(RoomEnemyPlace body, RoomLevelData level, int pixels) =>
        _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, body, SignedSixteenSixteen.FromWholePixels(pixels));

    /// <summary>
    /// One random sample gives both the dust offset and whether it is mirrored to the other side.
    /// </summary>
    private void SpawnCrocomireRandomFootDust(CrocomireEnemyState state)
    {
        int sample = _access.ReadCrocomireRandom();
        int offset = CrocomireRandomDefinitions.FootDustOffset.Of(sample);
        if (CrocomireRandomRolls.FootDustMirrored(sample))
        {
            offset = -offset;
        }
        _access.SpawnCrocomireDust(state, offset);
    }

    internal void SpawnCrocomireProjectile(RoomEnemyPlace body, int gradient)
    {
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.CrocomireProjectile,
            _combat.MouthShot,
            SpriteGraphics.SharedIn(CrocomireColours.ProjectileShading),
            new CrocomireProjectileAnimation(_combat.MouthShot, CrocomireProjectileSegment.Mouth));

        // If the projectile engine allocates nothing, no shot is made and the method returns
        // without any other effect.
        if (projectile is null)
        {
            return;
        }

        projectile.Velocity = CrocomireFightDefinitions.SpitVelocity;
        // The shot is placed at the body's whole position plus SpitOffset with its fractions
        // cleared, then its gradient motion starts from the given gradient.
        projectile.Position = projectile.Position.WithWhole(body.Position.Whole + CrocomireFightDefinitions.SpitOffset);
        projectile.Position = projectile.Position.WithoutFractions();
        _combat.MouthShot.Gradients.Start(projectile, new CrocomireProjectileState(gradient));
    }

    private readonly partial record struct ApplyCrocomireBodyCueContext(
        CrocomireEnemyState State, RoomEnemyPlace Body, int CameraX, RoomLevelData Level, SamusState Samus, CrocomireFight Owner) : IStateGraphNode;
}
