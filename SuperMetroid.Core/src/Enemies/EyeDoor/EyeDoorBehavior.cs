/*
 * Spawns and steers the projectiles an eye door produces: aimed shots, falling sweat drops and
 * smoke puffs. The spawn methods pick a projectile kind, a behavior and an animation, then ask the
 * projectile engine for a slot. When the engine returns no projectile they quietly do nothing;
 * otherwise the new projectile is placed relative to the door's room block. Afterwards the engine
 * calls back through the nested behavior: Move routes to flight or dripping physics, and RunCue
 * applies cues that aim, launch, stop or delete a shot. Each shot's heading, door and shared door
 * state live in the Shot behavior's Shots store, started at spawn and read by aiming and flight.
 */
namespace SuperMetroid.Core.Enemies.EyeDoor;

sealed partial class EyeDoorBehavior : IStateGraphNode
{
    /// <summary>
    /// Supplies the random generator that scatters smoke puffs.
    /// </summary>
    readonly EnemyRoomBinding _room;
    readonly Projectiles.EnemyProjectileEngine _projectiles;
    /// <summary>
    /// Behavior shared by every aimed shot. It has no initial motion, so a shot stays put until a
    /// StartFlight cue; its prepared Shot segment is what ShotAnimation returns. It also owns the
    /// per-shot state store.
    /// </summary>
    internal EyeDoorProjectileBehavior Shot { get; } =
        new(null, Rooms.Doors.EyeDoorProjectileSegment.Shot);
    /// <summary>
    /// Behavior shared by every sweat drop, which falls from the moment it is spawned.
    /// </summary>
    internal EyeDoorProjectileBehavior Sweat { get; } =
        new(EyeDoorProjectileMotion.SweatFalling);

    internal EyeDoorBehavior(
        EnemyRoomBinding room,
        Projectiles.EnemyProjectileEngine projectiles)
    {
        _room = room;
        _projectiles = projectiles;
    }

    /// <summary>
    /// Positions a freshly allocated sweat or smoke projectile by definition. Both smoke entries
    /// share one initializer and differ only in placement; the request and kind arguments are
    /// passed along for a uniform signature, and the smoke entries do not use them.
    /// </summary>
    IdentityTable<Rooms.Doors.EyeDoorProjectileDefinition,
                  Action<Rooms.Doors.EyeDoorProjectileRequest,
                         RoomEnemyProjectileKind,
                         EnemyProjectile,
                         Spatial.Position16<Spatial.RoomBlocks>>>
        SpawnEyeDoorProjectileForEyeDoorProjectileDefinition => field ??=
        new(new Dictionary<Rooms.Doors.EyeDoorProjectileDefinition,
                          Action<Rooms.Doors.EyeDoorProjectileRequest,
                                 RoomEnemyProjectileKind,
                                 EnemyProjectile,
                                 Spatial.Position16<Spatial.RoomBlocks>>>
        {
            [Rooms.Doors.EyeDoorProjectileDefinition.Sweat] = (request,
                                                                kind,
                                                                projectile,
                                                                block) =>
                InitializeEyeDoorSweat(projectile, request.Facing, block),
            [Rooms.Doors.EyeDoorProjectileDefinition.ScatteredSmoke] = (request,
                                                                       kind,
                                                                       projectile,
                                                                       block) =>
                InitializeEyeDoorSmoke(projectile,
                                       EyeDoorEffectDefinitions.ScatteredSmokePlacement,
                                       block),
            [Rooms.Doors.EyeDoorProjectileDefinition.CenteredSmoke] = (request,
                                                                      kind,
                                                                      projectile,
                                                                      block) =>
                InitializeEyeDoorSmoke(projectile,
                                       EyeDoorEffectDefinitions.CenteredSmokePlacement,
                                       block),
        });

