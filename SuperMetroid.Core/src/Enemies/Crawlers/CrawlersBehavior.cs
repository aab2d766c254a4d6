using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// The surface-crawling species on one behavior, sharing the surface-following probe logic:
/// Sciser, Zero, the Viola, the shared zoomer family and the Orange Zoomer. The Create
/// methods are the spawns registered in <see cref="OfferCreations"/>.
/// </summary>
internal sealed partial class CrawlersBehavior : IEnemySpecies, IEnemyEntityFactory, IStateGraphNode
{
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // The null check covers every later registration, since they reuse the same registrar.
        Ensure.NotNull(registrar, nameof(registrar)).Spawns<CrawlerSpawnSettings>(
            [EnemyDefinitionId.Sciser],
            CreateSciser);
        registrar.Spawns<CrawlerSpawnSettings>(
            [EnemyDefinitionId.Zero],
            CreateZero);
        registrar.Spawns<ViolaSpawnSettings>(
            [EnemyDefinitionId.Viola],
            CreateViola);
        // These four species share one animation family and one spawn method.
        registrar.Spawns<CrawlerSpawnSettings>(
            [
                EnemyDefinitionId.Zeela, EnemyDefinitionId.Sova, EnemyDefinitionId.Zoomer,
                EnemyDefinitionId.ArmoredZoomer,
            ],
            CreateSharedCrawler);
        registrar.Spawns<OrangeZoomerSpawnSettings>(
            [EnemyDefinitionId.OrangeZoomer],
            CreateOrangeZoomer);
    }

    private EnemyOccupant CreateSciser(
        RoomEnemyOccupant occupant, CrawlerSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new SurfaceCrawlerEntity(this, occupant, place, common,
            CrawlerAnimationFamily.Sciser, settings));

    private EnemyOccupant CreateZero(
        RoomEnemyOccupant occupant, CrawlerSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new SurfaceCrawlerEntity(this, occupant, place, common,
            CrawlerAnimationFamily.Zero, settings));

    private EnemyOccupant CreateViola(
        RoomEnemyOccupant occupant, ViolaSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new SurfaceCrawlerEntity(this, occupant, place, common,
            CrawlerAnimationFamily.Viola, OnBlockSide(settings)));

    private EnemyOccupant CreateSharedCrawler(
        RoomEnemyOccupant occupant, CrawlerSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new SurfaceCrawlerEntity(this, occupant, place, common,
            CrawlerAnimationFamily.Shared, settings));

    private EnemyOccupant CreateOrangeZoomer(
        RoomEnemyOccupant occupant, OrangeZoomerSpawnSettings settings, RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new OrangeZoomerEntity(
            this, occupant, place, common, settings));

    /// <summary>The Viola's flat shape, so it shares the crawler spawn logic.</summary>
    private static CrawlerSpawnSettings OnBlockSide(ViolaSpawnSettings viola) =>
        new(Ensure.NotNull(viola, nameof(viola)).BlockSide, viola.BlockSide, viola.CrawlSpeed);

    [StateGraph]
    private readonly EnemyTerrain _terrain;

    [StateGraph]
    private readonly RoomEarthquake _earthquake;

    internal CrawlersBehavior(EnemyTerrain terrain, RoomEarthquake earthquake)
    {
        _terrain = terrain;
        _earthquake = earthquake;
    }

    /// <summary>
    /// Walls use vertical crawling and ceilings and floors use horizontal crawling. Any value
    /// outside the four defined orientations throws.
    /// </summary>
    internal static CrawlerAction CrawlActionOn(CrawlerEnemyState state) =>
        state.Surface switch
        {
            CrawlerSurfaceOrientation.OnLeftWall
            or CrawlerSurfaceOrientation.OnRightWall => CrawlerAction.CrawlingVertically,
            CrawlerSurfaceOrientation.OnCeiling
            or CrawlerSurfaceOrientation.OnFloor => CrawlerAction.CrawlingHorizontally,
            _ => throw new InvalidOperationException($"Undefined {nameof(CrawlerSurfaceOrientation)} {state.Surface}."),
        };

    private static void TakeSurface(
        CrawlerEnemyState state, CrawlerSurfaceOrientation surface)
    {
        // Surface is set first because CrawlActionOn reads it.
        state.Surface = surface;
        state.Action = CrawlActionOn(state);
    }

    /// <summary>Seeds a crawler at its spawn settings and first probe.</summary>
    internal static CrawlerEnemyState InitializeCrawler(
        CrawlerSpawnSettings settings, RoomEnemyPlace place, CrawlerAnimationFamily animationFamily)
        => SetUpCrawler(place, animationFamily,
            settings.Orientation, settings.BlockSide, settings.CrawlSpeed);

    private static CrawlerEnemyState SetUpCrawler(
        RoomEnemyPlace place, CrawlerAnimationFamily animationFamily,
        CrawlerSurfaceOrientation orientation, CrawlerSurfaceOrientation blockSide,
        SignedEightEight? crawlSpeed)
    {
        // Settling moves nothing. The first AI pass only derives the crawling action from Surface,
        // so movement begins on the following pass.
        CrawlerEnemyState state = new(CrawlerAction.Settling)
        {
            TakesDefaultSpeedOnLanding = !crawlSpeed.HasValue,
            SurfaceFamily = animationFamily,
            Surface = orientation,
        };
        state.Playback = new AnimationPlayback<CrawlerSegment>(
            CrawlerAnimations.StartingWith(
                CrawlerSurfaceAnimations.AnimationFor(animationFamily, orientation)),
            AnimationPlace.StartOfAnimation);
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.StepOnNextUpdate();
        state.Velocity = ResetCrawlerVelocities(blockSide, crawlSpeed, state.Velocity);
        return state;
    }

    /// <summary>The surface-follow speed for a spawned crawler, signed by its block side:
    /// the given speed, or the current velocity when none declared.</summary>
    internal static PixelVelocity<RoomPixels> ResetCrawlerVelocities(
        CrawlerSurfaceOrientation blockSide, SignedEightEight? crawlSpeed,
        PixelVelocity<RoomPixels> velocity)
    {
        if (crawlSpeed is { } speed)
        {
            // One declared speed is used on both axes before signing.
            velocity = new PixelVelocity<RoomPixels>(speed, speed);
        }
        // With no declared speed, the incoming velocity is only re-signed, not replaced.
        return SignedForBlockSide(blockSide, velocity);
    }

    /// <summary>
    /// Signs a speed pair for its block side: a left wall reverses the horizontal speed,
    /// a ceiling the vertical one, and the other sides keep it.
    /// </summary>
    private static PixelVelocity<RoomPixels> SignedForBlockSide(
        CrawlerSurfaceOrientation blockSide, PixelVelocity<RoomPixels> velocity) =>
        blockSide switch
        {
            CrawlerSurfaceOrientation.OnLeftWall => velocity.ReversedX(),
            CrawlerSurfaceOrientation.OnCeiling => velocity.ReversedY(),
            CrawlerSurfaceOrientation.OnRightWall
            or CrawlerSurfaceOrientation.OnFloor => velocity,
            _ => throw new InvalidOperationException($"Undefined {nameof(CrawlerSurfaceOrientation)} {blockSide}."),
        };

    /// <summary>
    /// An Orange Zoomer's AI state: the shared crawler's motion, seeded from the zoomer
    /// spawn settings (declared speed, signed per the spawn block side).
    /// </summary>
    internal static CrawlerEnemyState InitializeOrangeZoomer(
        OrangeZoomerSpawnSettings settings, RoomEnemyPlace place)
    {
        SignedEightEight speed = settings.CrawlSpeed;
        CrawlerSurfaceOrientation orientation = settings.Orientation;
        CrawlerEnemyState state = new(CrawlerAction.Settling)
        {
            SurfaceFamily = CrawlerAnimationFamily.Shared,
            Surface = orientation,
            Playback = new AnimationPlayback<CrawlerSegment>(
                CrawlerAnimations.StartingWith(
                    CrawlerSurfaceAnimations.AnimationFor(
                        CrawlerAnimationFamily.Shared, orientation)),
                AnimationPlace.StartOfAnimation)
        };
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.StepOnNextUpdate();
        // The Orange Zoomer speed is always declared, so it is used on both axes unconditionally.
        state.Velocity = SignedForBlockSide(
            settings.BlockSide, new PixelVelocity<RoomPixels>(speed, speed));
        return state;
    }

    /// <summary>
    /// One pass of an Orange Zoomer's AI: crawls the surface it was placed on (turning at
    /// obstructions and toward Samus), and falls when a Super Missile earthquake shakes it
    /// off via TriggerCrawlerEarthquakeFall; the fall lands back on the surface below.
    /// </summary>
    private IdentityTable<CrawlerAction, Action<
        RoomEnemyPlace, SamusState, RoomLevelData, CrawlerEnemyState>> RunOrangeZoomerMainForCrawlerAction =>
        field ??= new IdentityTable<CrawlerAction, Action<
            RoomEnemyPlace, SamusState, RoomLevelData, CrawlerEnemyState>>(new Dictionary<
            CrawlerAction, Action<RoomEnemyPlace, SamusState, RoomLevelData, CrawlerEnemyState>>
        {
            [CrawlerAction.Settling] = (place, _, _, state) =>
                state.Action = CrawlActionOn(state),
            [CrawlerAction.CrawlingVertically] = (place, samus, level, state) =>
                RunCrawlerVertical(place, state, level, samus),
            [CrawlerAction.CrawlingHorizontally] = (place, samus, level, state) =>
                RunCrawlerHorizontal(place, state, level, samus),
            [CrawlerAction.Falling] = (place, _, level, state) =>
                RunCrawlerFalling(place, state, level),
        });

    private void RunOrangeZoomerMain(
        RoomEnemyPlace place, CrawlerEnemyState state, SamusState samus, RoomLevelData level) =>
        RunOrangeZoomerMainForCrawlerAction[state.Action](place, samus, level, state);

    /// <summary>
    /// A crawler on its surface begins falling while the room shakes with the Super
    /// Missile wall-impact earthquake; RunCrawlerFalling lands it back on a surface.
    /// </summary>
    private void TriggerCrawlerEarthquakeFall(CrawlerEnemyState state)
    {
        // Only this earthquake with this duration shakes crawlers loose. The Falling handlers
        // never call this, so a crawler that is already falling is not re-triggered.
        if (_earthquake.IsShakingWith(SuperMissileDefinitions.WallImpactEarthquake, framesLeft: 30))
        {
            BeginCrawlerFall(state);
        }
    }

    /// <summary>
    /// One pass of a plain crawler's AI: the Orange Zoomer's surface following and fall,
    /// without turning toward Samus.
    /// </summary>
    private IdentityTable<CrawlerAction, Action<
        RoomEnemyPlace, RoomLevelData, CrawlerEnemyState>> RunCrawlerMainForCrawlerAction =>
        field ??= new IdentityTable<CrawlerAction, Action<
            RoomEnemyPlace, RoomLevelData, CrawlerEnemyState>>(new Dictionary<
            CrawlerAction, Action<RoomEnemyPlace, RoomLevelData, CrawlerEnemyState>>
        {
            [CrawlerAction.Settling] = (place, level, state) =>
                state.Action = CrawlActionOn(state),
            [CrawlerAction.CrawlingVertically] = (place, level, state) =>
                RunCrawlerVertical(place, state, level, null),
            [CrawlerAction.Falling] = (place, level, state) =>
                RunCrawlerFalling(place, state, level),
            [CrawlerAction.CrawlingHorizontally] = (place, level, state) =>
                RunCrawlerHorizontal(place, state, level, null),
        });

    /// <summary>
    /// Passing null as the pursued target disables turning toward Samus. That is the only
    /// difference from the Orange Zoomer table.
    /// </summary>
    private void RunCrawlerMain(RoomEnemyPlace place, CrawlerEnemyState state, RoomLevelData level) =>
        RunCrawlerMainForCrawlerAction[state.Action](place, level, state);

    /// <summary>
    /// Crawling along a wall: probes horizontally into the wall, then steps vertically.
    /// A blocked vertical step turns onto the ceiling or floor; a pursuing crawler turns
    /// its vertical travel toward Samus. A probe that misses the wall reverses the
    /// vertical travel, or starts a fall once it has missed too often.
    /// </summary>
    private void RunCrawlerVertical(
        RoomEnemyPlace place, CrawlerEnemyState state, RoomLevelData level, SamusState? pursued)
    {
        // This check runs before the probe, so the rest of this pass still runs.
        TriggerCrawlerEarthquakeFall(state);
        // The probe pushes into the wall by the horizontal speed plus one whole pixel. A true
        // result means the wall is still there, which resets the miss count.
        SignedSixteenSixteen travel = WithProbeMargin(state.Velocity.X, 1);
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, travel))
        {
            state.ConsecutiveMissedProbes = 0;
            EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, place);
            SignedSixteenSixteen adjust = state.Velocity.Y.ToSixteenSixteenDelta();
            // A true result means the vertical step was blocked at an inside corner. Reversing X
            // makes the next horizontal step lead away from the old wall. The new surface comes
            // from the sign of Y: blocked while moving up means on the ceiling.
            if (_terrain.MoveEnemyVertically(level, place, adjust))
            {
                state.Velocity = state.Velocity.ReversedX();
                SetCrawlerVerticalSurfaceAnimation(place, state);
            }
            else if (pursued is { } samus &&
                samus.Position.Y.Whole >= place.Position.Y.Whole == state.Velocity.Y.IsNegative)
            {
                state.Velocity = state.Velocity.ReversedY();
            }
        }
        else if (state.MissedSurfaceTooOften())
        {
            BeginCrawlerFall(state);
        }
        else
        {
            // The probe missed at an outer corner, so the crawler wraps around it. Example: on a
            // right wall climbing (X positive, Y negative), the miss flips Y to positive and the
            // surface becomes OnFloor. It then probes down onto the top of the block it just
            // climbed.
            state.Velocity = state.Velocity.ReversedY();
            SetCrawlerVerticalSurfaceAnimation(place, state);
        }
    }

    /// <summary>
    /// Crawling along a ceiling or floor, mirroring <see cref="RunCrawlerVertical"/>:
    /// probes vertically into the surface, then steps horizontally by the slope-adjusted
    /// displacement.
    /// </summary>
    private void RunCrawlerHorizontal(
        RoomEnemyPlace place, CrawlerEnemyState state, RoomLevelData level, SamusState? pursued)
    {
        TriggerCrawlerEarthquakeFall(state);
        SignedSixteenSixteen travel = WithProbeMargin(state.Velocity.Y, 1);
        if (_terrain.MoveEnemyVertically(level, place, travel))
        {
            state.ConsecutiveMissedProbes = 0;
            SignedSixteenSixteen adjust = GetCrawlerSlopeAdjustedHorizontalDisplacement(
                place, state, level);
            // Blocked at an inside corner. Example: on a floor (Y positive) meeting a wall to the
            // right (X positive), Y turns negative so it climbs, while X keeps probing right into
            // that wall as OnRightWall.
            if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, adjust))
            {
                state.Velocity = state.Velocity.ReversedY();
                SetCrawlerHorizontalSurfaceAnimation(place, state);
            }
            else
            {
                // The height is matched to a non-square slope only after an unblocked horizontal
                // step.
                EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, place);
                if (pursued is { } samus &&
                    samus.Position.X.Whole >= place.Position.X.Whole == state.Velocity.X.IsNegative)
                {
                    state.Velocity = state.Velocity.ReversedX();
                }
            }
        }
        else if (state.MissedSurfaceTooOften())
        {
            BeginCrawlerFall(state);
        }
        else
        {
            // Outer corner on a ceiling or floor. Example: on a floor moving right (X positive, Y
            // positive), the miss flips X to negative and the surface becomes OnLeftWall. It then
            // descends while probing left into the face it just left.
            state.Velocity = state.Velocity.ReversedX();
            SetCrawlerHorizontalSurfaceAnimation(place, state);
        }
    }

    /// <summary>
    /// The fall: moves down by the falling speed, gaining gravity each step until a step
    /// lands. Landing restores the default crawl speed if the species declared none, clears
    /// the fall speed and the probe miss count, and resumes the surface action.
    /// </summary>
    private void RunCrawlerFalling(
        RoomEnemyPlace place, CrawlerEnemyState state, RoomLevelData level)
    {
        SignedSixteenSixteen step = state.FallingYVelocity;
        // A true result means the step was blocked, which counts as landing. Otherwise gravity
        // increases the next step.
        if (_terrain.MoveEnemyVertically(level, place, step))
        {
            if (state.TakesDefaultSpeedOnLanding)
            {
                // Only crawlers spawned without a declared speed take this, replacing both axes.
                state.Velocity = CrawlerMotionDefinitions.DefaultCrawlSpeed;
            }
            // The fall speed is cleared so the next fall starts from rest.
            state.FallingYVelocity = SignedSixteenSixteen.Zero;
            state.ConsecutiveMissedProbes = 0;
            // The fall leaves Surface unchanged, so the crawler resumes the same action on the
            // same surface orientation it had before falling.
            state.Action = state.NonFallingAction;
        }
        else
        {
            state.ApplyFallingGravity();
        }
    }

    /// <summary>
    /// Starts a fall, remembering the surface action to resume on landing.
    /// </summary>
    private static void BeginCrawlerFall(CrawlerEnemyState state)
    {
        // Must be saved before Action is overwritten, or landing would resume Falling.
        state.NonFallingAction = state.Action;
        state.Action = CrawlerAction.Falling;
    }

    /// <summary>The surface animation after moving vertically.</summary>
    internal static void SetCrawlerVerticalSurfaceAnimation(
        RoomEnemyPlace place, CrawlerEnemyState state)
    {
        CrawlerSurfaceOrientation orientation = state.Velocity.Y.IsNegative
            ? CrawlerSurfaceOrientation.OnCeiling
            : CrawlerSurfaceOrientation.OnFloor;
        PutCrawlerOnSurface(place, state, orientation);
    }

    /// <summary>The surface animation after moving horizontally.</summary>
    internal static void SetCrawlerHorizontalSurfaceAnimation(
        RoomEnemyPlace place, CrawlerEnemyState state)
    {
        CrawlerSurfaceOrientation orientation = state.Velocity.X.IsNegative
            ? CrawlerSurfaceOrientation.OnLeftWall
            : CrawlerSurfaceOrientation.OnRightWall;
        PutCrawlerOnSurface(place, state, orientation);
    }

    private static void PutCrawlerOnSurface(
        RoomEnemyPlace place, CrawlerEnemyState state, CrawlerSurfaceOrientation orientation)
    {
        state.Playback = EnemyAnimationPlayback.Start(
            place,
            CrawlerAnimations.StartingWith(
                CrawlerSurfaceAnimations.AnimationFor(state.SurfaceFamily, orientation)));
        TakeSurface(state, orientation);
    }

    /// <summary>
    /// The crawler's horizontal step, subject to non-square slope rules.
    /// </summary>
    private static SignedSixteenSixteen GetCrawlerSlopeAdjustedHorizontalDisplacement(
        RoomEnemyPlace place, CrawlerEnemyState state, RoomLevelData level) =>
        GetSurfaceSlopeAdjustedHorizontalDisplacement(place, state.Velocity, level);

    /// <summary>
    /// The horizontal step along a ceiling or floor: scaled by the non-square slope in the
    /// block at the entity's edge on the side of its vertical speed, else the plain
    /// horizontal speed.
    /// </summary>
    internal static SignedSixteenSixteen GetSurfaceSlopeAdjustedHorizontalDisplacement(
        RoomEnemyPlace place, PixelVelocity<RoomPixels> velocity, RoomLevelData level)
    {
        // Inclusive pixel rows of the leading edge. Example: Y 100 with radius 8 gives row 92 when
        // moving up and row 107 when moving down.
        int leadingSideY = velocity.Y.IsNegative
            ? place.Position.Y.Whole - place.Radius.Y
            : place.Position.Y.Whole + place.Radius.Y - 1;
        Position16<RoomBlocks> probe = new Position16<RoomPixels>(place.Position.X.Whole, leadingSideY).ToRoomBlock();
        // A probe outside the room reads no block and falls back to the plain horizontal speed.
        if (level.Size.Contains(probe))
        {
            RoomCollisionBlock block = level.GetCollisionBlock(probe);
            SlopeShape slope = block.Behavior.Slope.Shape;
            // Solid blocks and square slopes also use the plain speed. Only non-square slopes
            // scale the step.
            if (block.CollisionType == RoomCollisionType.Slope && !slope.IsSquare)
            {
                return CrawlerSlopes.Scale(velocity.X, slope);
            }
        }
        return velocity.X.ToSixteenSixteenDelta();
    }

    /// <summary>
    /// The step plus a margin of wholePixels in the same direction, so a probe reaches
    /// past the entity's edge.
    /// </summary>
    internal static SignedSixteenSixteen WithProbeMargin(
        SignedEightEight velocity, int wholePixels)
    {
        // The margin takes the velocity's direction. Example: a speed of 1.5 pixels gives a 2.5
        // pixel probe, and -1.5 gives -2.5.
        return velocity.ToSixteenSixteenDelta() + SignedSixteenSixteen.FromWholePixels(velocity.Along(wholePixels));
    }

    internal void RunCrawlerMainAi(
        RoomEnemyPlace place, CrawlerEnemyState crawlerEnemyState, IEnemyAiFrame frame) =>
        RunCrawlerMain(place, crawlerEnemyState, frame.Level);

    internal void RunOrangeZoomerMainAi(
        RoomEnemyPlace place, CrawlerEnemyState crawlerEnemyState, IEnemyAiFrame frame) =>
        RunOrangeZoomerMain(place, crawlerEnemyState, frame.Samus, frame.Level);

    internal static void AdvanceCrawlerTypedAnimation(
        RoomEnemyPlace place, CrawlerEnemyState crawlerEnemyState) =>
        EnemyAnimationPlayback.AdvanceSilently(
            place, crawlerEnemyState, CrawlerAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);
}
