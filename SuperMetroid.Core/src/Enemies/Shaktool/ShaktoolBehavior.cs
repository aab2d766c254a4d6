/*
 * Runs the Shaktool enemy as a chain of segments that share one ShaktoolChain object. Create
 * accepts only the leading saw. It checks that the death deletion will cover the chain, then
 * builds every segment's place and state from the segment definition list. It also offers a
 * ChainJoining callback, so later Shaktool spawns attach to that chain after their leading saw and
 * motion are checked. Each frame, a course picked by CourseOf moves a segment: idle, orbiting the
 * previous segment, aiming the head, or driving the tail against terrain. A wall hit retargets the
 * chain and idles its segments until an animation cue resumes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool;

internal sealed partial class ShaktoolBehavior : IEnemySpecies, IEnemySpawnFactory<ShaktoolSpawnSettings>, IEnemyEntityFactory
{
    /// <summary>
    /// Only the single Shaktool definition id is handled by this species.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Shaktool];
    /// <summary>
    /// Receives the joining callback that Create registers, so later Shaktool spawns reach
    /// ChainJoining instead of Create.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;

    /// <summary>
    /// Used only by the tail drive, to move a segment against the room's level collision.
    /// </summary>
    private readonly EnemyTerrain _terrain;

    /// <summary>
    /// The room's enemy places; used to look up chain members by listing and, on death, to choose
    /// the places to delete by update order.
    /// </summary>
    private readonly EnemyPlaces _places;

    private readonly EnemyCollision _collision;

    internal ShaktoolBehavior(
        EnemyTerrain terrain,
        EnemyPlaces places,
        EnemyCollision collision,
        EnemyPartOffers partOffers)
    {
        _partOffers = partOffers;
        _terrain = terrain;
        _places = places;
        _collision = collision;
    }
    public EnemyOccupant Create(RoomEnemyOccupant occupant, ShaktoolSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
    {
        // A null settings throws here, before the segment check; the returned value is the
        // settings itself.
        var definition = Ensure.NotNull(settings, nameof(settings));
        // Only the leading saw may start a chain through this entry point. Other segments reach a
        // chain through the callback offered below, so one arriving here has no chain to join.
        if (definition.Segment != ShaktoolSegmentDefinitions.LeadingSaw)
        {
            throw new InvalidDataException(
                $"A Shaktool {settings.Segment} in enemy place {Ensure.NotNull(place, nameof(place)).Ordinal} is listed with no leading saw before it.");
        }

        // Death deletes places by their position in update order (see the zero-health handler
        // below). This refuses a layout where that deletion would not cover the chain starting at
        // this place.
        if (!ShaktoolDeathDeletesFirstListed.DeletesOwnChain(_places.InUpdateOrder, place))
        {
            throw new InvalidDataException(
                $"Shaktool's chain starts at {place}; its death deletes the first seven places, where both Shaktool room states place it.");
        }

        // The chain is built before the offer so that the joining callback captures this exact
        // chain object.
        var chain = StartShaktoolChain(place, settings.Motion);
        _partOffers.Offer<ShaktoolSpawnSettings>(
            EnemyDefinitionId.Shaktool,
            new ChainJoining(this, chain).CreateLater);
        return EnemyOccupant.Running(new ShaktoolEntity(this, occupant, place, common, settings, chain));
    }

    /// <summary>
    /// Binds one chain to the species. A segment spawned later joins that chain, but a new leading
    /// saw routed here starts its own chain through Create.
    /// </summary>
    private sealed class ChainJoining(ShaktoolBehavior species, ShaktoolChain chain)
    {
        private readonly ShaktoolBehavior _species = species;
        private readonly ShaktoolChain _chain = chain;

        internal EnemyOccupant CreateLater(
            RoomEnemyOccupant occupant,
            ShaktoolSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
        {
            return settings.Segment == ShaktoolSegmentDefinitions.LeadingSaw
                ? _species.Create(occupant, settings, place, common)
                : EnemyOccupant.Running(new ShaktoolEntity(
                    _species,
                    occupant,
                    place,
                    common,
                    settings,
                    _species.JoinShaktoolChain(_chain, place, settings)
                ));
        }
    }

    /// <summary>
    /// Resets the state held in the chain for this segment's definition and copies the definition's
    /// processing, contact, stacking, motion, velocity, start angle and first animation. Non-anchor
    /// segments are placed on their orbit around the previous segment, so that segment's place must
    /// already hold a usable position.
    /// </summary>
    internal static ShaktoolSegmentState InitializeShaktool(
        ShaktoolSpawnSettings settings,
        RoomEnemyPlace place,
        ShaktoolChain chain)
    {
        var part = settings.Segment;
        var state = chain.StateOf(part);
        place.AnimationClock.Restart();
        state.ResetOrientation();
        place.Processing = place.Processing.With(ShaktoolSegmentDefinitions.Processing);
        place.Contact = place.Contact.With(part.Contact);
        place.Stacking = part.Stacking;
        state.Motion = part.Motion;
        state.AngularVelocity = part.AngularVelocity;
        state.OrbitAngle = part.InitialOrbitAngle;
        state.Playback = new AnimationPlayback<ShaktoolSegment>(
            ShaktoolAnimations.StartingWith(part.InitialAnimation),
            AnimationPlace.StartOfAnimation);
        // The anchoring segment has no segment before it, so it keeps the position it was placed
        // at.
        if (!part.AnchorsChain)
        {
            PositionShaktoolAroundPreviousSegment(place, state, chain.Before(part));
        }

        return state;
    }

    /// <summary>
    /// Builds the per-segment course once, capturing the places, states and neighbours it needs, so
    /// each later Advance takes only level data. A motion outside the four handled values throws
    /// InvalidDataException.
    /// </summary>
    internal IShaktoolCourse CourseOf(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        ShaktoolSegmentDefinition definition,
        ShaktoolChain chain)
    {
        return definition.Motion switch
        {
            ShaktoolSegmentMotion.Idle => new Anchored(state),
            ShaktoolSegmentMotion.OrbitPreviousSegment => new Orbiting(
                place,
                state,
                chain.Before(definition),
                chain),
            ShaktoolSegmentMotion.OrbitAndOrientCenter => new OrientingCenter(
                place,
                state,
                chain.Before(definition),
                chain.After(definition),
                chain),
            ShaktoolSegmentMotion.DriveTailAndReverseAtWalls => new DrivingTail(
                this,
                place,
                state,
                chain.Before(definition),
                chain),
            _ => throw new InvalidDataException($"Shaktool has no motion {definition.Motion}.")
        };
    }

    /// <summary>
    /// Advance does nothing; the segment stays where it was placed.
    /// </summary>
    private sealed class Anchored(ShaktoolSegmentState state) : IShaktoolCourse
    {
        public ShaktoolSegmentState State => state;

        public void Advance(RoomLevelData level)
        {
        }
    }

    /// <summary>
    /// Each Advance first places the segment around the previous segment, then steps its orbit
    /// angle.
    /// </summary>
    private sealed class Orbiting(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomEnemyPlace previous,
        ShaktoolChain chain) : IShaktoolCourse
    {
        public ShaktoolSegmentState State => state;

        public void Advance(RoomLevelData level)
        {
            AdvanceShaktoolOrbit(place, state, previous, chain);
        }
    }

    /// <summary>
    /// Like Orbiting, but it also reads the next segment's state to aim the head picture.
    /// </summary>
    private sealed class OrientingCenter(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomEnemyPlace previous,
        ShaktoolChainSegment next,
        ShaktoolChain chain) : IShaktoolCourse
    {
        public ShaktoolSegmentState State => state;

        public void Advance(RoomLevelData level)
        {
            AdvanceAndOrientShaktoolCenter(place, state, previous, next, chain);
        }
    }

    /// <summary>
    /// Holds the species because the tail drive needs the instance's terrain helper.
    /// </summary>
    private sealed class DrivingTail(
        ShaktoolBehavior species,
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomEnemyPlace previous,
        ShaktoolChain chain) : IShaktoolCourse
    {
        public ShaktoolSegmentState State => state;

        public void Advance(RoomLevelData level)
        {
            species.DriveShaktoolTail(place, state, level, previous, chain);
        }
    }

    /// <summary>
    /// Creates one chain segment per definition, in Segments order. The leading saw uses the given
    /// place; every other member is found through EnemyCompositeListing relative to the leading
    /// saw. Each segment gets a fresh state.
    /// </summary>
    private ShaktoolChain StartShaktoolChain(
        RoomEnemyPlace leadingSaw,
        ShaktoolChainMotion motion)
    {
        var segments = new List<ShaktoolChainSegment>();
        segments.AddRange(ShaktoolSegmentDefinitions.Segments.Select(part => new ShaktoolChainSegment(
            part == ShaktoolSegmentDefinitions.LeadingSaw
                ? leadingSaw
                : EnemyCompositeListing.Member(
                    _places,
                    leadingSaw,
                    ShaktoolSegmentDefinitions.Chain,
                    ShaktoolSegmentDefinitions.LeadingSaw,
                    part
                ),
            part,
            new ShaktoolSegmentState())));
        return new ShaktoolChain(segments, motion);
    }

    /// <summary>
    /// Resolves which leading saw the joining segment's listing points back to and requires it to
    /// be the very same object as the chain's (reference identity, not equal values). The motion
    /// must also match. The chain is returned unchanged.
    /// </summary>
    private ShaktoolChain JoinShaktoolChain(
        ShaktoolChain chain,
        RoomEnemyPlace place,
        ShaktoolSpawnSettings settings)
    {
        var leadingSaw = EnemyCompositeListing.Member(
            _places,
            place,
            ShaktoolSegmentDefinitions.Chain,
            settings.Segment,
            ShaktoolSegmentDefinitions.LeadingSaw
        );
        if (!ReferenceEquals(leadingSaw, chain.LeadingSaw))
        {
            throw new InvalidDataException(
                $"A Shaktool {settings.Segment} in enemy place {place.Ordinal} is listed apart from its chain's leading saw in enemy place {chain.LeadingSaw.Ordinal}.");
        }

        if (chain.Motion != settings.Motion)
        {
            throw new InvalidDataException(
                $"A Shaktool segment is placed moving {settings.Motion}, but its chain's leading saw in enemy place {leadingSaw.Ordinal} moving {chain.Motion}.");
        }

        return chain;
    }

    /// <summary>
    /// Tests the live state's Motion, not the definition's. Segments set idle after a wall hit
    /// therefore skip Advance until a ResumeMotion cue restores their definition motion.
    /// </summary>
    private static void RunShaktoolMain(
        IShaktoolCourse course,
        RoomLevelData level)
    {
        if (course.State.Motion == ShaktoolSegmentMotion.Idle)
        {
            return;
        }

        course.Advance(level);
    }

    /// <summary>
    /// Reads the previous segment's position at call time. If that segment has already moved this
    /// frame, this one follows its new position.
    /// </summary>
    internal static void PositionShaktoolAroundPreviousSegment(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomEnemyPlace previous)
    {
        place.Position = previous.Position.Advance(
            OrbitDisplacement(state.OrbitAngle.ToTrigonometryAngle()));
    }

    /// <summary>
    /// X is the orbit sine table at the angle, and Y is the same table a quarter turn earlier,
    /// giving a point on the orbit around the previous segment.
    /// </summary>
    internal static FixedVector<RoomPixels> OrbitDisplacement(TrigonometryAngle angle)
    {
        return new FixedVector<RoomPixels>(
            ShaktoolOrbitDefinitions.OrbitSine.At(angle),
            ShaktoolOrbitDefinitions.OrbitSine.At(angle - TrigonometryAngle.QuarterTurn));
    }

    /// <summary>
    /// The position is set from the current angle before the angle is stepped, so a frame's
    /// placement uses the angle left by the previous frame. While the chain is straightening, every
    /// orbiting segment turns by the fixed StraighteningTurn instead of its own velocity. The orbit
    /// direction picks adding or subtracting.
    /// </summary>
    private static void AdvanceShaktoolOrbit(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomEnemyPlace previous,
        ShaktoolChain chain)
    {
        PositionShaktoolAroundPreviousSegment(place, state, previous);
        var motion = chain.Motion;
        var step = motion.Phase == ShaktoolChainPhase.Straightening
            ? ShaktoolOrbitDefinitions.StraighteningTurn
            : state.AngularVelocity;
        state.OrbitAngle = motion.OrbitDirection == RotationDirection.Forward
            ? state.OrbitAngle + step
            : state.OrbitAngle - step;
    }

    /// <summary>
    /// After its own orbit step, the head aims halfway between its incoming heading (its orbit
    /// angle plus a half turn) and the next segment's orbit angle. For example, a heading H with
    /// the next angle at H+20 steps gives a target of H+10. A reversed orientation adds a half
    /// turn. The picture is chosen from that orientation and the animation clock is stopped.
    /// </summary>
    internal static void AdvanceAndOrientShaktoolCenter(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomEnemyPlace previous,
        ShaktoolChainSegment nextSegment,
        ShaktoolChain chain)
    {
        AdvanceShaktoolOrbit(place, state, previous, chain);
        var next = nextSegment.Reached;
        var incomingHeading = state.OrbitAngle + RotationAngle.HalfTurn;
        var headingError = next.OrbitAngle - incomingHeading;
        var target = incomingHeading + headingError.DividedBy(2);
        if (state.OrientationReversed)
        {
            target += RotationAngle.HalfTurn;
        }

        state.Orientation = ShaktoolOrbitDefinitions.Orientations.At(target);
        place.Frame = ShaktoolHeadPictures.Aiming(state.Orientation);
        place.AnimationClock.Stop();
    }

    /// <summary>
    /// Computes the whole-pixel step an orbit move would take, then restores the old spot and makes
    /// that step through terrain instead. The horizontal move comes first, and the vertical move is
    /// tried only if the horizontal move hit nothing. Example: before (100,50), arc (103,48),
    /// giving step (3,-2).
    /// </summary>
    private void DriveShaktoolTail(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        RoomLevelData level,
        RoomEnemyPlace previousSegment,
        ShaktoolChain chain)
    {
        var before = place.Position.Whole;
        AdvanceShaktoolOrbit(place, state, previousSegment, chain);
        var onTheArc = place.Position.Whole;
        var step = onTheArc - before;
        // The terrain moves start from the pre-step position, not from the arc point.
        place.Position = place.Position.WithWhole(before);
        var horizontal = SignedSixteenSixteen.FromWholePixels(step.X);
        var hitWall = _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, horizontal);
        if (!hitWall)
        {
            // Restores the pre-step row before the vertical move, so the vertical step is measured
            // from the old Y.
            place.Position = place.Position.WithWholeY(before.Y);
            var vertical = SignedSixteenSixteen.FromWholePixels(step.Y);
            hitWall = _terrain.MoveEnemyVertically(level, place, vertical);
        }

        // A wall hit hands over to the reversal and skips the curl tracking for this frame.
        if (hitWall)
        {
            ReverseShaktoolAfterCollision(place, state, before, chain);
            return;
        }

        // With no wall in the way, the whole-pixel position is set to the arc point.
        place.Position = place.Position.WithWhole(onTheArc);
        var motion = chain.Motion;
        if (motion.Phase == ShaktoolChainPhase.Straightening)
        {
            return;
        }

        // When the tail's whole-step angle equals the chain target, every segment snaps to the
        // target and regains its definition velocity. Curl progress restarts at
        // StraighteningStart, and the next wall response becomes TurnEndForEnd.
        if (chain.TargetAngle.WholeStep == state.OrbitAngle.WholeStep)
        {
            SynchronizeShaktoolOrbitTargets(chain, chain.TargetAngle);
            state.CurlProgress = ShaktoolOrbitDefinitions.StraighteningStart;
            chain.Motion = motion with { NextWall = ShaktoolWallResponse.TurnEndForEnd };
        }

        // Progress grows by the tail's angular velocity each frame, including the frame it was
        // reset. Once it reaches the threshold, the whole chain switches to straightening.
        state.CurlProgress += state.AngularVelocity;
        if (state.CurlProgress >= ShaktoolOrbitDefinitions.StraighteningThreshold)
        {
            chain.Motion = chain.Motion with { Phase = ShaktoolChainPhase.Straightening };
        }
    }

    /// <summary>
    /// Wall responses, keyed by the chain's NextWall and built on first use. ReverseOrbit flips the
    /// orbit direction and leaves the position alone. TurnEndForEnd puts the place back at its
    /// pre-step position, swaps the chain's endpoints and keeps the direction. Both set Curling and
    /// name the other response as the next one, so successive hits alternate.
    /// </summary>
    private static
        IdentityTable<ShaktoolWallResponse, Action<RoomEnemyPlace, Position16<RoomPixels>, ShaktoolChain, ShaktoolChainMotion>>
        ReverseShaktoolAfterCollisionForShaktoolWallResponse
    {
        get
        {
            field ??= new IdentityTable<ShaktoolWallResponse, Action<RoomEnemyPlace, Position16<RoomPixels>, ShaktoolChain,
                ShaktoolChainMotion>>(new Dictionary<ShaktoolWallResponse, Action<RoomEnemyPlace, Position16<RoomPixels>, ShaktoolChain, ShaktoolChainMotion>>{ [ShaktoolWallResponse.ReverseOrbit] = static (_, _, chain, motion) => chain.Motion = new ShaktoolChainMotion(ShaktoolChainPhase.Curling, ShaktoolWallResponse.TurnEndForEnd, motion.OrbitDirection.Reversed()), [ShaktoolWallResponse.TurnEndForEnd] = static (place, previous, chain, motion) => { place.Position = place.Position.WithWhole(previous); ReverseShaktoolChainEndpoints(chain); chain.Motion = motion with { Phase = ShaktoolChainPhase.Curling, NextWall = ShaktoolWallResponse.ReverseOrbit }; }});

            return field;
        }
    }

    /// <summary>
    /// After the chosen response runs, measures the angle from the leading saw to this place in
    /// whole pixels and sets the chain target a quarter turn from that outward angle. The turn is
    /// applied by the chain's current direction, which ReverseOrbit may just have flipped. Each
    /// segment then gets a velocity toward that target, is idled, restarts its collision animation
    /// and steps its clock on the next update.
    /// </summary>
    internal static void ReverseShaktoolAfterCollision(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        Position16<RoomPixels> previous,
        ShaktoolChain chain)
    {
        var motion = chain.Motion;
        ReverseShaktoolAfterCollisionForShaktoolWallResponse[motion.NextWall].Invoke(place, previous, chain, motion);

        state.ResetOrientation();
        var leadingSaw = chain.LeadingSaw;
        var outward = (TrigonometryAngle.QuarterTurn - EnemyMath.CalculateAimAngle(new Offset16<RoomPixels>(
            place.Position.X.Whole - leadingSaw.Position.X.Whole,
            place.Position.Y.Whole - leadingSaw.Position.Y.Whole))).ToAngle();
        chain.TargetAngle = chain.Motion.OrbitDirection == RotationDirection.Forward
            ? outward + RotationAngle.QuarterTurn
            : outward - RotationAngle.QuarterTurn;
        foreach (var part in chain.Segments.Reverse())
        {
            var reached = part.Reached;
            CalculateShaktoolAngularVelocity(chain, reached);
            // Idle stops the course from advancing until the ResumeMotion cue restores the
            // definition motion.
            reached.Motion = ShaktoolSegmentMotion.Idle;
            reached.Playback = new AnimationPlayback<ShaktoolSegment>(
                ShaktoolAnimations.StartingWith(part.Definition.CollisionAnimation),
                AnimationPlace.StartOfAnimation);
            part.Place.AnimationClock.StepOnNextUpdate();
        }
    }

    /// <summary>
    /// Flips the head's orientation flag, then swaps angles between three mirrored segment pairs,
    /// each taking the half-turn opposite of the other's old angle. The head also joins a swap with
    /// the trailing inner arm. The two saws trade positions, and every non-saw segment has its
    /// fractional X and Y set to SwapFraction.
    /// </summary>
    private static void ReverseShaktoolChainEndpoints(ShaktoolChain chain)
    {
        ShaktoolChainSegment At(ShaktoolSegmentDefinition segment)
        {
            return chain.Segment(segment);
        }

        var segments = chain.Segments;
        At(ShaktoolSegmentDefinitions.Head).Reached.OrientationReversed =
            !At(ShaktoolSegmentDefinitions.Head).Reached.OrientationReversed;
        SwapMirroredShaktoolAngles(
            At(ShaktoolSegmentDefinitions.TrailingSaw),
            At(ShaktoolSegmentDefinitions.LeadingOuterArm));
        SwapMirroredShaktoolAngles(
            At(ShaktoolSegmentDefinitions.TrailingOuterArm),
            At(ShaktoolSegmentDefinitions.LeadingInnerArm));
        SwapMirroredShaktoolAngles(
            At(ShaktoolSegmentDefinitions.TrailingInnerArm),
            At(ShaktoolSegmentDefinitions.Head));
        var leadingPosition = At(ShaktoolSegmentDefinitions.LeadingSaw).Place.Position;
        At(ShaktoolSegmentDefinitions.LeadingSaw).Place.Position =
            At(ShaktoolSegmentDefinitions.TrailingSaw).Place.Position;
        At(ShaktoolSegmentDefinitions.TrailingSaw).Place.Position = leadingPosition;
        foreach (var part in segments)
        {
            if (part.Definition.IsSaw)
            {
                continue;
            }

            part.Place.Position = part.Place.Position
                .WithFractionX(ShaktoolOrbitDefinitions.SwapFraction)
                .WithFractionY(ShaktoolOrbitDefinitions.SwapFraction);
        }
    }

    /// <summary>
    /// The left angle is saved first because the left state is overwritten before the right one is
    /// set.
    /// </summary>
    private static void SwapMirroredShaktoolAngles(ShaktoolChainSegment left, ShaktoolChainSegment right)
    {
        var leftState = left.Reached;
        var rightState = right.Reached;
        var leftAngle = leftState.OrbitAngle;
        leftState.OrbitAngle = OppositeOrbitStep(rightState.OrbitAngle);
        rightState.OrbitAngle = OppositeOrbitStep(leftAngle);
    }

    /// <summary>
    /// Adds a half turn and keeps only the whole step, dropping any fraction.
    /// </summary>
    private static RotationAngle OppositeOrbitStep(RotationAngle angle)
    {
        return (angle + RotationAngle.HalfTurn).WholeStep;
    }

    /// <summary>
    /// Distance runs from the segment's angle to the target in the orbit direction. The velocity
    /// covers one sixty-fourth of it per step; for example, a 128-step distance gives a velocity of
    /// 2.
    /// </summary>
    private static void CalculateShaktoolAngularVelocity(ShaktoolChain chain, ShaktoolSegmentState state)
    {
        var distance = chain.Motion.OrbitDirection == RotationDirection.Forward
            ? chain.TargetAngle - state.OrbitAngle
            : state.OrbitAngle - chain.TargetAngle;
        state.AngularVelocity = distance.WholeStep.DividedBy(64);
    }

    /// <summary>
    /// Gives every segment the same angle and restores each one's definition velocity, undoing the
    /// per-segment values set at the wall hit.
    /// </summary>
    private static void SynchronizeShaktoolOrbitTargets(ShaktoolChain chain, RotationAngle target)
    {
        foreach (var part in chain.Segments)
        {
            var state = part.Reached;
            state.OrbitAngle = target;
            state.AngularVelocity = part.Definition.AngularVelocity;
        }
    }

    /// <summary>
    /// Animation cue handlers. Lower and Raise share one method, which tells them apart by the
    /// cue's Kind. ResumeMotion copies each segment's definition motion back into its state, ending
    /// the idle set at a wall hit.
    /// </summary>
    private static IdentityTable<ShaktoolCueKind, Action<RoomEnemyPlace, ShaktoolChain, ShaktoolCue>>
        ApplyShaktoolCueForShaktoolCueKind
    {
        get
        {
            field ??= new IdentityTable<ShaktoolCueKind, Action<RoomEnemyPlace, ShaktoolChain, ShaktoolCue>>(new Dictionary<ShaktoolCueKind, Action<RoomEnemyPlace, ShaktoolChain, ShaktoolCue>>{ [ShaktoolCueKind.Lower] = ApplyShaktoolCueForShaktoolCueKindLower, [ShaktoolCueKind.Raise] = ApplyShaktoolCueForShaktoolCueKindLower, [ShaktoolCueKind.ResumeMotion] = static (_, chain, _) => { foreach (var part in chain.Segments) { part.Reached.Motion = part.Definition.Motion; } }});

            return field;
        }
    }

    /// <summary>
    /// Moves the segment one sine step toward the chain target angle for Raise, or toward the
    /// opposite direction (target plus a half turn) for Lower.
    /// </summary>
    private static void ApplyShaktoolCueForShaktoolCueKindLower(
        RoomEnemyPlace place,
        ShaktoolChain chain,
        ShaktoolCue cue)
    {
        var angle = chain.TargetAngle.ToTrigonometryAngle();
        MoveShaktoolSegmentForAnimation(
            place,
            cue.Kind == ShaktoolCueKind.Lower ? angle + TrigonometryAngle.HalfTurn : angle);
    }

    internal static void ApplyShaktoolCue(RoomEnemyPlace place, ShaktoolChain chain, ShaktoolCue cue)
    {
        ApplyShaktoolCueForShaktoolCueKind[cue.Kind](place, chain, cue);
    }

    /// <summary>
    /// Horizontal speed is the sine at the angle, and vertical speed is the sine three
    /// quarter-turns further on. Both become a 16.16 delta added to the position.
    /// </summary>
    private static void MoveShaktoolSegmentForAnimation(RoomEnemyPlace place, TrigonometryAngle angle)
    {
        var horizontal = SineVelocity(angle);
        var vertical = SineVelocity(angle
            .TurnedBy(TrigonometryAngle.HalfTurn)
            .TurnedBy(TrigonometryAngle.QuarterTurn));
        place.Position = place.Position.Advance(new FixedVector<RoomPixels>(
            horizontal.ToSixteenSixteenDelta(),
            vertical.ToSixteenSixteenDelta()));
    }

    internal static SignedEightEight SineVelocity(TrigonometryAngle angle)
    {
        return EnemyMath.SineVelocity(
            angle,
            1);
    }

    /// <summary>
    /// Passes the struck enemy to the shared zero-health handler.
    /// </summary>
    private void ResolveShaktoolShotAfterCommon(EnemyShotHitContext context)
    {
        ResolveShaktoolShotAfterCommon(context.Enemy);
    }

    /// <summary>
    /// Built on first use. Shots and bombs run the same zero-health check after the common hit
    /// handling.
    /// </summary>
    internal EnemyShotReaction ShaktoolShotReaction
    {
        get
        {
            field ??= new EnemyShotReaction
            {
                AfterCommon = ResolveShaktoolShotAfterCommon
            };

            return field;
        }
    }

    internal EnemyBombReaction ShaktoolBombReaction
    {
        get
        {
            field ??= new EnemyBombReaction
            {
                AfterCommon = ResolveShaktoolShotAfterCommon
            };

            return field;
        }
    }

    private void ResolveShaktoolShotAfterCommon(EnemyBombHitContext context)
    {
        ResolveShaktoolShotAfterCommon(context.Enemy);
    }

    /// <summary>
    /// Acts only when the struck segment's health is exactly zero. It then deletes as many places
    /// as there are segment definitions, chosen from the room's update order by the rule Create
    /// checked against this chain. Each deleted place also loses contact and processing. Killing
    /// any one segment therefore removes the listed places together.
    /// </summary>
    private void ResolveShaktoolShotAfterCommon(RoomEnemyPlace struckSegment)
    {
        if (struckSegment.Health != 0)
        {
            return;
        }

        var compositeSize = ShaktoolSegmentDefinitions.Segments.Length;
        var chain = _places.InUpdateOrder;
        foreach (var place in ShaktoolDeathDeletesFirstListed.Deleted(chain, compositeSize))
        {
            place.Contact = EnemyContact.None;
            place.Processing = EnemyProcessing.None;
            place.Presence = EnemyPresence.Deleted;
        }
    }

    /// <summary>
    /// Passes the AI frame's level data to the main step.
    /// </summary>
    internal static void RunShaktoolMainAi(IShaktoolCourse course, IEnemyAiFrame frame)
    {
        RunShaktoolMain(course, frame.Level);
    }

    /// <summary>
    /// The animation advances only on a frame where the clock expires. Playback is copied out,
    /// played by reference, and written back into the state. Each cue it hits goes to
    /// ApplyShaktoolCue, and the callback returns null.
    /// </summary>
    internal static void AdvanceShaktoolTypedAnimation(
        RoomEnemyPlace place,
        ShaktoolSegmentState state,
        ShaktoolChain chain)
    {
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        var playback = state.Playback;
        EnemyAnimationPlayback.Play(
            place,
            ShaktoolAnimations.Segments,
            ref playback,
            cue =>
            {
                ApplyShaktoolCue(place, chain, cue);
                return null;
            });
        state.Playback = playback;
    }

    /// <summary>
    /// Touches use the ordinary touch resolution, with TouchDeathAnimation.Play as the death
    /// animation.
    /// </summary>
    internal void ReactToShaktoolTouch(EnemyTouchContext context)
    {
        _collision.ResolveOrdinaryTouch(
            context,
            TouchDeathAnimation.Play);
    }
}