    /// <summary>
    /// Builds a fresh animation per spawn, since the values are factories rather than shared
    /// instances. Sweat starts on its Falling segment; the two smokes use different dust-explosion
    /// animations.
    /// </summary>
    IdentityTable<Rooms.Doors.EyeDoorProjectileDefinition,
                  Func<Projectiles.EnemyProjectileAnimation>>
        EyeDoorProjectileAnimations => field ??=
        new(new Dictionary<Rooms.Doors.EyeDoorProjectileDefinition,
                          Func<Projectiles.EnemyProjectileAnimation>>
        {
            [Rooms.Doors.EyeDoorProjectileDefinition.Sweat] = () =>
                new EyeDoorSweatAnimation(Sweat,
                    Rooms.Doors.EyeDoorSweatSegment.Falling),
            [Rooms.Doors.EyeDoorProjectileDefinition.ScatteredSmoke] = () =>
                new Projectiles.DustExplosionProjectileAnimation(
                    Projectiles.DustExplosionAnimation.CorpseDustCloud),
            [Rooms.Doors.EyeDoorProjectileDefinition.CenteredSmoke] = () =>
                new Projectiles.DustExplosionProjectileAnimation(
                    Projectiles.DustExplosionAnimation.EyeDoorSmokePuff),
        });

