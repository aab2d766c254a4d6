/*
 * Drives the Fake Kraid enemy: its walking, turning to face Samus, spitting, row-by-row spike
 * volleys, the two projectile kinds, and how it dies to bombs, power bombs, shots and touch.
 * Animation cues decide most behaviour: AdvanceFakeKraidTypedAnimation feeds each cue through
 * ApplyFakeKraidCue, and a returned segment restarts playback there. RunFakeKraidMainAi runs the
 * spike timer separately from animation. FakeKraidEnemyState holds the countdowns, the walking and
 * facing directions and the playback, and is shared by all these paths. InitializeFakeKraid must
 * build that state before either the AI or the animation path runs.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

internal sealed partial class FakeKraidBehavior
    : IEnemySpecies,
        IEnemyLoadedFactory<EnemySpawnSettings>,
        IEnemyEntityFactory
{
    /// <summary>
    /// One shared projectile behaviour, passed to every spit and spike allocation, so both kinds
    /// get their starting motion from this instance.
    /// </summary>
    internal SpitAndSpikeBehavior SpitAndSpikes { get; } = new();

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
    [
        EnemyDefinitionId.FakeKraid,
    ];

    internal FakeKraidBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        EnemyProjectileEngine projectiles,
        EnemyCollision collision,
        EnemyDeathsAndDrops deathsAndDrops,
        EnemyAudioQueue audio)
    {
        _room = room;
        _terrain = terrain;
        _projectiles = projectiles;
        _collision = collision;
        _deathsAndDrops = deathsAndDrops;
        _audio = audio;
    }

    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyCollision _collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly EnemyAudioQueue _audio;

    /// <summary>
    /// Each loaded occupant becomes a running FakeKraidEntity that keeps a reference back to this
    /// shared behaviour object.
    /// </summary>
    public EnemyOccupant CreateLoaded(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings) =>
            EnemyOccupant.Running(
                new FakeKraidEntity(this, occupant, place, common, surroundings));

    /// <summary>
    /// Handlers in the order FakeKraidCueCases matches them: spit, choose action, walk step, cry. A
    /// null result lets the current animation play on, while a segment makes
    /// AdvanceFakeKraidTypedAnimation restart at that segment. The lambdas are static, so they
    /// reach instance members through context.Owner.
    /// </summary>
    private static FakeKraidCueCases<ApplyFakeKraidCueContext, FakeKraidSegment?> ApplyFakeKraidCueCases { get; } = new(
        (FakeKraidCue.Spit spit, ApplyFakeKraidCueContext context) =>
        {
            context.Owner.SpawnFakeKraidSpitPair(
                context.Occupant,
                context.Place,
                spit.Direction);

            return null;
        },
        (_, context) => context.Owner.SelectFakeKraidAction(context.State),
        (_, context) =>
        {
            context.Owner.ProcessFakeKraidWalkAnimation(
                context.Place,
                context.State,
                context.Samus,
                context.Level);

            return null;
        },
        (_, context) =>
        {
            // The cry is only queued while Fake Kraid's position lies inside the camera view.
            if (EnemyView.Contains(context.Place.Position.Whole, context.Camera))
            {
                context.Owner.RequestFakeKraidSound(
                    KraidSoundDefinitions.FakeKraidCry);
            }

            return null;
        });

    /// <summary>
    /// Spike rows cycle Top, Middle, Bottom, then back to Top, so every row is visited once per
    /// three main-AI calls.
    /// </summary>
    private static IdentityTable<FakeKraidSpikeRow, FakeKraidSpikeRow> SpikeRowAfter { get; } = new(
        new Dictionary<FakeKraidSpikeRow, FakeKraidSpikeRow>
        {
            [FakeKraidSpikeRow.Top] = FakeKraidSpikeRow.Middle,
            [FakeKraidSpikeRow.Middle] = FakeKraidSpikeRow.Bottom,
            [FakeKraidSpikeRow.Bottom] = FakeKraidSpikeRow.Top
        });

    private FakeKraidSegment? ApplyFakeKraidCue(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        FakeKraidEnemyState fakeKraidEnemyState,
        FakeKraidCue cue,
        SamusState samus,
        RoomLevelData level,
        Position16<RoomPixels> camera) =>
            cue.Match(
                ApplyFakeKraidCueCases,
                new ApplyFakeKraidCueContext(
                    occupant,
                    place,
                    fakeKraidEnemyState,
                    samus,
                    level,
                    camera,
                    this));

    private void RequestFakeKraidSound(SoundEffectId sound) =>
        _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

    /// <summary>
    /// Both the walk-turn and spit countdowns start from the same random delay plus 2. Each spike
    /// row is then offset from that delay by its own start delay, so the rows do not all fire
    /// together at first.
    /// </summary>
    internal FakeKraidEnemyState InitializeFakeKraid(
        RoomEnemyPlace place,
        SamusState samus)
    {
        var state = new FakeKraidEnemyState();
        var randomNumber = ReadFakeKraidRandomNumber();

        var firstDelay = KraidRandomDefinitions.FakeKraidStartDelay.Of(randomNumber) + 2;

        state.WalkTurnWait.LastFor(firstDelay);
        state.SpitWait.LastFor(firstDelay);

        foreach (var (row, startDelay) in FakeKraidProjectileDefinitions.SpikeStartDelays)
            state.SpikeWaits[row] = BossCountdown.Lasting(firstDelay + startDelay);

        state.NextSpikeRow = FakeKraidSpikeRow.Top;

        // Animation is switched on and its clock restarted, so the first segment plays from its
        // first frame.
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.AnimationClock.Restart();

        var side = SideOfSamus(place, samus);

        // Walking and facing both start toward Samus, and the opening segment matches that side.
        state.Walking = state.Facing = side;

        state.Playback = new(
            FakeKraidAnimations.StartingWith(
                side == HorizontalDirection.Right
                    ? FakeKraidSegment.FacingRight
                    : FakeKraidSegment.FacingLeft),
            AnimationPlace.StartOfAnimation);

        return state;
    }

    /// <summary>
    /// A tie in whole-pixel X counts as Samus being on the left.
    /// </summary>
    private static HorizontalDirection SideOfSamus(RoomEnemyPlace place, SamusState samus) =>
        place.Position.X.Whole >= samus.Position.X.Whole
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;

    /// <summary>
    /// Each call looks at only one spike row and moves the pointer on before checking it. So each
    /// row's countdown is stepped once every three calls, and a spike fires only from the row whose
    /// countdown has just run out.
    /// </summary>
    private void RunFakeKraidMain(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        FakeKraidEnemyState state,
        Position16<RoomPixels> camera)
    {
        var row = state.NextSpikeRow;

        state.NextSpikeRow = SpikeRowAfter[row];

        var rowWait = state.SpikeWaits[row];

        if (rowWait.StepKeepsRunning())
            return;

        // The row reloads with a random spread plus 17 whether or not the spike below can be
        // allocated.
        rowWait.LastFor(
            KraidRandomDefinitions.FakeKraidSpikeReloadSpread.Of(
                ReadFakeKraidRandomNumber()) + 17);

        var spawned = SpawnFakeKraidSpike(occupant, place, state, row);

        // The launch sound needs both a spike that was actually allocated and Fake Kraid on
        // screen.
        if (spawned && EnemyView.Contains(place.Position.Whole, camera))
        {
            RequestFakeKraidSound(
                KraidSoundDefinitions.FakeKraidSpikeLaunch);
        }
    }

    /// <summary>
    /// Runs on the walk animation cue. The spit countdown ticks here, so time to the next spit is
    /// counted in walk steps, not frames.
    /// </summary>
    private void ProcessFakeKraidWalkAnimation(
        RoomEnemyPlace place,
        FakeKraidEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        state.SpitWait.Step();

        // When the turn countdown runs out, Fake Kraid turns in place without moving that step and
        // reloads the countdown with a random spread plus 7.
        var turnedAround = state.WalkTurnWait.StepRunsOut();

        if (turnedAround)
        {
            state.WalkTurnWait.LastFor(
                KraidRandomDefinitions.FakeKraidWalkStepSpread.Of(
                    ReadFakeKraidRandomNumber()) + 7);
        }
        else
        {
            // Otherwise it moves 4 whole pixels in its walking direction. A true result from the
            // terrain move means it was stopped, which also makes it turn around.
            var walk = TowardDirection.Toward(
                SignedSixteenSixteen.FromWholePixels(4),
                state.Walking);

            turnedAround = _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
                level,
                place,
                walk);
        }

        if (turnedAround)
            state.Walking =
                HorizontalDirectionTurns.Reversed(state.Walking);

        // Facing follows Samus after every step, independent of walking, so Fake Kraid can walk
        // backwards while facing her.
        state.Facing = SideOfSamus(place, samus);
    }

    /// <summary>
    /// While the spit countdown is still running, the chosen step segment is "forwards" when
    /// walking matches facing and "backwards" otherwise. For example, facing left while walking
    /// right gives StepBackwardsFacingLeft.
    /// </summary>
    private FakeKraidSegment SelectFakeKraidAction(FakeKraidEnemyState state)
    {
        if (!state.SpitWait.HasRunOut)
        {
            if (state.Facing == HorizontalDirection.Left)
            {
                return state.Walking == HorizontalDirection.Right
                    ? FakeKraidSegment.StepBackwardsFacingLeft
                    : FakeKraidSegment.StepForwardsFacingLeft;
            }

            return state.Walking == HorizontalDirection.Right
                ? FakeKraidSegment.StepForwardsFacingRight
                : FakeKraidSegment.StepBackwardsFacingRight;
        }

        // Once the countdown has run out, it reloads with a random spread plus 3 and a spit
        // segment toward the facing side is chosen.
        state.SpitWait.LastFor(
            KraidRandomDefinitions.FakeKraidSpitDecisionSpread.Of(
                ReadFakeKraidRandomNumber()) + 3);

        return state.Facing == HorizontalDirection.Left
            ? FakeKraidSegment.FireSpitFacingLeft
            : FakeKraidSegment.FireSpitFacingRight;
    }

    /// <summary>
    /// Every spit in the launch-order list starts from the same point, SpitAheadPixels in front of
    /// Fake Kraid. Only the launch velocity from SpitLaunch differs between them.
    /// </summary>
    internal void SpawnFakeKraidSpitPair(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        HorizontalDirection direction)
    {
        var xOffset = TowardDirection.Toward(FakeKraidProjectileDefinitions.SpitAheadPixels, direction);

        foreach (var spit in FakeKraidProjectileDefinitions.SpitsInLaunchOrder)
        {
            SpawnFakeKraidSpit(
                occupant,
                place,
                xOffset,
                FakeKraidProjectiles.SpitLaunch(direction, spit));
        }
    }

    internal void SpawnFakeKraidSpit(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace source,
        int xOffset,
        PixelVelocity<RoomPixels> velocity)
    {
        // A null allocation spawns nothing. The spit is placed xOffset pixels across and 16 pixels
        // above Fake Kraid's whole position.
        var projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.FakeKraidSpit,
            SpitAndSpikes,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new FakeKraidProjectileAnimation(FakeKraidProjectilePose.Spit));

        if (projectile is null)
            return;

        projectile.Position = FixedPosition<RoomPixels>.FromWhole(
            source.Position.Whole +
            new Offset16<RoomPixels>(xOffset, -16));

        projectile.Velocity = velocity;
    }

    /// <summary>
    /// Returns whether a spike was allocated, which lets the caller decide whether to play the
    /// launch sound. The pose and horizontal direction follow the current facing. The row only sets
    /// the vertical offset, and the spike has no vertical speed.
    /// </summary>
    internal bool SpawnFakeKraidSpike(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace source,
        FakeKraidEnemyState state,
        FakeKraidSpikeRow row)
    {
        var faceLeft = state.Facing == HorizontalDirection.Left;

        var projectile = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.FakeKraidSpike,
            SpitAndSpikes,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new FakeKraidProjectileAnimation(
                faceLeft
                    ? FakeKraidProjectilePose.SpikeLeft
                    : FakeKraidProjectilePose.SpikeRight));

        if (projectile is null)
            return false;

        projectile.Position = FixedPosition<RoomPixels>.FromWhole(
            source.Position.Whole +
            Offset16<RoomPixels>.Of(0, FakeKraidProjectiles.SpikeYOffset(row)));

        projectile.Velocity = new PixelVelocity<RoomPixels>(
            TowardDirection.Toward(
                FakeKraidProjectileDefinitions.SpikeSpeed,
                state.Facing),
            SignedEightEight.Zero);

        return true;
    }

    internal static void FlyFakeKraidSpit(
        EnemyProjectile projectile,
        RoomLevelData level)
    {
        // The horizontal move runs first, and the || skips the vertical move when it already
        // reports true. A true result from either axis deletes the spit before gravity is applied.
        if (EnemyProjectileEngine.MoveProjectileAxis(
                projectile, level, Axis.Horizontal)
            ||
            EnemyProjectileEngine.MoveProjectileAxis(
                projectile, level, Axis.Vertical))
        {
            projectile.Delete();
            return;
        }

        var velocity = projectile.Velocity.Y;
        var gravity =
            velocity + FakeKraidProjectileDefinitions.SpitGravity;

        // Gravity is added each frame. While the result is still negative (rising), it is kept as
        // is. Once falling, any velocity that has reached SpitMaximumFallSpeed minus SpitGravity
        // or more is set to exactly SpitMaximumFallSpeed instead of going past it.
        if (!gravity.IsNegative &&
            velocity >=
                FakeKraidProjectileDefinitions.SpitMaximumFallSpeed -
                FakeKraidProjectileDefinitions.SpitGravity)
        {
            gravity = FakeKraidProjectileDefinitions.SpitMaximumFallSpeed;
        }

        projectile.Velocity = projectile.Velocity.WithY(gravity);
    }

    internal static void FlyFakeKraidSpike(
        EnemyProjectile projectile,
        RoomLevelData level)
    {
        // Spikes only move horizontally and are deleted when that move reports true.
        if (EnemyProjectileEngine.MoveProjectileAxis(
            projectile,
            level,
            Axis.Horizontal))
        {
            projectile.Delete();
        }
    }

    private int ReadFakeKraidRandomNumber() => _room.Random.Read();
    /// <summary>
    /// The position is read before the generic death starts, and four drops are scattered around
    /// that point.
    /// </summary>
    private void KillFakeKraid(RoomEnemyOccupant fakeKraid, SamusState samus)
    {
        var origin = fakeKraid.Place.Position.Whole;

        _deathsAndDrops.StartGenericEnemyDeath(
            fakeKraid,
            EnemyDeathExplosion.FakeKraid,
            samus);

        SpawnFakeKraidDeathDrops(origin, samus);
    }
    private void SpawnFakeKraidDeathDrops(
        Position16<RoomPixels> origin,
        SamusState samus) =>
            _deathsAndDrops.SpawnEnemyDropScatterAround(
                EnemyDefinitionId.FakeKraid,
                4,
                origin,
                samus);

    private EnemyBombReaction? _bombReaction;

    /// <summary>
    /// Built lazily once and then cached. The generic death is turned off because
    /// KillFakeKraidByBomb starts the death itself.
    /// </summary>
    internal EnemyBombReaction FakeKraidBombReaction =>
        _bombReaction ??=
            new()
            {
                RunsGenericDeath = false,
                ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
                AfterCommon = KillFakeKraidByBomb
            };

    private void KillFakeKraidByBomb(EnemyBombHitContext c)
    {
        // Kills only for the FakeKraidShot reference, and only when health went from nonzero to
        // zero in this hit. That stops an already-dead Fake Kraid from being killed again.
        if (ReferenceEquals(c.SelectedShot, KraidReactions.FakeKraidShot) &&
            c.HealthBefore != 0 &&
            c.Enemy.Health == 0)
        {
            KillFakeKraid(c.Occupant, c.Samus);
        }
    }

    /// <summary>
    /// Forwards the frame's camera so spike launch sounds can be limited to when Fake Kraid is on
    /// screen.
    /// </summary>
    internal void RunFakeKraidMainAi(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        FakeKraidEnemyState fakeKraidEnemyState,
        IEnemyAiFrame frame)
    {
        RunFakeKraidMain(occupant, place, fakeKraidEnemyState, frame.Camera);
    }

    /// <summary>
    /// Playback is read from and written back to the state through the two lambdas. Each cue in
    /// FakeKraidAnimations.Segments goes to ApplyFakeKraidCue, and a non-null segment becomes a
    /// continuation at the start of that segment's animation.
    /// </summary>
    internal void AdvanceFakeKraidTypedAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        FakeKraidEnemyState fakeKraidEnemyState,
        EnemyAnimationCueContext context) =>
            EnemyAnimationPlayback.Advance(
                place,
                fakeKraidEnemyState,
                FakeKraidAnimations.Segments,
                state => state.Playback,
                (state, playback) => state.Playback = playback,
                (_, cue) =>
                {
                    var segment = ApplyFakeKraidCue(
                        occupant,
                        place,
                        fakeKraidEnemyState,
                        cue,
                        context.Samus,
                        context.Level,
                        context.Camera);

                    return segment is null
                        ? null
                        : new AnimationContinuation<FakeKraidSegment>(
                            FakeKraidAnimations.StartingWith(
                                segment.Value),
                            AnimationPlace.StartOfAnimation);
                });

    private EnemyPowerBombReaction? _powerBombReaction;
    /// <summary>
    /// A power bomb's lethal stage is replaced outright by KillFakeKraid.
    /// </summary>
    internal EnemyPowerBombReaction FakeKraidPowerBombReaction =>
        _powerBombReaction ??=
            new()
            {
                Lethal = new EnemyPowerBombLethal.Replaced(
                    new EnemyPowerBombStage(KillFakeKraidByPowerBomb))
            };

    private void KillFakeKraidByPowerBomb(EnemyPowerBombContext context) =>
        KillFakeKraid(context.Occupant, context.Samus);

    private EnemyShotReaction? _shotReaction;
    /// <summary>
    /// A lethal shot calls KillFakeKraidByShot, which returns true. AfterCommon separately spawns
    /// drops when a non-frozen, still-allocated enemy's health went from nonzero to zero.
    /// </summary>
    internal EnemyShotReaction FakeKraidShotReaction =>
        _shotReaction ??=
            new()
            {
                ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
                Lethal = new EnemyShotLethal.Replaced(KillFakeKraidByShot),
                AfterCommon = SpawnFakeKraidDeathDrops
            };

    private bool KillFakeKraidByShot(EnemyShotHitContext context)
    {
        KillFakeKraid(context.Occupant, context.Samus);
        return true;
    }

    private void SpawnFakeKraidDeathDrops(EnemyShotHitContext c)
    {
        if (!c.Froze &&
            !c.Enemy.IsFree &&
            c.HealthBefore != 0 &&
            c.Enemy.Health == 0)
        {
            SpawnFakeKraidDeathDrops(
                c.Enemy.Position.Whole,
                c.Samus);
        }
    }

    internal void ReactToFakeKraidTouch(EnemyTouchContext context)
    {
        // Health is recorded before the ordinary touch is resolved. The built-in death animation
        // is skipped, so KillFakeKraid starts the death only when this touch takes health from
        // nonzero to zero.
        var healthBefore = context.Place.Health;

        _collision.ResolveOrdinaryTouch(
            context,
            TouchDeathAnimation.Skip);

        if (healthBefore != 0 && context.Place.Health == 0)
        {
            KillFakeKraid(
                context.Occupant,
                context.Samus);
        }
    }


    /// <summary>
    /// Bundles every argument a cue handler may need, plus the owning behaviour, so the static case
    /// table can call instance methods.
    /// </summary>
    private readonly record struct ApplyFakeKraidCueContext(
        RoomEnemyOccupant Occupant,
        RoomEnemyPlace Place,
        FakeKraidEnemyState State,
        SamusState Samus,
        RoomLevelData Level,
        Position16<RoomPixels> Camera,
        FakeKraidBehavior Owner);

    internal sealed partial class SpitAndSpikeBehavior : EnemyProjectileBehavior
    {
        /// <summary>
        /// Maps each projectile kind this behaviour owns to the motion it starts with.
        /// </summary>
        private readonly Dictionary<RoomEnemyProjectileKind, EnemyProjectileOwnedMotion> _startingMotions;

        internal EnemyProjectileOwnedMotion SpitFlying { get; } =
            new(nameof(SpitFlying), FlyFakeKraidSpit);

        internal EnemyProjectileOwnedMotion SpikeFlying { get; } =
            new(nameof(SpikeFlying), FlyFakeKraidSpike);

        internal SpitAndSpikeBehavior()
            : base(null, null) // Fake Kraid supplies its own configured projectile animations
        {
            // Only the spit and spike kinds are registered. Any other kind passed to InitialMotion
            // throws.
            _startingMotions = new()
            {
                [RoomEnemyProjectileKind.FakeKraidSpit] = SpitFlying,
                [RoomEnemyProjectileKind.FakeKraidSpike] =
                    SpikeFlying
            };
        }

        private static void FlyFakeKraidSpit(EnemyProjectileMotionContext context) =>
            FakeKraidBehavior.FlyFakeKraidSpit(context.Projectile, context.Level);

        private static void FlyFakeKraidSpike(EnemyProjectileMotionContext context) =>
            FakeKraidBehavior.FlyFakeKraidSpike(context.Projectile, context.Level);

        internal override EnemyProjectileMotion InitialMotion(RoomEnemyProjectileKind kind)
        {
            if (!_startingMotions.TryGetValue(kind, out var motion))
                throw new InvalidOperationException(
                    $"{nameof(SpitAndSpikeBehavior)} is not bound to enemy projectile {kind}.");

            return motion;
        }
    }
}
