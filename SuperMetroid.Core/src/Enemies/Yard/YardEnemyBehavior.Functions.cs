/*
 * Runs one Yard enemy's per-frame movement and state changes. InitializeYard builds a
 * YardEnemyState from the spawn settings. After that, RunYardMain runs each frame: it may drop the
 * Yard on an earthquake, updates hiding and whether Samus treats the Yard as solid, and then
 * dispatches on state.Motion to holding still, hiding, crawling or airborne movement. Crawling and
 * hiding probe the attached surface and call DropYard when it is lost. Airborne movement bounces
 * or slows the Yard until a slow downward hit calls LandYard, which returns it to a crawl.
 * Behavior, Motion, velocities, Playback and the turn-suppression and missed-probe counters all
 * live in the shared state object, so each step sees what earlier steps of the same frame wrote.
 */
using System.IO;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal sealed partial class YardEnemyBehavior
{
    /// <summary>
    /// Builds the starting state. Every direction-derived field (crawling animation, block side,
    /// hiding animation, airborne facing, velocities) comes from the spawn direction.
    /// state.Direction itself starts at the BeforeFirstDirectionCue marker until an animation cue
    /// sets it.
    /// </summary>
    internal static YardEnemyState InitializeYard(YardSpawnSettings settings, RoomEnemyPlace place)
    {
        var direction = settings.Direction;

        var state = new YardEnemyState
        {
            Direction = YardDirectionDefinitions.BeforeFirstDirectionCue,
            Behavior = YardBehavior.NormalCrawling,
            CrawlSpeed = settings.CrawlSpeed
        };

        // Puts the frame at the origin and schedules an animation step for the next update, so
        // playback starts from the crawling animation chosen below.
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.StepOnNextUpdate();

        var definition = YardDirections.ForDirection(direction);

        state.Playback = new AnimationPlayback<YardSegment>(
            YardAnimations.StartingWith(definition.CrawlingAnimation),
            AnimationPlace.StartOfAnimation);

        state.BlockSide = definition.BlockSide;
        state.HidingAnimation = definition.HidingAnimation;
        state.AirborneFacingDirection = definition.AirborneFacingDirection;
        SetYardCrawlingVelocities(state, direction);

        return state;
    }

    /// <summary>
    /// Derives CrawlingVelocity from the current CrawlSpeed and a direction, so CrawlSpeed must
    /// already hold the wanted speed; ResolveYardTouch resets it before TurnYardAround reaches
    /// this.
    /// </summary>
    internal static void SetYardCrawlingVelocities(YardEnemyState state, YardDirection direction)
    {
        state.CrawlingVelocity = YardCrawlVelocity.Apply(state.CrawlSpeed, direction);
    }

    private void RunYardMain(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        // The definition is read before HandleYardHiding can change state.Behavior, so the
        // earthquake check uses the behavior the frame started with.
        var definition = YardBehaviorDefinitions.Behaviors[state.Behavior];

        // Only a non-airborne Yard is knocked loose here; DropYard itself ignores a Yard that is
        // already Dropped.
        if (!definition.Airborne &&
            _earthquake.IsShakingWith(SuperMetroid.Core.Samus.Projectiles.SuperMissileDefinitions.WallImpactEarthquake, 30))
        {
            DropYard(place, state);
        }

        // Hiding is decided before solidity, so entering or leaving Hiding already affects
        // solidity this frame. Both run before movement, even when the movement switch then does
        // nothing.
        HandleYardHiding(place, state, samus);
        UpdateYardSolidProperty(place, state, samus);

        // Cases are tested in order. Airborne is matched by its record type so that the flight
        // object, with its Landing segment, can be passed on.
        switch (state.Motion)
        {
            case { Movement: YardMovement.HoldingStill }:
                return;
            case { Movement: YardMovement.Hiding }:
                RunYardHidingMovement(place, state, level);
                return;
            case YardMotion.Airborne airborne:
                RunYardAirborneMovement(place, state, samus, level, airborne);
                return;
            case { Movement: YardMovement.Crawling }:
                RunYardCrawlingMovement(place, state, level);
                return;
            // A Movement value with no case here is treated as corrupt state and throws.
            default:
                throw new InvalidDataException(
                    $"Yard has no behaviour for movement {state.Motion}.");
        }
    }

    /// <summary>
    /// Only behaviors whose definition watches Samus react at all; the others keep their behavior
    /// untouched.
    /// </summary>
    private static void HandleYardHiding(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus)
    {
        if (!YardBehaviorDefinitions.Behaviors[state.Behavior].WatchesSamus)
        {
            return;
        }

        // Example: a Yard at Y 100 with Samus at Y 180 gives 100 - 180 = -80, which is >= -96, so
        // samusBelow holds. A Yard at Y 50 gives -130 and it does not.
        bool samusBelow = place.Position.Y.Whole - samus.Position.Y.Whole >= -96;

        // Samus faces the Yard when she faces right and the Yard is at or right of her X, or when
        // she faces left and the Yard is strictly left of her. Any other facing counts as not
        // facing it.
        bool facingYard = SamusPoseMetadata.ReadFacingDirection(samus) switch
        {
            SamusFacingDirection.Right => place.Position.X.Whole >= samus.Position.X.Whole,
            SamusFacingDirection.Left => place.Position.X.Whole < samus.Position.X.Whole,
            _ => false
        };

        // A Yard that is already Hiding stays hiding. With no hiding animation for its direction
        // the Yard cannot hide, and it falls through to NormalCrawling.
        if (samusBelow && facingYard)
        {
            if (state.Behavior == YardBehavior.Hiding)
            {
                return;
            }

            if (state.HidingAnimation is { } hidingAnimation)
            {
                state.Playback = new AnimationPlayback<YardSegment>(
                    YardAnimations.StartingWith(hidingAnimation),
                    AnimationPlace.StartOfAnimation);
                place.Frame = EnemyFrameId.PointAtOrigin;
                place.AnimationClock.Restart();
                state.Behavior = YardBehavior.Hiding;
                return;
            }
        }

        // Reached whenever Samus is not both below and facing the Yard, so any watching behavior,
        // Hiding included, is reset to NormalCrawling here.
        state.Behavior = YardBehavior.NormalCrawling;
    }

    /// <summary>
    /// Rules, checked in order: an airborne Yard is never solid. An AggressiveCrawling Yard is
    /// solid only while holding still and while Samus lacks running momentum. Otherwise running
    /// momentum makes any Yard non-solid, and without it the behavior definition decides.
    /// </summary>
    private static void UpdateYardSolidProperty(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus)
    {
        bool solid;

        if (state.Movement == YardMovement.Airborne)
        {
            solid = false;
        }
        else if (state.Behavior == YardBehavior.AggressiveCrawling)
        {
            solid = !samus.HorizontalSpeed.HasRunningMomentum &&
                state.Movement == YardMovement.HoldingStill;
        }
        else if (samus.HorizontalSpeed.HasRunningMomentum)
        {
            solid = false;
        }
        else
        {
            solid = YardBehaviorDefinitions.Behaviors[state.Behavior].Solid;
        }

        // Only the SolidToSamus flag is set or cleared; the other contact flags are kept.
        place.Contact = solid
            ? place.Contact.With(EnemyContact.SolidToSamus)
            : place.Contact.Without(EnemyContact.SolidToSamus);
    }

    /// <summary>
    /// A hiding Yard does not move. It checks for an attachment block ahead along its crawling
    /// velocity, using X on a wall and Y otherwise, with a probe margin of 7. It drops when no
    /// block is found.
    /// </summary>
    private static void RunYardHidingMovement(
        RoomEnemyPlace place,
        YardEnemyState state,
        RoomLevelData level)
    {
        var sidewaysNow = YardDirections.IsOnWall(state.Direction);

        var meetsAttachmentBlock = sidewaysNow
            ? EnemyTerrain.EnemyMeetsAttachmentBlockHorizontallyAhead(
                level,
                place,
                CrawlersBehavior.WithProbeMargin(state.CrawlingVelocity.X, 7))
            : EnemyTerrain.EnemyMeetsAttachmentBlockVerticallyAhead(
                level,
                place,
                CrawlersBehavior.WithProbeMargin(state.CrawlingVelocity.Y, 7));

        if (!meetsAttachmentBlock)
        {
            DropYard(place, state);
        }
    }

    /// <summary>
    /// One crawling step: a probe toward the attached surface first, then movement along it. The
    /// terrain Move calls return true when the move is blocked.
    /// </summary>
    internal void RunYardCrawlingMovement(
        RoomEnemyPlace place,
        YardEnemyState state,
        RoomLevelData level)
    {
        bool sidewaysAgainstBlock = YardDirections.IsOnWall(state.Crawl);
        // The turn entry gives the probe lookahead and the segments to play when the surface ends
        // or a new surface is met. The entry depends on the crawl and on whether turns are
        // suppressed.
        var step = YardTurns.ForCrawl(state.Crawl, state.TurnsSuppressed);

        var probe = new EnemyTerrainProbe(place, step.Lookahead);

        // The probe moves toward the surface by the cross-axis velocity component with a margin of
        // 1: X on a wall, Y otherwise. A blocked move means the surface is still there.
        bool movedWithBelt = sidewaysAgainstBlock
            ? _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
                level,
                probe,
                CrawlersBehavior.WithProbeMargin(state.CrawlingVelocity.X, 1))
            : _terrain.MoveEnemyVertically(
                level,
                probe,
                CrawlersBehavior.WithProbeMargin(state.CrawlingVelocity.Y, 1));

        // The Yard's position is taken from the probe's end position, as adjusted by
        // ProbeMovementKept for this lookahead.
        place.Position = ProbeMovementKept.AfterLookaheadProbe(probe.Position, step.Lookahead);

        // Surface missing. After too many misses the Yard drops. Otherwise it negates Y on a wall
        // or X otherwise, plays the surface-ends segment and suppresses turns.
        if (!movedWithBelt)
        {
            if (state.MissedSurfaceTooOften())
            {
                DropYard(place, state);
                return;
            }

            if (sidewaysAgainstBlock)
            {
                state.CrawlingVelocity =
                    state.CrawlingVelocity.WithY(-state.CrawlingVelocity.Y);
            }
            else
            {
                state.CrawlingVelocity =
                    state.CrawlingVelocity.WithX(-state.CrawlingVelocity.X);
            }

            SetYardAnimationAndDisableTurn(place, state, step.WhenSurfaceEnds);

            return;
        }

        // A found surface clears the miss count, so only an unbroken run of misses leads to a
        // drop.
        state.ResetMissedProbes();

        // On a wall: Y is snapped to any non-square slope, a suppression pass is counted, and the
        // Yard moves vertically by its Y velocity. A blocked move negates X and plays the
        // surface-met segment.
        if (sidewaysAgainstBlock)
        {
            bool slopeAdjusted = EnemyTerrain.AlignEnemyYWithNonSquareSlopeAndReportAdjustment(level, place);
            CountYardTurnSuppressionPass(state, slopeAdjusted);

            var surfaceContact = state.CrawlingVelocity.Y.ToSixteenSixteenDelta();

            if (_terrain.MoveEnemyVertically(level, place, surfaceContact))
            {
                state.CrawlingVelocity =
                    state.CrawlingVelocity.WithX(-state.CrawlingVelocity.X);
                SetYardAnimationAndDisableTurn(place, state, step.WhenSurfaceMet);
            }

            return;
        }

        // On a floor or ceiling the horizontal step is adjusted for the slope under the Yard. A
        // blocked move negates Y and plays the surface-met segment; only an unblocked move reaches
        // the slope alignment below.
        var horizontalDistance =
            CrawlersBehavior.GetSurfaceSlopeAdjustedHorizontalDisplacement(place, state.CrawlingVelocity, level);

        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, horizontalDistance))
        {
            state.CrawlingVelocity =
                state.CrawlingVelocity.WithY(-state.CrawlingVelocity.Y);
            SetYardAnimationAndDisableTurn(place, state, step.WhenSurfaceMet);

            return;
        }

        bool stillSlopeAdjusted = EnemyTerrain.AlignEnemyYWithNonSquareSlopeAndReportAdjustment(level, place);
        CountYardTurnSuppressionPass(state, stillSlopeAdjusted);
    }

    /// <summary>
    /// A slope adjustment restarts turn suppression. Otherwise the counter of remaining suppression
    /// passes is stepped once.
    /// </summary>
    private static void CountYardTurnSuppressionPass(YardEnemyState state, bool slopeAdjusted)
    {
        if (slopeAdjusted)
        {
            state.SuppressTurns();
        }
        else
        {
            state.TurnSuppressionPassesLeft.Step();
        }
    }

    /// <summary>
    /// Restarts playback at the given segment, steps the clock on the next update and suppresses
    /// turns.
    /// </summary>
    private static void SetYardAnimationAndDisableTurn(
        RoomEnemyPlace place,
        YardEnemyState state,
        YardSegment segment)
    {
        state.Playback = new AnimationPlayback<YardSegment>(
            YardAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
        place.AnimationClock.StepOnNextUpdate();
        state.SuppressTurns();
    }

    /// <summary>
    /// Does nothing if the Yard is already Dropped, so its current flight and velocity are kept.
    /// Otherwise the Yard becomes airborne with zero velocity, and its landing segment is the
    /// hiding animation for its airborne facing.
    /// </summary>
    internal static void DropYard(RoomEnemyPlace place, YardEnemyState state)
    {
        if (state.Behavior == YardBehavior.Dropped)
        {
            return;
        }

        state.Behavior = YardBehavior.Dropped;
        state.Motion = new YardMotion.Airborne(SetYardAirborneLists(place, state));
        state.AirborneVelocity = FixedVector<RoomPixels>.Zero;
    }

    private void RunYardAirborneMovement(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus,
        RoomLevelData level,
        YardMotion.Airborne flight)
    {
        // Horizontal motion applies to every airborne behavior except Dropped. Since DropYard
        // zeroes the velocity, a dropped Yard falls straight down.
        if (state.Behavior != YardBehavior.Dropped)
        {
            // A blocked horizontal move reverses X and plays the bounce sound; free flight slows X
            // instead.
            if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, state.AirborneVelocity.X))
            {
                state.AirborneVelocity = state.AirborneVelocity.WithX(
                    YardAirborneReversal.Reversed(state.AirborneVelocity.X));
                _audio.QueueEnemySound(YardBounceSound, SoundRequestPriority.Low);
            }
            else
            {
                state.AirborneVelocity = state.AirborneVelocity.WithX(
                    YardAirborneSlowing.Slowed(state.AirborneVelocity.X));
            }
        }

        if (_terrain.MoveEnemyVertically(level, place, state.AirborneVelocity.Y))
        {
            int y = state.AirborneVelocity.Y.WholePixels;
            // A blocked vertical move lands the Yard only when its whole-pixel Y speed is 0, 1 or
            // 2. A speed of 4, or any negative speed, reverses Y instead, so the Yard bounces.
            if (y >= 0 && y < 3)
            {
                LandYard(place, state, samus, flight);
            }
            else
            {
                state.AirborneVelocity = state.AirborneVelocity.WithY(
                    YardAirborneReversal.Reversed(state.AirborneVelocity.Y));
            }
        }
        else
        {
            // While falling freely, Y is accelerated every frame.
            state.AirborneVelocity = state.AirborneVelocity.WithY(
                YardFallAcceleration.Accelerated(state.AirborneVelocity.Y));
        }
    }

    /// <summary>
    /// Ends a flight: velocity is zeroed, misses are cleared and turns are suppressed. A Dropped
    /// Yard resumes NormalCrawling and plays the flight's Landing segment. Any other airborne
    /// behavior becomes AggressiveCrawling at the aggressive speed and turns to face Samus.
    /// </summary>
    private static void LandYard(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus,
        YardMotion.Airborne flight)
    {
        state.AirborneVelocity = FixedVector<RoomPixels>.Zero;
        state.ResetMissedProbes();
        state.SuppressTurns();

        var landing = flight.Landing;

        if (state.Behavior == YardBehavior.Dropped)
        {
            state.Behavior = YardBehavior.NormalCrawling;
        }
        else
        {
            state.Behavior = YardBehavior.AggressiveCrawling;
            state.CrawlSpeed = YardVelocityDefinitions.AggressiveCrawlSpeed;
            // Facing is fixed while Motion is still Airborne, because TurnYardAround returns early
            // for a Yard that is holding still. The airborne lists are rebuilt afterwards, so the
            // landing segment matches the new facing.
            MakeYardFaceSamusHorizontally(place, state, samus);
            landing = SetYardAirborneLists(place, state);
        }

        // A right-facing Yard lands clockwise and a left-facing one counterclockwise. With speed
        // s, the velocity is (s, s), or has its X reversed for counterclockwise.
        state.BlockSide = state.AirborneFacingDirection == HorizontalDirection.Right
            ? CrawlerSurfaceOrientation.Clockwise
            : CrawlerSurfaceOrientation.CounterClockwise;

        var velocity = new PixelVelocity<RoomPixels>(state.CrawlSpeed, state.CrawlSpeed);
        state.CrawlingVelocity = state.BlockSide == CrawlerSurfaceOrientation.CounterClockwise
            ? velocity.ReversedX()
            : velocity;

        // The Yard always lands holding still; this overrides the Crawling motion that
        // TurnYardAround may have set.
        place.Frame = EnemyFrameId.PointAtOrigin;
        state.Motion = YardMotion.HoldingStill;
        state.Playback = EnemyAnimationPlayback.Start(place, YardAnimations.StartingWith(landing));
    }

    /// <summary>
    /// Loads playback and the hiding animation for the airborne facing and restarts the clock. It
    /// returns that hiding animation, which callers use as the landing segment.
    /// </summary>
    private static YardSegment SetYardAirborneLists(RoomEnemyPlace place, YardEnemyState state)
    {
        var definition = YardDirections.ForAirborneFacing(state.AirborneFacingDirection);
        state.Playback = new AnimationPlayback<YardSegment>(
            YardAnimations.StartingWith(definition.VisibleAnimation),
            AnimationPlace.StartOfAnimation);
        state.HidingAnimation = definition.HidingAnimation;
        place.AnimationClock.Restart();
        return definition.HidingAnimation;
    }

    private static void MakeYardFaceSamusHorizontally(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus)
    {
        // Example: a right-facing Yard at X 200 with Samus at X 150 counts as facing away and
        // turns around; with Samus at X 250 it stays as it is.
        bool facingAway = state.AirborneFacingDirection == HorizontalDirection.Right
            ? place.Position.X.Whole >= samus.Position.X.Whole
            : place.Position.X.Whole < samus.Position.X.Whole;

        if (facingAway)
        {
            TurnYardAround(state);
        }
    }

    /// <summary>
    /// Ignored while the Yard is hiding or holding still. Otherwise Direction flips to its opposite
    /// and every direction-derived field, velocities included, is reloaded. The Yard then crawls on
    /// the new crawl with turns suppressed.
    /// </summary>
    internal static void TurnYardAround(YardEnemyState state)
    {
        if (state.Behavior == YardBehavior.Hiding ||
            state.Movement == YardMovement.HoldingStill)
        {
            return;
        }

        state.Direction = YardDirections.ForDirection(state.Direction).OppositeDirection;
        var definition = YardDirections.ForDirection(state.Direction);
        state.Playback = new AnimationPlayback<YardSegment>(
            YardAnimations.StartingWith(definition.CrawlingAnimation),
            AnimationPlace.StartOfAnimation);
        state.BlockSide = definition.BlockSide;
        state.HidingAnimation = definition.HidingAnimation;
        state.AirborneFacingDirection = definition.AirborneFacingDirection;
        SetYardCrawlingVelocities(state, state.Direction);

        state.Motion = YardMotion.Crawling;
        state.Crawl = definition.Crawl;
        state.SuppressTurns();
    }
}