    /// <summary>
    /// Sweat and smoke entry point. An undefined definition throws before any slot is allocated, so
    /// nothing is left half-spawned.
    /// </summary>
    public void SpawnEyeDoorProjectile(Rooms.Doors.EyeDoorProjectileRequest request)
    {
        RoomEnemyProjectileKind kind = request.Definition switch
        {
            Rooms.Doors.EyeDoorProjectileDefinition.Sweat =>
                RoomEnemyProjectileKind.EyeDoorSweat,
            Rooms.Doors.EyeDoorProjectileDefinition.ScatteredSmoke or
            Rooms.Doors.EyeDoorProjectileDefinition.CenteredSmoke =>
                RoomEnemyProjectileKind.EyeDoorSmoke,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(Rooms.Doors.EyeDoorProjectileDefinition)} {request.Definition}."),
        };
        // Sweat gets the falling Sweat behavior; both smokes stand still and only play their
        // animation.
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            kind,
            request.Definition is Rooms.Doors.EyeDoorProjectileDefinition.Sweat ? Sweat :
                Projectiles.EnemyProjectileBehavior.Still,
            SpriteGraphics.SharedStandard,
            EyeDoorProjectileAnimations[request.Definition]());
        // No free projectile slot: the request is dropped without an error.
        if (projectile is null)
        {
            return;
        }

        Spatial.Position16<Spatial.RoomBlocks> block =
            request.RoomObjectBlock;
        SpawnEyeDoorProjectileForEyeDoorProjectileDefinition[request.Definition](
            request,
            kind,
            projectile,
            block);
    }

    /// <summary>
    /// Aimed-shot entry point. The shared game state is checked first because each shot keeps a
    /// reference to it in order to learn when its door opens.
    /// </summary>
    public void SpawnEyeDoorAttack(Rooms.Doors.EyeDoorAttackRequest request,
                                   Progression.SharedGameState system)
    {
        Ensure.NotNull(system);
        EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.EyeDoorProjectile,
            Shot,
            SpriteGraphics.SharedStandard,
            new EyeDoorProjectileAnimation(Shot,
                Rooms.Doors.EyeDoorProjectileSegment.Fired));
        if (projectile is null)
        {
            return;
        }

        InitializeEyeDoorProjectile(Shot, projectile, request, system);
    }

    /// <summary>
    /// Called only after allocation succeeds. Facing is resolved before any shot state is started,
    /// so an undefined facing throws without leaving a stray state entry.
    /// </summary>
    static void InitializeEyeDoorProjectile(
        EyeDoorProjectileBehavior owner,
        EnemyProjectile projectile,
        Rooms.Doors.EyeDoorAttackRequest request,
        Progression.SharedGameState doors)
    {
        Spatial.Offset16<Spatial.RoomPixels> shotOrigin = request.Facing switch
        {
            Rooms.Doors.EyeDoorOrientation.Left =>
                EyeDoorEffectDefinitions.LeftShotOrigin,
            Rooms.Doors.EyeDoorOrientation.Right =>
                EyeDoorEffectDefinitions.RightShotOrigin,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(Rooms.Doors.EyeDoorOrientation)} {request.Facing}."),
        };
        // Registers this projectile's state in the owner's store. Aiming and flight later read it
        // back through Shots.Of.
        owner.Shots.Start(projectile,
            new EyeDoorShotState(request.Door, doors));
        // Whole-pixel position = the door block converted to room pixels, plus the facing-specific
        // muzzle offset.
        projectile.Position = projectile.Position.WithWhole(
            Spatial.RoomGridConversions.ToRoomPixels(request.RoomObjectBlock) +
            shotOrigin);
    }

    static void InitializeEyeDoorSweat(EnemyProjectile projectile,
                                       Rooms.Doors.EyeDoorOrientation facing,
                                       Spatial.Position16<Spatial.RoomBlocks> block)
    {
        // Every drop starts from the same offset on the door; facing only picks the launch
        // velocity.
        projectile.Position = projectile.Position.WithWhole(
            Spatial.RoomGridConversions.ToRoomPixels(block) +
            EyeDoorEffectDefinitions.SweatOrigin);
        projectile.Velocity = facing switch
        {
            Rooms.Doors.EyeDoorOrientation.Left =>
                EyeDoorEffectDefinitions.LeftSweatLaunch,
            Rooms.Doors.EyeDoorOrientation.Right =>
                EyeDoorEffectDefinitions.RightSweatLaunch,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(Rooms.Doors.EyeDoorOrientation)} {facing}."),
        };
    }

    /// <summary>
    /// One random value drives both the X and the Y scatter, so the two offsets are correlated
    /// within one puff.
    /// </summary>
    void InitializeEyeDoorSmoke(
        EnemyProjectile projectile,
        Projectiles.DustExplosionPlacement placement,
        Spatial.Position16<Spatial.RoomBlocks> block)
    {
        int randomValue = _room.Random.Read();
        projectile.Position = projectile.Position.WithWhole(
            Spatial.RoomGridConversions.ToRoomPixels(block) +
            EyeDoorEffectDefinitions.SmokeCentre +
            new Spatial.Offset16<Spatial.RoomPixels>(
                placement.Base.X + placement.XScatter.Of(randomValue),
                placement.Base.Y + placement.YScatter.Of(randomValue)));
        // Advances the generator only after the value is used, so each puff consumes exactly one
        // step and the next puff scatters differently.
        _room.Random.Generate();
    }

    /// <summary>
    /// Per-frame flight for a launched shot: move, then steer, then check the door.
    /// </summary>
    internal static void FlyEyeDoorProjectile(EyeDoorProjectileBehavior owner,
                                              EnemyProjectile projectile,
                                              Rooms.LevelData.RoomLevelData level)
    {
        // The || short-circuits, so when the horizontal move is blocked the vertical move is
        // skipped for that frame.
        bool blocked =
            Projectiles.EnemyProjectileEngine.MoveProjectileAxis(
                projectile,
                level,
                Spatial.Axis.Horizontal,
                EyeDoorEffectCollision.Rule) ||
            Projectiles.EnemyProjectileEngine.MoveProjectileAxis(
                projectile,
                level,
                Spatial.Axis.Vertical,
                EyeDoorEffectCollision.Rule);
        // Hitting terrain ends the flight at once; the steering below is skipped.
        if (blocked)
        {
            StartEyeDoorProjectileImpact(owner, projectile);
            return;
        }

        var state = owner.Shots.Of(projectile);
        // Adds a small acceleration along the stored heading every frame, so the shot keeps
        // curving toward the angle chosen at aim time. The quarter-turn and half-turn offsets turn
        // one sine lookup into the X and Y components, matching how AimEyeDoorProjectileAtSamus
        // sets the initial velocity.
        projectile.Velocity = projectile.Velocity.WithX(
            projectile.Velocity.X + ReadEyeDoorAcceleration(
                state.Heading + Spatial.TrigonometryAngle.QuarterTurn));
        projectile.Velocity = projectile.Velocity.WithY(
            projectile.Velocity.Y + ReadEyeDoorAcceleration(
                state.Heading + Spatial.TrigonometryAngle.HalfTurn));
        // Once its door has been opened, the shot bursts even in open air.
        if (state.Doors.HasOpenedDoor(state.Door))
        {
            StartEyeDoorProjectileImpact(owner, projectile);
        }
    }

    /// <summary>
    /// Per-frame physics for a sweat drop: drift sideways, fall, and settle when it lands.
    /// </summary>
    internal static void DripEyeDoorSweat(EyeDoorProjectileBehavior owner,
                                          EnemyProjectile projectile,
                                          Rooms.LevelData.RoomLevelData level)
    {
        // The horizontal result is ignored, so striking a wall does not stop the drop's fall.
        Projectiles.EnemyProjectileEngine.MoveProjectileAxis(
            projectile,
            level,
            Spatial.Axis.Horizontal,
            EyeDoorEffectCollision.Rule);
        bool blocked =
            Projectiles.EnemyProjectileEngine.MoveProjectileAxis(
                projectile,
                level,
                Spatial.Axis.Vertical,
                EyeDoorEffectCollision.Rule);
        // While the drop is still rising (negative Y velocity) or has not touched anything below,
        // gravity keeps accumulating. A vertical block only counts as landing when the drop is
        // moving down or is at rest.
        if (projectile.Velocity.Y.IsNegative | !blocked)
        {
            projectile.Velocity = projectile.Velocity.WithY(
                projectile.Velocity.Y + EyeDoorEffectDefinitions.SweatGravity);
            return;
        }

        // On landing the drop is lifted 4 pixels, frozen, and switched to its HitFloor animation.
        projectile.Position = projectile.Position.WithWholeY(
            projectile.Position.Y.Whole - 4);
        projectile.HoldStill();
        projectile.StartAnimation(new EyeDoorSweatAnimation(
            owner,
            Rooms.Doors.EyeDoorSweatSegment.HitFloor));
    }

    /// <summary>
    /// A sixteenth of the unit-speed sine velocity for the angle, rounded down. It is the per-frame
    /// steering added during flight.
    /// </summary>
    internal static Spatial.SignedEightEight ReadEyeDoorAcceleration(
        Spatial.TrigonometryAngle angle) =>
        EnemyMath.SineVelocity(angle, 1).DividedRoundingDown(16);

    /// <summary>
    /// The shared ending for terrain hits and for an opened door: the shot stops moving and plays
    /// its Impact segment.
    /// </summary>
    static void StartEyeDoorProjectileImpact(
        EyeDoorProjectileBehavior owner,
        EnemyProjectile projectile)
    {
        projectile.HoldStill();
        projectile.StartAnimation(new EyeDoorProjectileAnimation(
            owner,
            Rooms.Doors.EyeDoorProjectileSegment.Impact));
    }

    /// <summary>
    /// Static, so every shot shares one cue table; the behavior that owns the shot is passed in on
    /// each call.
    /// </summary>
    static IdentityTable<Rooms.Doors.EyeDoorProjectileCueKind,
                         Action<EyeDoorProjectileBehavior,
                                EnemyProjectile,
                                Rooms.IRoomSamus>>
        ApplyEyeDoorProjectileCueForEyeDoorProjectileCueKind => field ??=
        new(new Dictionary<Rooms.Doors.EyeDoorProjectileCueKind,
                          Action<EyeDoorProjectileBehavior,
                                 EnemyProjectile,
                                 Rooms.IRoomSamus>>
        {
            [Rooms.Doors.EyeDoorProjectileCueKind.AimAtSamus] =
                (owner, projectile, samus) =>
                    AimEyeDoorProjectileAtSamus(owner, projectile, samus),
            [Rooms.Doors.EyeDoorProjectileCueKind.StartFlight] =
                (owner, projectile, _) =>
                    projectile.StartMotion(
                        owner,
                        EyeDoorProjectileMotion.ShotFlying),
            [Rooms.Doors.EyeDoorProjectileCueKind.StopMoving] =
                (_, projectile, _) => projectile.HoldStill(),
            [Rooms.Doors.EyeDoorProjectileCueKind.Delete] =
                (_, projectile, _) => projectile.Delete(),
        });

    /// <summary>
    /// Dispatches purely on cue.Kind; a cue's other data is not used here.
    /// </summary>
    static void ApplyEyeDoorProjectileCue(EyeDoorProjectileBehavior owner,
                                          EnemyProjectile projectile,
                                          Rooms.IRoomSamus samus,
                                          EyeDoorProjectileCue cue) =>
        ApplyEyeDoorProjectileCueForEyeDoorProjectileCueKind[cue.Kind](
            owner,
            projectile,
            samus);

    /// <summary>
    /// Should run before StartFlight, because flight steering reads the heading stored here.
    /// </summary>
    static void AimEyeDoorProjectileAtSamus(EyeDoorProjectileBehavior owner,
                                            EnemyProjectile projectile,
                                            Rooms.IRoomSamus samus)
    {
        var state = owner.Shots.Of(projectile);
        // The aim angle is computed from the whole-pixel difference from the projectile to Samus.
        // It is stored in the shot state so that later flight frames keep accelerating the same
        // way.
        state.Heading = EnemyMath.CalculateAimAngle(
            new Spatial.Offset16<Spatial.RoomPixels>(
                samus.Position.X.Whole - projectile.Position.X.Whole,
                samus.Position.Y.Whole - projectile.Position.Y.Whole));
        // Replaces the velocity outright with unit-speed components along the heading, using the
        // same quarter-turn and half-turn offsets as flight.
        projectile.Velocity = projectile.Velocity.WithX(
            EnemyMath.SineVelocity(
                state.Heading + Spatial.TrigonometryAngle.QuarterTurn,
                1));
        projectile.Velocity = projectile.Velocity.WithY(
            EnemyMath.SineVelocity(
                state.Heading + Spatial.TrigonometryAngle.HalfTurn,
                1));
    }

    internal sealed partial class EyeDoorProjectileBehavior :
        Projectiles.EnemyProjectileMotionBehavior<EyeDoorProjectileMotion>,
        Projectiles.IEnemyProjectileCues<EyeDoorProjectileCue>,
        IStateGraphNode
    {
        /// <summary>
        /// Null for the Sweat behavior, which then falls back to the base ShotAnimation.
        /// </summary>
        readonly Rooms.Doors.EyeDoorProjectileSegment? shot;
        /// <summary>
        /// Per-projectile shot state, keyed by projectile. It is started by
        /// InitializeEyeDoorProjectile and read by aiming and flight.
        /// </summary>
        internal Projectiles.EnemyProjectileStates<EyeDoorShotState> Shots { get; } = new();

        /// <summary>
        /// Both extra base arguments are null; only the initial motion is configured here.
        /// </summary>
        public EyeDoorProjectileBehavior(
            EyeDoorProjectileMotion? initial,
            Rooms.Doors.EyeDoorProjectileSegment? shot = null)
            : base(initial, null, null)
        {
            this.shot = shot;
        }

        internal override Projectiles.EnemyProjectileAnimation ShotAnimation() =>
            shot is { } preparedShot
                ? new EyeDoorProjectileAnimation(this, preparedShot)
                : base.ShotAnimation();

        /// <summary>
        /// An instance table, so each lambda captures this behavior as the owner passed to the
        /// static physics methods.
        /// </summary>
        IdentityTable<EyeDoorProjectileMotion,
                      Action<Projectiles.EnemyProjectileMotionContext>>
            MoveForEyeDoorProjectileMotion => field ??=
        new(new Dictionary<EyeDoorProjectileMotion,
                          Action<Projectiles.EnemyProjectileMotionContext>>
        {
            [EyeDoorProjectileMotion.ShotFlying] = context =>
                FlyEyeDoorProjectile(this, context.Projectile, context.Level),
            [EyeDoorProjectileMotion.SweatFalling] = context =>
                DripEyeDoorSweat(this, context.Projectile, context.Level),
        });

        /// <summary>
        /// Called by the projectile engine for the projectile's current motion: ShotFlying after a
        /// StartFlight cue, or SweatFalling from spawn.
        /// </summary>
        internal override void Move(
            Projectiles.EnemyProjectileMotionContext context,
            EyeDoorProjectileMotion motion) =>
            MoveForEyeDoorProjectileMotion[motion](context);

        /// <summary>
        /// Passes only Samus's room view on, which is all the aim cue needs.
        /// </summary>
        public void RunCue(Projectiles.EnemyProjectileCueContext context,
                           EyeDoorProjectileCue cue) =>
            ApplyEyeDoorProjectileCue(this,
                                      context.Projectile,
                                      context.Samus.RoomView,
                                      cue);
    }
}
