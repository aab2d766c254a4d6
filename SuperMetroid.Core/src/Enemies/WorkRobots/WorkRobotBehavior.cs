/*
 * Runs the Work Robot species, in its powered and unpowered forms, for one room. The registrar
 * hooks create entities, and each entity calls the initializers, the per-frame fall, and the
 * animation advance. Animation cues drive walking, ledge falls, laser firing, footsteps and
 * cooldown ticks. Each powered robot is listed in a shared roster, and all of them share one glow
 * animation that StepGlow advances and paints onto them. Lasers are allocated from the projectile
 * engine and then fly on their own through the static Laser behavior.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.WorkRobots.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WorkRobots;

/// <summary>Work Robot behavior. Powered and unpowered robots share the species.</summary>
[StateGraph]
internal sealed partial class WorkRobotBehavior : IEnemySpecies, IEnemyEntityFactory, IRoomGlow
{
    /// <summary>
    /// Room services are used for the random draw that sets laser cooldown jitter.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    /// <summary>
    /// Roster of powered robots that receive glow repaints. InitializePoweredWorkRobot adds to it
    /// and RemovePoweredRobot takes away from it.
    /// </summary>
    private readonly List<RoomEnemyPlace> _poweredRobots = [];
    private readonly EnemyAudioQueue _audio;
    /// <summary>
    /// Static shared projectile behavior, so each allocated laser moves by FlyWorkRobotLaser every
    /// frame with no reference back to the robot that fired it.
    /// </summary>
    internal static readonly EnemyProjectileBehavior Laser =
        new SingleMotionProjectileBehavior(
            static context => FlyWorkRobotLaser(context.Projectile, context.Level),
            SingleMotion.Moving);

    internal WorkRobotBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio)
    {
        // The lazily built WorkRobotSignals table reads _audio when a footstep cue arrives.
        _audio = audio;
        _room = room;
        _terrain = terrain;
        _projectiles = projectiles;
    }

    // The synchronized powered-robot glow: every powered robot shares the one
    // ShowingAnimationPlayer below.
    internal readonly ShowingAnimationPlayer<WorkRobotGlowSegment, WorkRobotGlowPlace, NoAnimationCue> glow =
        ShowingAnimationPlayer<WorkRobotGlowSegment, WorkRobotGlowPlace, NoAnimationCue>.StartShowing(
            WorkRobotGlowAnimations.Segments,
            WorkRobotGlowAnimations.Restarted);

    // Whether the shared glow is running.
    internal bool GlowRuns { get; private set; }

    /// <summary>
    /// The glow frame that is currently showing, and the value WorkRobotShades maps into shading.
    /// </summary>
    internal WorkRobotGlowPlace GlowPlace => glow.Showing;

    internal PictureShading Glow =>
        PictureShading.Shaded(WorkRobotShades.Glow(GlowPlace));

    /// <summary>
    /// Unpowered robots get default reactions with no after-common hook, unlike the powered
    /// factories below.
    /// </summary>
    internal EnemyBombReaction UnpoweredWorkRobotBombReaction { get; } = new();
    internal EnemyShotReaction UnpoweredWorkRobotShotReaction { get; } = new();

    /// <summary>
    /// Sets up a powered robot: it is solid to Samus, it animates, its clock restarts after 4
    /// frames, and it stands facing left. It also joins the glow roster.
    /// </summary>
    internal WorkRobotEnemyState InitializePoweredWorkRobot(RoomEnemyPlace place)
    {
        var state = new WorkRobotEnemyState();
        _poweredRobots.Add(place);
        place.Contact = place.Contact.With(EnemyContact.SolidToSamus);
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.AnimationClock.RestartAfter(4);
        state.Playback = new(
            WorkRobotAnimations.StartingWith(WorkRobotSegment.StandingFacingLeft),
            AnimationPlace.StartOfAnimation);
        state.Facing = HorizontalDirection.Left;
        // A zero cooldown lets the first laser cue fire at once, because TryFireWorkRobotLaser
        // fires only when the countdown is zero.
        state.LaserCooldown = WrappingCountdown.Start(0);
        // Restarting here resets the shared glow cycle for every powered robot already in the
        // room, not only for the new one.
        RestartGlow();
        // The shading is painted at once, because StepGlow repaints only when the glow frame
        // changes.
        place.Shading = Glow;
        return state;
    }

    private void RestartGlow()
    {
        glow.Show(WorkRobotGlowAnimations.Restarted);
        GlowRuns = true;
    }

    internal UnpoweredWorkRobotEnemyState InitializeUnpoweredWorkRobot(
        WorkRobotSpawnSettings workRobotSpawnSettings,
        RoomEnemyPlace place)
    {
        // The pose comes from the spawn settings, so an unpowered robot can start in any
        // WorkRobotSegment.
        var state = new UnpoweredWorkRobotEnemyState(
            new AnimationPlayback<WorkRobotSegment>(
                WorkRobotAnimations.StartingWith(workRobotSpawnSettings.Pose),
                AnimationPlace.StartOfAnimation));
        place.Contact = place.Contact.With(EnemyContact.SolidToSamus);
        place.AnimationClock.Restart();
        // This stops the shared glow for the whole behavior instance. StepGlow then repaints
        // nothing until a powered robot is initialized again and calls RestartGlow.
        GlowRuns = false;
        return state;
    }

    // Advance the shared glow one frame and, when it changes, repaint the powered robots
    // in the room.
    public void StepGlow()
    {
        if (!GlowRuns)
        {
            return;
        }
        // The frame is recorded before stepping so a repaint happens only on an actual change of
        // glow frame.
        var before = GlowPlace;
        glow.Step();
        if (GlowPlace == before)
        {
            return;
        }
        var shading = Glow;
        foreach (var robot in _poweredRobots)
        {
            // Places in the roster whose current entity is not a PoweredWorkRobotEntity keep their
            // shading.
            if (robot.Entity is PoweredWorkRobotEntity)
            {
                robot.Shading = shading;
            }
        }
    }

    /// <summary>
    /// A null place throws. Removing a place that is not in the roster leaves the list unchanged.
    /// </summary>
    internal void RemovePoweredRobot(RoomEnemyPlace place) =>
        _poweredRobots.Remove(Ensure.NotNull(place, nameof(place)));

    internal static EnemyBombReaction PoweredWorkRobotBombReaction(Action<EnemyBombHitContext>? afterCommon) =>
        new()
        {
            AfterCommon = afterCommon,
        };

    /// <summary>
    /// Only falling runs every frame. Walking and firing happen through animation cues in
    /// AdvanceWorkRobotTypedAnimation.
    /// </summary>
    internal void RunWorkRobotMainAi(RoomEnemyPlace place, WorkRobotEnemyState state, IEnemyAiFrame frame) =>
        state.FallVelocity = RunWorkRobotFall(place, state.FallVelocity, frame.Level);

    // An unpowered robot is a standing pose; any cue it raises is an error.
    internal static void AdvanceUnpoweredWorkRobotTypedAnimation(
        RoomEnemyPlace place,
        UnpoweredWorkRobotEnemyState unpoweredWorkRobotEnemyState)
    {
        // Any cue from an unpowered robot's animation throws, so its segments must raise none.
        EnemyAnimationPlayback.Advance<UnpoweredWorkRobotEnemyState, WorkRobotSegment, WorkRobotCue>(
            place,
            unpoweredWorkRobotEnemyState,
            WorkRobotAnimations.Segments,
            state => state.Playback,
            static (state, playback) => state.Playback = playback,
            static (_, cue) =>
                throw new InvalidOperationException($"An unpowered Work Robot's pose raised {cue}."));
    }

    /// <summary>
    /// A cue handler that returns a segment restarts playback at the start of that segment. A
    /// handler that returns null lets the current animation continue.
    /// </summary>
    internal void AdvanceWorkRobotTypedAnimation(
        RoomEnemyPlace place,
        WorkRobotEnemyState workRobotEnemyState,
        EnemyAnimationCueContext context) =>
        EnemyAnimationPlayback.Advance<WorkRobotEnemyState, WorkRobotSegment, WorkRobotCue>(
            place,
            workRobotEnemyState,
            WorkRobotAnimations.Segments,
            state => state.Playback,
            static (state, playback) => state.Playback = playback,
            (state, cue) => ApplyWorkRobotCue(place, state, context, cue) is { } continuation
                ? new AnimationContinuation<WorkRobotSegment>(
                    WorkRobotAnimations.StartingWith(continuation),
                    AnimationPlace.StartOfAnimation)
                : null);

    /// <summary>
    /// Handlers for the three kinds of cue: move, laser, and signal. They are static and cached,
    /// and they reach the instance through the Owner field of the context record.
    /// </summary>
    private static WorkRobotCueCases<ApplyWorkRobotCueContext, WorkRobotSegment?> ApplyWorkRobotCueCases { get; } =
        new(
            static (step, reads) => reads.Owner.MoveWorkRobot(
                reads.Place,
                reads.State,
                reads.Context.Samus,
                reads.Context.Level,
                step.Move),
            static (laser, reads) => reads.Owner.TryFireWorkRobotLaser(
                reads.Place,
                reads.State,
                laser.Laser,
                laser.Firing,
                reads.Context.Camera),
            static (signal, reads) =>
            {
                // Signal cues are looked up by kind. A kind that is not in WorkRobotSignals cannot
                // be handled here.
                reads.Owner.WorkRobotSignals[signal.Kind](
                    reads.Place,
                    reads.State,
                    reads.Context.Camera);
                // Signals never redirect the animation.
                return null;
            });

    private readonly partial record struct ApplyWorkRobotCueContext(
        RoomEnemyPlace Place,
        WorkRobotEnemyState State,
        EnemyAnimationCueContext Context,
        WorkRobotBehavior Owner);

    /// <summary>
    /// Built on first use, because the footstep handler captures this instance's audio queue.
    /// </summary>
    private IdentityTable<WorkRobotCueKind, Action<RoomEnemyPlace, WorkRobotEnemyState, Position16<RoomPixels>>>
        WorkRobotSignals => field ??= new(
            new Dictionary<WorkRobotCueKind, Action<RoomEnemyPlace, WorkRobotEnemyState, Position16<RoomPixels>>>
            {
                [WorkRobotCueKind.Footstep] = (place, _, camera) =>
                {
                    // The footstep sound is queued only while the robot's origin is inside the
                    // camera window.
                    if (IsWorkRobotOriginStrictlyOnScreen(place, camera))
                    {
                        _audio.QueueEnemySound(EnemySoundEffectDefinitions.WorkRobotFootstepSound, SoundRequestPriority.Normal);
                    }
                },
                [WorkRobotCueKind.CountDownLaserCooldown] = static (_, state, _) =>
                    DecrementWorkRobotLaserCooldown(state),
            });

    // Vertical fall: while airborne the animation clock is held one more frame and the fall
    // speeds up by gravity.
    private SignedSixteenSixteen RunWorkRobotFall(
        RoomEnemyPlace place,
        SignedSixteenSixteen fallVelocity,
        RoomLevelData level)
    {
        // A true result means the vertical move met terrain. The velocity is then returned
        // unchanged and gravity is not applied.
        if (_terrain.MoveEnemyVertically(level, place, fallVelocity))
        {
            return fallVelocity;
        }

        // While airborne, the clock is held one more frame and gravity is added, so a velocity v
        // becomes v plus Gravity each frame.
        place.AnimationClock.Extend(1);
        return fallVelocity + WorkRobotMotionDefinitions.Gravity;
    }

    // ---- Shared behavior settings ------------------------------------------

    private WorkRobotSegment? ApplyWorkRobotCue(
        RoomEnemyPlace place,
        WorkRobotEnemyState state,
        EnemyAnimationCueContext context,
        WorkRobotCue cue) => cue.Match(ApplyWorkRobotCueCases, new(place, state, context, this));

    // Walk-and-scan move. Returns the wall-collision walking frame, the falling-ledge
    // animation, or null while walking normally.
    private WorkRobotSegment? MoveWorkRobot(
        RoomEnemyPlace place,
        WorkRobotEnemyState state,
        SamusState samus,
        RoomLevelData level,
        WorkRobotMoveStep step)
    {
        // Every move step also ticks the laser cooldown down by one, stopping at zero.
        DecrementWorkRobotLaserCooldown(state);
        state.Facing = step.Facing;
        // The wall case uses the terrain route that ignores non-square slopes.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
            level,
            place,
            SignedSixteenSixteen.FromWholePixels(step.HorizontalPixels)))
        {
            // Hitting a wall adds 8 frames to the cooldown before the wall animation is returned.
            state.LaserCooldown = state.LaserCooldown.AddFrames(8);
            return step.WallAnimation;
        }

        // A robot Samus stands on carries her along with its step.
        if (EnemyCollision.IsSamusStandingOn(place, samus))
        {
            // This sets only the X of Samus's extra displacement to the robot's step, so she moves
            // with it.
            samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithX(
                SignedSixteenSixteen.FromWholePixels(step.HorizontalPixels));
        }

        // Steps that have no ledge data skip the edge probe.
        if (step.Ledge is not { } ledge)
        {
            return null;
        }
        // The probe sits two radii out on the probe side. With Radius.X 8 and the probe side to
        // the right, it is offset by +16 pixels.
        var sensorDirection = 2.Toward(ledge.ProbeSide) * place.Radius.X;
        var ledgeProbe = new EnemyTerrainProbe(
            place,
            new Offset16<RoomPixels>(sensorDirection, 0));
        // A true result means the probe met ground within LedgeProbeDepth, so the robot still has
        // footing.
        var supportRestored = _terrain.MoveEnemyVertically(
            level,
            ledgeProbe,
            WorkRobotMotionDefinitions.LedgeProbeDepth);
        // Lower only when the lateral probe is supported; otherwise retain the horizontal
        // placement and enter the fall state.
        place.Position = ProbeMovementKept.AfterLedgeProbe(place.Position, ledgeProbe.Position);
        if (supportRestored)
        {
            return null;
        }

        // With no footing, the cooldown grows by 8 frames and the robot turns to the fall facing
        // before the fall animation starts.
        state.LaserCooldown = state.LaserCooldown.AddFrames(8);
        state.Facing = ledge.FallFacing;
        return ledge.FallAnimation;
    }

    /// <summary>
    /// The lower bounds are exclusive and the upper bounds inclusive over a 256 by 224 window. With
    /// camera X 100, robot X 100 fails and 356 passes.
    /// </summary>
    private static bool IsWorkRobotOriginStrictlyOnScreen(RoomEnemyPlace robot, Position16<RoomPixels> camera) =>
        robot.Position.X.Whole > camera.X &&
        robot.Position.X.Whole <= camera.X + 256 &&
        robot.Position.Y.Whole > camera.Y &&
        robot.Position.Y.Whole <= camera.Y + 224;

    // Laser-fire frame. Firing requires an expired cooldown; otherwise the cooldown counts
    // down and the animation continues.
    private WorkRobotSegment? TryFireWorkRobotLaser(
        RoomEnemyPlace robot,
        WorkRobotEnemyState state,
        WorkRobotLaser laser,
        WorkRobotSegment firingSegment,
        Position16<RoomPixels> camera)
    {
        // A cue that is not allowed to fire still ticks the countdown, so laser cues shorten the
        // wait as move steps do.
        if (!state.LaserCooldown.IsZero)
        {
            DecrementWorkRobotLaserCooldown(state);
            return null;
        }

        // The new cooldown is a random jitter plus 16. A jitter of 5 gives 21 frames.
        state.LaserCooldown = WrappingCountdown.Start(WorkRobotLaserDefinitions.CooldownJitter.Of(_room.Random.Read()) + 16);
        // The laser is spawned before the firing segment is returned, and the cooldown is already
        // set even if no projectile slot is allocated.
        SpawnWorkRobotLaser(robot, state, laser, camera);
        return firingSegment;
    }

    /// <summary>
    /// The countdown stops at zero instead of going negative.
    /// </summary>
    private static void DecrementWorkRobotLaserCooldown(WorkRobotEnemyState state) =>
        state.LaserCooldown = state.LaserCooldown.DecrementToZero();

    // ---- Separate callback settings ----------------------------------------

    // Touch reaction: pushes Samus 4 pixels away from the robot.
    private static void ResolveWorkRobotTouch(RoomEnemyPlace robot, SamusState samus)
    {
        // Samus is pushed right when the robot's whole X is less than hers, and left otherwise,
        // including when both X values are equal.
        samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithX(
            SignedSixteenSixteen.FromWholePixels(
                4.Toward(robot.Position.X.Whole < samus.Position.X.Whole
                    ? HorizontalDirection.Right
                    : HorizontalDirection.Left)));
    }

    // Shot reaction: a surviving robot plays the hit pose for its facing and Samus's side,
    // and its laser cooldown is extended.
    internal static void ResolveWorkRobotShotAfterCommon(
        RoomEnemyPlace robot,
        WorkRobotEnemyState state,
        SamusState samus)
    {
        // A robot whose health has reached zero gets no hit pose and no extra cooldown.
        if (robot.Health == 0)
        {
            return;
        }

        // When Samus and the robot share the same whole X, a left-facing robot gets
        // FacingLeftShotSamusAhead and a right-facing robot gets FacingRightShotSamusAhead.
        if (state.Facing == HorizontalDirection.Left)
        {
            state.Playback = new(
                WorkRobotAnimations.StartingWith(
                    samus.Position.X.Whole > robot.Position.X.Whole
                        ? WorkRobotSegment.FacingLeftShotSamusBehind
                        : WorkRobotSegment.FacingLeftShotSamusAhead),
                AnimationPlace.StartOfAnimation);
        }
        else
        {
            state.Playback = new(
                WorkRobotAnimations.StartingWith(
                    samus.Position.X.Whole >= robot.Position.X.Whole
                        ? WorkRobotSegment.FacingRightShotSamusAhead
                        : WorkRobotSegment.FacingRightShotSamusBehind),
                AnimationPlace.StartOfAnimation);
        }

        // The clock steps on the next update, so the new hit pose is played from then.
        robot.AnimationClock.StepOnNextUpdate();
        // The extension adds to any remaining cooldown.
        state.LaserCooldown = state.LaserCooldown.AddFrames(64);
    }

    // ---- External effects ---------------------------------------------------

    internal static void ReactToWorkRobotTouch(EnemyTouchContext context) =>
        ResolveWorkRobotTouch(context.Place, context.Samus);

    /// <summary>
    /// The powered robot's shot reaction, where the caller supplies the after-common hook, for
    /// example ResolveWorkRobotShotAfterCommon.
    /// </summary>
    internal static EnemyShotReaction WorkRobotShotReaction(Action<EnemyShotHitContext>? afterCommon) => new()
    {
        AfterCommon = afterCommon,
    };

    // Laser allocation: aimed along the robot's facing, placed 4 px ahead and 16 px up,
    // with a sound when the robot is in range of the camera.
    internal void SpawnWorkRobotLaser(
        RoomEnemyPlace robot,
        WorkRobotEnemyState state,
        WorkRobotLaser laser,
        Position16<RoomPixels> camera)
    {
        // Allocation can return null. The laser then has no velocity, no position and no sound.
        var projectile = _projectiles.AllocateEnemyProjectile(
            WorkRobotLasers.ProjectileKind(laser),
            Laser,
            SpriteGraphics.SharedStandard,
            new WorkRobotLaserAnimation(WorkRobotLaserSegment.Flare));
        if (projectile is null)
        {
            return;
        }

        // The horizontal speed follows the robot's facing. The vertical speed is set separately by
        // laser kind.
        projectile.Velocity = projectile.Velocity.WithX(WorkRobotLaserDefinitions.Speed.Toward(state.Facing));
        // Upward lasers use negative Y because Y grows downward, as the minus 16 placement offset
        // also shows.
        projectile.Velocity = projectile.Velocity.WithY(laser switch
        {
            WorkRobotLaser.Upward => -WorkRobotLaserDefinitions.DiagonalVerticalSpeed,
            WorkRobotLaser.Downward => WorkRobotLaserDefinitions.DiagonalVerticalSpeed,
            WorkRobotLaser.Horizontal => SignedEightEight.Zero,
            _ => throw new InvalidOperationException($"Undefined Work Robot laser {laser}."),
        });
        var horizontalInset = 4;
        // A robot at (200,150) facing left places its laser at (196,134).
        projectile.Position = new(
            FixedCoordinate.FromWhole(robot.Position.X.Whole + horizontalInset.Toward(state.Facing)),
            FixedCoordinate.FromWhole(robot.Position.Y.Whole - 16));
        if (WorkRobotLaserSoundRange.RequestsSound(robot.Position.Whole, robot.Radius, camera))
        {
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.WorkRobotLaserSound, SoundRequestPriority.Normal);
        }
    }

    // Laser flight: moves horizontally, then vertically, and deletes the laser on terrain contact.
    internal static void FlyWorkRobotLaser(EnemyProjectile projectile, RoomLevelData level)
    {
        // The checks short-circuit. If the horizontal move meets terrain, the vertical move is
        // skipped that frame and the laser is deleted.
        if (EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Horizontal) ||
            EnemyProjectileEngine.MoveProjectileAxis(projectile, level, Axis.Vertical))
        {
            projectile.Delete();
        }
    }

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // Both definitions share WorkRobotSpawnSettings. The casts pick the typed spawn overload
        // for each creator.
        Ensure.NotNull(registrar, nameof(registrar))
            .Spawns(
                [EnemyDefinitionId.WorkRobot],
                (EnemySpawnCreation<WorkRobotSpawnSettings>)CreatePowered);
        registrar.Spawns(
            [EnemyDefinitionId.UnpoweredWorkRobot],
            (EnemySpawnCreation<WorkRobotSpawnSettings>)CreateUnpowered);
    }

    /// <summary>
    /// Powered robots ignore the spawn settings, and their starting pose is fixed in
    /// InitializePoweredWorkRobot.
    /// </summary>
    private EnemyOccupant CreatePowered(
        RoomEnemyOccupant occupant,
        WorkRobotSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new PoweredWorkRobotEntity(this, occupant, place, common));

    /// <summary>
    /// The settings are passed on, so the unpowered entity can take its standing pose from them.
    /// </summary>
    private EnemyOccupant CreateUnpowered(
        RoomEnemyOccupant occupant,
        WorkRobotSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new UnpoweredWorkRobotEntity(this, occupant, place, common, settings));
}
