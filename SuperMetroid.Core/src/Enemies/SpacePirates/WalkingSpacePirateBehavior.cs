/*
 * Runs the walking space pirates: per-frame AI, animation cues, laser shots, and reactions to
 * shots, bombs and touches. A new pirate stands still on its first walking segment, with patrol
 * posts on either side of its spawn X. Each AI frame runs the handler for its current action; a
 * walking pirate probes floor and wall, then either steps, switches to a looking segment, or fires
 * lasers when Samus is level with it. Animation cues set the action and heading, spawn lasers
 * through the projectile engine, or pick the next segment; the nested LaserBehavior then moves
 * each laser until it leaves the view. Plain pirates and the gold ninja variant share hitbox
 * reflection but differ in how shots kill them.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial class WalkingSpacePirateBehavior : IEnemySpecies, IEnemySpawnFactory<WalkingSpacePirateSpawnSettings>, IEnemyEntityFactory
{
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyCollision _collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Static, so every behavior instance shares one reflection table, built on first use by
    /// Reflections.
    /// </summary>
    private static IdentityTable<SamusProjectileDirection, SamusProjectileDirection>? _reflections;
    /// <summary>
    /// Per instance, unlike the reflection table, because the Walking entry calls instance methods
    /// on this behavior.
    /// </summary>
    private IdentityTable<WalkingSpacePirateAction, Action<RoomEnemyPlace, WalkingSpacePirateEnemyState, SamusState, RoomLevelData>>? _mainActions;
    private EnemyShotReaction? _spacePirateShotReaction;
    private EnemyShotReaction? _goldNinjaShotReaction;

    /// <summary>
    /// Wraps a new entity that holds this behavior and the spawn settings in a running occupant.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant, WalkingSpacePirateSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
        => EnemyOccupant.Running(new WalkingSpacePirateEntity(this, occupant, place, common, settings));

    /// <summary>
    /// Maps an incoming shot direction to its bounced direction: Left gives UpRight, Right gives
    /// UpLeft, and each of the other eight listed directions gives DownFacingLeft.
    /// </summary>
    private static IdentityTable<SamusProjectileDirection, SamusProjectileDirection> Reflections => _reflections ??= new(
        new Dictionary<SamusProjectileDirection, SamusProjectileDirection>
        {
            [SamusProjectileDirection.Left] = SamusProjectileDirection.UpRight,
            [SamusProjectileDirection.Right] = SamusProjectileDirection.UpLeft,
            [SamusProjectileDirection.UpFacingRight] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.UpRight] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.DownRight] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.DownFacingRight] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.DownFacingLeft] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.DownLeft] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.UpLeft] = SamusProjectileDirection.DownFacingLeft,
            [SamusProjectileDirection.UpFacingLeft] = SamusProjectileDirection.DownFacingLeft,
        });

    /// <summary>
    /// The six walking pirate definitions this species answers for.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
    [
        EnemyDefinitionId.PirateGoldWalking,
        EnemyDefinitionId.PirateGreenWalking,
        EnemyDefinitionId.PirateGreyWalking,
        EnemyDefinitionId.PirateMagentaWalking,
        EnemyDefinitionId.PirateRedWalking,
        EnemyDefinitionId.PirateSilverWalking,
    ];
    /// <summary>
    /// One laser motion behavior per pirate behavior; SpawnPirateMotherBrainLaser passes it to the
    /// projectile engine and keeps per-shot speed and direction in its Lasers store.
    /// </summary>
    internal LaserBehavior Laser { get; } = new();

    internal WalkingSpacePirateBehavior(EnemyTerrain terrain, EnemyProjectileEngine projectiles, EnemyAudioQueue audio, EnemyCollision collision, EnemyDeathsAndDrops deathsAndDrops)
    {
        _collision = collision;
        _deathsAndDrops = deathsAndDrops;
        _audio = audio;
        _terrain = terrain;
        _projectiles = projectiles;
    }

    /// <summary>
    /// Dispatches a cue to the matching handler in ApplyWalkingSpacePirateCueCases, packing the
    /// arguments into a context so the static handlers can reach this instance. A non-null result
    /// is the segment to jump to.
    /// </summary>
    private WalkingSpacePirateSegment? ApplyWalkingSpacePirateCue(RoomEnemyOccupant occupant,WalkingSpacePirateSpawnSettings walkingSpacePirateSpawnSettings,RoomEnemyPlace place,WalkingSpacePirateEnemyState walkingSpacePirateEnemyState,WalkingSpacePirateCue cue,SamusState samus)
        => cue.Match(ApplyWalkingSpacePirateCueCases, new ApplyWalkingSpacePirateCueContext(occupant, walkingSpacePirateSpawnSettings, place, walkingSpacePirateEnemyState, samus, this));

    internal void RequestSpacePirateSound(SoundEffectId sound) => _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

    /// <summary>
    /// Starts in StandingStill with playback at the start of WalkingRight or WalkingLeft, chosen by
    /// the spawn facing. The posts sit PatrolReach pixels either side of the spawn X, each passed
    /// through OffRoomPlaces.Place; for example, X 200 and reach 64 give raw posts 264 and 136.
    /// </summary>
    internal static WalkingSpacePirateEnemyState InitializeWalkingSpacePirate(WalkingSpacePirateSpawnSettings settings, RoomEnemyPlace place)
        => new(WalkingSpacePirateAction.StandingStill)
        {
            Playback = new(WalkingSpacePirateAnimations.StartingWith(settings.Facing == HorizontalDirection.Right ? WalkingSpacePirateSegment.WalkingRight : WalkingSpacePirateSegment.WalkingLeft), AnimationPlace.StartOfAnimation),
            RightPostX = OffRoomPlaces.Place(place.Position.X.Whole + settings.PatrolReach),
            LeftPostX = OffRoomPlaces.Place(place.Position.X.Whole - settings.PatrolReach),
        };

    /// <summary>
    /// StandingStill does nothing each frame. Walking calls the left or right handler according to
    /// Heading, so a cue must set both Action and Heading before walking starts.
    /// </summary>
    private IdentityTable<WalkingSpacePirateAction, Action<RoomEnemyPlace, WalkingSpacePirateEnemyState, SamusState, RoomLevelData>> RunWalkingSpacePirateMainForWalkingSpacePirateAction => _mainActions ??= new(
        new Dictionary<WalkingSpacePirateAction, Action<RoomEnemyPlace, WalkingSpacePirateEnemyState, SamusState, RoomLevelData>>()
        {
            [WalkingSpacePirateAction.StandingStill] = (place, state, samus, level) => { },
            [WalkingSpacePirateAction.Walking] = (place, state, samus, level) => { if (state.Heading == HorizontalDirection.Left) RunWalkingSpacePirateLeft(place, state, samus, level); else RunWalkingSpacePirateRight(place, state, samus, level); },
        });
    /// <summary>
    /// The flinch check runs after the action handler, so a flinch segment replaces any segment the
    /// handler started in the same frame.
    /// </summary>
    private void RunWalkingSpacePirateMain(WalkingSpacePirateSpawnSettings walkingSpacePirateSpawnSettings, RoomEnemyPlace place, WalkingSpacePirateEnemyState state, SamusState samus, RoomLevelData level, SamusProjectileSystem samusProjectiles)
    {
        RunWalkingSpacePirateMainForWalkingSpacePirateAction[state.Action](place, state, samus, level);
        if (walkingSpacePirateSpawnSettings.ShotWatch == WalkingSpacePirateShotWatch.FlinchesFromShots)
            TryTriggerWalkingSpacePirateFlinch(place, state, samus, samusProjectiles);
    }
    /// <summary>
    /// Walks left, or ends the walk by starting a new segment. Each segment it starts replaces the
    /// playback, so walking resumes only when a later cue sets the Walking action again.
    /// </summary>
    private void RunWalkingSpacePirateLeft(RoomEnemyPlace place, WalkingSpacePirateEnemyState state, SamusState samus, RoomLevelData level)
    {
        // Samus within 16 pixels vertically takes priority: the pirate turns to fire at her and
        // skips movement this frame.
        if (WalkingSpacePirateIsVerticallyClose(place, samus)) { InstallWalkingSpacePirateAttack(place, state, samus); return; }
        // When this probe under the pirate returns false, the pirate neither steps nor turns this
        // frame.
        if (!_terrain.MoveEnemyVertically(level, place, SpacePirateMotionDefinitions.WalkingGroundProbeStep)) return;
        int oldX = place.Position.X.Whole;
        // Probes 17 pixels ahead on the left side; the right-side handler uses 16. X is put back
        // before the real step.
        place.Position = place.Position.WithWholeX(place.Position.X.Whole - 17);
        bool floorSideAvailable = _terrain.MoveEnemyVertically(level, place, SpacePirateMotionDefinitions.WalkingGroundProbeStep);
        place.Position = place.Position.WithWholeX(oldX);
        // Because of short-circuiting, the step is taken only when the side probe succeeded. The
        // pirate keeps walking only if the step returned false and its X does not lie before
        // LeftPostX; otherwise it falls through to turn.
        if (floorSideAvailable && !_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, SpacePirateMotionDefinitions.WalkingLeftStep)
            && !DistanceAcrossRoomEdge.LiesBefore(place.Position.X.Whole, state.LeftPostX))
            return;
        // Reached when the side probe fails, the step returns true, or the left post is passed.
        StartWalkingSpacePirateAnimation(place, state, WalkingSpacePirateSegment.LookingFacingLeft);
    }
    private void RunWalkingSpacePirateRight(RoomEnemyPlace place, WalkingSpacePirateEnemyState state, SamusState samus, RoomLevelData level)
    {
        if (WalkingSpacePirateIsVerticallyClose(place, samus)) { InstallWalkingSpacePirateAttack(place, state, samus); return; }
        if (!_terrain.MoveEnemyVertically(level, place, SpacePirateMotionDefinitions.WalkingGroundProbeStep)) return;
        int oldX = place.Position.X.Whole;
        // Side probe 16 pixels to the right, undone on the next-but-one line before the real step.
        place.Position = place.Position.WithWholeX(place.Position.X.Whole + 16);
        bool floorSideAvailable = _terrain.MoveEnemyVertically(level, place, SpacePirateMotionDefinitions.WalkingGroundProbeStep);
        place.Position = place.Position.WithWholeX(oldX);
        // Mirror of the left case, except the pirate continues only while its X still lies before
        // RightPostX.
        if (floorSideAvailable && !_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, SpacePirateMotionDefinitions.WalkingRightStep)
            && DistanceAcrossRoomEdge.LiesBefore(place.Position.X.Whole, state.RightPostX))
            return;
        StartWalkingSpacePirateAnimation(place, state, WalkingSpacePirateSegment.LookingFacingRight);
    }
    /// <summary>
    /// Only pirates whose spawn settings ask for flinching reach this. It reacts to at most one
    /// shot, the one that PirateFlinchFromHighestShot returns from the occupied slots.
    /// </summary>
    private static void TryTriggerWalkingSpacePirateFlinch(RoomEnemyPlace place, WalkingSpacePirateEnemyState state, SamusState samus, SamusProjectileSystem projectiles)
    {
        SamusProjectile? shot = PirateFlinchFromHighestShot.Shot(projectiles.Shots, projectile => projectile.IsOccupied);
        // The shot must be within 31 pixels on both axes: a gap of 31 flinches, while 32 on either
        // axis does not.
        if (shot is null || Math.Abs(shot.Position.X.Whole - place.Position.X.Whole) >= 32 || Math.Abs(shot.Position.Y.Whole - place.Position.Y.Whole) >= 32)
            return;
        // The pirate flinches facing Samus, not the shot. Right is chosen only when the pirate's X
        // is strictly less than Samus's X.
        StartWalkingSpacePirateAnimation(place, state, place.Position.X.Whole < samus.Position.X.Whole ? WalkingSpacePirateSegment.FlinchFacingRight : WalkingSpacePirateSegment.FlinchFacingLeft);
    }
    /// <summary>
    /// Returned by the movement cue as the next segment. If Samus is level, the pirate fires toward
    /// her; otherwise it takes the walking segment on the side away from her.
    /// </summary>
    private static WalkingSpacePirateSegment SelectWalkingSpacePirateMovement(RoomEnemyPlace place, SamusState samus)
    {
        // An equal X counts as Samus being to the right.
        bool samusRight = samus.Position.X.Whole >= place.Position.X.Whole;
        if (WalkingSpacePirateIsVerticallyClose(place, samus))
            return samusRight ? WalkingSpacePirateSegment.FireLasersRight : WalkingSpacePirateSegment.FireLasersLeft;
        return samusRight ? WalkingSpacePirateSegment.WalkingLeft : WalkingSpacePirateSegment.WalkingRight;
    }
    /// <summary>
    /// Strict bound: a vertical gap of 15 counts as close, 16 does not.
    /// </summary>
    private static bool WalkingSpacePirateIsVerticallyClose(RoomEnemyPlace place, SamusState samus) => Math.Abs(samus.Position.Y.Whole - place.Position.Y.Whole) < 16;
    /// <summary>
    /// Fires right when Samus's X is greater than or equal to the pirate's X, matching
    /// SelectWalkingSpacePirateMovement.
    /// </summary>
    private static void InstallWalkingSpacePirateAttack(RoomEnemyPlace place, WalkingSpacePirateEnemyState state, SamusState samus)
        => StartWalkingSpacePirateAnimation(place, state, samus.Position.X.Whole >= place.Position.X.Whole ? WalkingSpacePirateSegment.FireLasersRight : WalkingSpacePirateSegment.FireLasersLeft);
    /// <summary>
    /// Replaces the whole playback with the segment's start and asks the clock to step on the next
    /// update, so the new segment is picked up then rather than after the old frame's timer.
    /// </summary>
    private static void StartWalkingSpacePirateAnimation(RoomEnemyPlace place, WalkingSpacePirateEnemyState state, WalkingSpacePirateSegment segment)
    {
        state.Playback = new(WalkingSpacePirateAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Returns false, and plays no sound, when no projectile slot could be allocated.
    /// </summary>
    internal bool SpawnSpacePirateLaser(RoomEnemyOccupant source, HorizontalDirection direction, int laserHeight, PirateLaserSpeed speed)
    {
        RoomEnemyPlace place = Ensure.NotNull(source, nameof(source)).Place;
        // The muzzle is offset horizontally by Toward(24, direction) and raised by laserHeight;
        // for a pirate at Y 200 with height 8, the muzzle Y is 192.
        if (SpawnPirateMotherBrainLaser(source, new Position16<RoomPixels>(place.Position.X.Whole + TowardDirection.Toward(24, direction), place.Position.Y.Whole - laserHeight), direction, speed) is null)
            return false;
        RequestSpacePirateSound(EnemySoundEffectDefinitions.PirateMotherBrainLaserSound);
        return true;
    }
    /// <summary>
    /// Shared by walking pirates through SpawnSpacePirateLaser, and callable directly with an
    /// explicit muzzle.
    /// </summary>
    internal EnemyProjectile? SpawnPirateMotherBrainLaser(RoomEnemyOccupant source, Position16<RoomPixels> muzzle, HorizontalDirection direction, PirateLaserSpeed speed)
    {
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(RoomEnemyProjectileKind.PirateMotherBrainLaser, Laser, SpriteGraphics.SharedStandard, new SpacePirateProjectileAnimation(Laser, direction == HorizontalDirection.Right ? SpacePirateProjectileSegment.LaserRight : SpacePirateProjectileSegment.LaserLeft));
        // A null allocation returns null before any state is recorded for it.
        if (projectile is null) return null;
        projectile.Position = FixedPosition<RoomPixels>.FromWhole(muzzle);
        // The speed and direction must be stored here before any move, because FlyPirateLaser
        // reads them back through Lasers.Of.
        Laser.Lasers.Start(projectile, new(speed, direction));
        // The laser deals the shooter's definition damage.
        projectile.Damage = Ensure.NotNull(source, nameof(source)).Definition.Damage;
        // The laser can hurt Samus, does not persist after touching her, and does not block her
        // shots.
        projectile.CanDamageSamus = true; projectile.PersistsOnSamusContact = false; projectile.BlocksSamusProjectiles = false;
        return projectile;
    }
    /// <summary>
    /// Moves a laser 2 pixels per call when slow and 4 otherwise. Only leftward results go through
    /// OffRoomPlaces.Place.
    /// </summary>
    private static void FlyPirateLaser(LaserBehavior owner, EnemyProjectile projectile, global::SuperMetroid.Core.Spatial.Position16<RoomPixels> camera)
    {
        PirateLaserState state = owner.Lasers.Of(projectile);
        int distance = state.Speed == PirateLaserSpeed.Slow ? 2 : 4;
        projectile.Position = projectile.Position.WithWholeX(state.Direction == HorizontalDirection.Right ? projectile.Position.X.Whole + distance : OffRoomPlaces.Place(projectile.Position.X.Whole - distance));
        // The laser is deleted once its whole-pixel position is no longer inside the view that
        // EnemyView.ContainsBeforeFarEdges checks against the camera.
        if (!EnemyView.ContainsBeforeFarEdges(projectile.Position.Whole, camera)) projectile.Delete();
    }
    /// <summary>
    /// Returns its argument as is.
    /// </summary>
    internal static WalkingSpacePirateEnemyState RequireWalkingSpacePirateState(WalkingSpacePirateEnemyState walkingSpacePirateEnemyState) => walkingSpacePirateEnemyState;
    internal void RunWalkingSpacePirateMainAi(WalkingSpacePirateSpawnSettings walkingSpacePirateSpawnSettings,RoomEnemyPlace place,WalkingSpacePirateEnemyState walkingSpacePirateEnemyState,IEnemyAiFrame frame)
        => RunWalkingSpacePirateMain(walkingSpacePirateSpawnSettings, place, RequireWalkingSpacePirateState(walkingSpacePirateEnemyState), frame.Samus, frame.Level, frame.SamusProjectiles);
    /// <summary>
    /// Does nothing until the animation clock expires. Play then works on a local copy of the
    /// playback passed by ref, and the copy is written back afterwards.
    /// </summary>
    internal void AdvanceWalkingSpacePirateTypedAnimation(RoomEnemyOccupant occupant,WalkingSpacePirateSpawnSettings walkingSpacePirateSpawnSettings,RoomEnemyPlace place,WalkingSpacePirateEnemyState walkingSpacePirateEnemyState,EnemyAnimationCueContext context)
    {
        if (!place.AnimationClock.Expire())
            return;
        WalkingSpacePirateEnemyState state=RequireWalkingSpacePirateState(walkingSpacePirateEnemyState);
        AnimationPlayback<WalkingSpacePirateSegment> playback=state.Playback;
        // A cue that returns a segment restarts playback at that segment's start; a null result
        // lets Play carry on with the current segment. Cue handlers may change the state's Action
        // and Heading during this call.
        EnemyAnimationPlayback.Play(place, WalkingSpacePirateAnimations.Segments, ref playback, cue => ApplyWalkingSpacePirateCue(occupant, walkingSpacePirateSpawnSettings, place, walkingSpacePirateEnemyState, cue, context.Samus) is { } segment
            ? new AnimationContinuation<WalkingSpacePirateSegment>(WalkingSpacePirateAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation)
            : (AnimationContinuation<WalkingSpacePirateSegment>?)null);
        // Written back after Play, so Play's result is what the state keeps.
        state.Playback=playback;
    }

    /// <summary>
    /// Returns true when the hitbox action reflects the shot or skips the normal reaction, and
    /// false otherwise.
    /// </summary>
    internal bool ResolveSpacePirateHitboxShot(in EnemyShotContext c,PirateHitboxShotActions.PirateHitboxShotAction pirateAction)
    {
        Ensure.NotNull(pirateAction, nameof(pirateAction));
        // When the normal reaction is skipped, the shot is still registered as touching the enemy,
        // but with no impact.
        if (!pirateAction.RunsNormalReaction) c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
        if (pirateAction.Reflected is { } reflection)
        {
            // Restarts the pirate's invincibility with 10 before the shot is turned and sent on.
            c.Enemy.Invincibility.Restart(10);
            // The shot's direction must be one of the ten keys in Reflections.
            SamusProjectileDirection bounced = Reflections[c.Shot.Direction];
            c.Shot.Direction = bounced; c.Shot.FlyOn(); c.Projectiles.EnemyImpacts.ReflectFromEnemy(c.Samus, c.Shot, reflection);
            RequestSpacePirateSound(EnemySoundEffectDefinitions.WalkingPirateReflectSound);
            return true;
        }
        return !pirateAction.RunsNormalReaction;
    }


    /// <summary>
    /// Built on first use. For plain pirates the super-missile-quake hook always returns false, and
    /// lethal shots go to StartPirateDeathByOwnReaction.
    /// </summary>
    internal EnemyShotReaction SpacePirateShotReaction => _spacePirateShotReaction ??= new()
    {
        AfterSuperMissileQuake = GoOnToShotReaction,
        ShowsHitBurst = PirateHitboxShotActions.ShowsHitBurst,
        Lethal = new EnemyShotLethal.Replaced(StartPirateDeathByOwnReaction),
    };
    private static bool GoOnToShotReaction(in EnemyShotContext c) => false;
    /// <summary>
    /// A lethal ordinary hitbox shot returns false; any other lethal shot starts the big-explosion
    /// pirate death and returns true.
    /// </summary>
    private bool StartPirateDeathByOwnReaction(EnemyShotHitContext c) { if (c.HitboxShot.IsOrdinary) return false; StartPirateDeath(c); return true; }

    /// <summary>
    /// Like SpacePirateShotReaction, but the quake hook runs hitbox resolution, and the gold
    /// ninja's own burst rule and death are used.
    /// </summary>
    internal EnemyShotReaction GoldNinjaShotReaction => _goldNinjaShotReaction ??= new()
    {
        AfterSuperMissileQuake = ResolveGoldNinjaHitboxShot,
        ShowsHitBurst = PirateHitboxShotActions.GoldNinjaShowsHitBurst,
        Lethal = new EnemyShotLethal.Replaced(StartGoldNinjaDeathByOwnReaction),
    };
    /// <summary>
    /// Without frame hitboxes this returns false, and hitbox actions are not consulted.
    /// </summary>
    private bool ResolveGoldNinjaHitboxShot(in EnemyShotContext c)
        => c.UsesFrameHitboxes && ResolveSpacePirateHitboxShot(c, PirateHitboxShotActions.SelectGoldNinjaHitboxShotAction(c.Occupant, c.Shot, c.HitboxShot));
    private bool StartGoldNinjaDeathByOwnReaction(EnemyShotHitContext c)
    {
        if (c.HitboxShot.IsOrdinary) return false;
        // The position is read before the death starts, and the drop scatter is centred on it.
        var position = c.Enemy.Position.Whole;
        StartPirateDeath(c);
        _deathsAndDrops.SpawnEnemyDropScatterAround(EnemyDefinitionId.PirateGoldNinja, 5, position, c.Samus);
        return true;
    }
    /// <summary>
    /// Both lethal paths end here: a generic enemy death using the shot-kill explosion under the
    /// PirateBigExplosion rule.
    /// </summary>
    private void StartPirateDeath(EnemyShotContext c)
        => _deathsAndDrops.StartGenericEnemyDeath(c.Occupant, EnemyDeathsAndDrops.ShotKillExplosion(c.Occupant, c.ProjectileType, ShotDeathAnimationRule.PirateBigExplosion), c.Samus);

    /// <summary>
    /// Both paths resolve the touch the same way with the death animation. The only difference is
    /// that a non-ordinary hitbox touch is ignored while the pirate is frozen.
    /// </summary>
    internal void ReactToSpacePirateTouch(EnemyTouchContext context)
    {
        // The ordinary touch is matched by reference identity against EnemyReaction.OrdinaryTouch,
        // not by value.
        if (ReferenceEquals(context.HitboxTouch, EnemyReaction.OrdinaryTouch)) { _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play); return; }
        if (context.Place.Freeze.IsRunning) return;
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
    }

    /// <summary>
    /// Four cue handlers in constructor order. The first spawns a laser at the settings' speed. The
    /// second sets only the action. The third sets the action and heading. The first three return
    /// null so playback continues; the fourth returns the segment chosen by
    /// SelectWalkingSpacePirateMovement.
    /// </summary>
    private static WalkingSpacePirateCueCases<ApplyWalkingSpacePirateCueContext, WalkingSpacePirateSegment?> ApplyWalkingSpacePirateCueCases { get; } = new(
        (fireLaser, context) => { context.Owner.SpawnSpacePirateLaser(context.Occupant, fireLaser.Direction, fireLaser.LaserHeight, context.Settings.LaserSpeed); return null; },
        (begin, context) => { RequireWalkingSpacePirateState(context.State).Action = begin.Action; return null; },
        (begin, context) => { var state = RequireWalkingSpacePirateState(context.State); state.Action = begin.Action; state.Heading = begin.Heading; return null; },
        (_, context) => SelectWalkingSpacePirateMovement(context.Place, context.Samus));

    /// <summary>
    /// Both bomb reactions set only their hit-burst rule and are shared across every instance.
    /// </summary>
    internal static EnemyBombReaction SpacePirateBombReaction { get; } = new() { ShowsHitBurst = PirateHitboxShotActions.ShowsHitBurst };
    internal static EnemyBombReaction GoldNinjaBombReaction { get; } = new() { ShowsHitBurst = PirateHitboxShotActions.GoldNinjaShowsHitBurst };

    /// <summary>
    /// Bundles the cue arguments together with the owning behavior, because the cue handlers are
    /// static and need it to spawn lasers.
    /// </summary>
    private readonly record struct ApplyWalkingSpacePirateCueContext(
        RoomEnemyOccupant Occupant,
        WalkingSpacePirateSpawnSettings Settings,
        RoomEnemyPlace Place,
        WalkingSpacePirateEnemyState State,
        SamusState Samus,
        WalkingSpacePirateBehavior Owner);

    internal sealed partial class LaserBehavior : EnemyProjectileMotionBehavior<SingleMotion>, IEnemyProjectileCues<SpacePirateProjectileCue>
    {
        /// <summary>
        /// Per-projectile speed and direction, recorded when a laser spawns.
        /// </summary>
        internal EnemyProjectileStates<PirateLaserState> Lasers { get; } = new();
        public LaserBehavior() : base() { }
        /// <summary>
        /// Each motion update delegates to FlyPirateLaser.
        /// </summary>
        internal override void Move(EnemyProjectileMotionContext context, SingleMotion motion) => FlyPirateLaser(this, context.Projectile, context.Camera);
        public void RunCue(EnemyProjectileCueContext context, SpacePirateProjectileCue cue)
        {
            // Every cue puts the projectile into the Moving motion. A FireLaser cue also flies it
            // once straight away, so it moves in the same frame as the cue.
            EnemyProjectile projectile = context.Projectile; projectile.StartMotion(this, SingleMotion.Moving);
            if (cue.Kind == SpacePirateProjectileCueKind.FireLaser) WalkingSpacePirateBehavior.FlyPirateLaser(this, projectile, context.Camera);
        }
    }
}
