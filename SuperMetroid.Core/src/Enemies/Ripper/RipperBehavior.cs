/*
 * Registers three Ripper kinds with the species registrar and holds the per-tick logic they use.
 * Grapple and jet Rippers show grapple Ripper art, and ordinary Rippers show their own. Each
 * Run…MainAi entry moves the enemy horizontally through EnemyTerrain. When the move is blocked, it
 * flips the heading in RipperEnemyState and starts the matching looping animation from
 * RipperAnimations. Grapple Rippers also turn at the X bounds in their settings. Animation steps
 * only when the place's animation clock expires, and shot and bomb reactions defer to the entity's
 * PinFrozenFrame.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Ripper;

/// <summary>
/// Ripper species: spawns grapple, jet, and ordinary Rippers and runs their flight, reversals, and hit reactions.
/// </summary>
internal sealed partial class RipperBehavior : IEnemySpecies, IEnemyEntityFactory
{
    /// <summary>
    /// Used only by the three movement methods. Its return value tells them whether horizontal
    /// movement was blocked.
    /// </summary>
    private readonly EnemyTerrain _terrain;

    /// <summary>
    /// A null registrar is rejected before anything is registered. Jet and ordinary Rippers share
    /// RipperSpawnSettings but get separate factories.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar, nameof(registrar))
            .Spawns<GrappleRipperSpawnSettings>(new[] { EnemyDefinitionId.GrappleRipper }, CreateGrappleRipper);
        registrar.Spawns<RipperSpawnSettings>(new[] { EnemyDefinitionId.JetRipper }, CreateJetRipper);
        registrar.Spawns<RipperSpawnSettings>(new[] { EnemyDefinitionId.Ripper }, CreateOrdinaryRipper);
    }

    /// <summary>
    /// Each entity receives this instance, so its AI calls can reach the instance movement methods
    /// that use _terrain.
    /// </summary>
    private EnemyOccupant CreateGrappleRipper(
        RoomEnemyOccupant occupant,
        GrappleRipperSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running<GrappleRipperEntity>(new GrappleRipperEntity(this, occupant, place, common, settings));

    private EnemyOccupant CreateJetRipper(
        RoomEnemyOccupant occupant,
        RipperSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running<JetRipperEntity>(new JetRipperEntity(this, occupant, place, common, settings));

    private EnemyOccupant CreateOrdinaryRipper(
        RoomEnemyOccupant occupant,
        RipperSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running<OrdinaryRipperEntity>(new OrdinaryRipperEntity(this, occupant, place, common, settings));

    internal RipperBehavior(EnemyTerrain terrain)
    {
        _terrain = terrain;
    }

    /// <summary>
    /// Any heading other than Left starts the right-moving grapple animation.
    /// </summary>
    internal static RipperEnemyState InitializeGrappleRipper(
        GrappleRipperSpawnSettings grappleRipperSpawnSettings,
        RoomEnemyPlace place)
    {
        var ripperEnemyState = new RipperEnemyState();

        ripperEnemyState.Heading = grappleRipperSpawnSettings.Direction;

        SetRipperAnimation(
            place,
            ripperEnemyState,
            ripperEnemyState.Heading == HorizontalDirection.Left
                ? RipperSegment.GrappleRipperMovingLeft
                : RipperSegment.GrappleRipperMovingRight);

        return ripperEnemyState;
    }

    private void RunGrappleRipperMain(
        GrappleRipperSpawnSettings settings,
        RoomEnemyPlace place,
        RipperEnemyState state,
        RoomLevelData level)
    {
        // Movement happens before the bound checks, so the bounds are tested against the position
        // after this frame's step.
        var signed = FlyingVelocity(settings.Speed, state.Heading);
        var blockedH = _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, signed);

        // The left bound is strict: with MinimumX 64, a position whose whole part is 63 turns, but
        // 64 does not.
        if (!blockedH && state.Heading == HorizontalDirection.Left)
        {
            blockedH = place.Position.X.Whole < settings.MinimumX;
        }

        // The right bound is inclusive: with MaximumX 200, reaching 200 turns. Only the bound on
        // the side the Ripper is heading toward is checked.
        if (!blockedH && state.Heading == HorizontalDirection.Right)
        {
            blockedH = place.Position.X.Whole >= settings.MaximumX;
        }

        if (blockedH)
        {
            ReverseRipperVariant(place, state);
        }
    }

    /// <summary>
    /// Jet Rippers show grapple Ripper art. Here only Right maps to the right-moving segment, so
    /// any other heading starts left.
    /// </summary>
    internal static RipperEnemyState InitializeJetRipper(
        RipperSpawnSettings ripperSpawnSettings,
        RoomEnemyPlace place)
    {
        var ripperEnemyState = new RipperEnemyState();

        ripperEnemyState.Heading = ripperSpawnSettings.Direction;

        SetRipperAnimation(
            place,
            ripperEnemyState,
            ripperEnemyState.Heading == HorizontalDirection.Right
                ? RipperSegment.GrappleRipperMovingRight
                : RipperSegment.GrappleRipperMovingLeft);

        return ripperEnemyState;
    }

    /// <summary>
    /// Jet ripper: horizontal flight with terrain reversal like ordinary Ripper.
    /// </summary>
    private void RunJetRipperMain(
        RipperSpawnSettings ripperSpawnSettings,
        RoomEnemyPlace place,
        RipperEnemyState state,
        RoomLevelData level)
    {
        // Unlike the grapple Ripper, only terrain blockage turns it, with no X bounds.
        var signed = FlyingVelocity(ripperSpawnSettings.Speed, state.Heading);
        var blockedH = _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, signed);

        if (!blockedH)
        {
            return;
        }

        ReverseRipperVariant(place, state);
    }

    /// <summary>
    /// Builds the playback directly rather than through SetRipperAnimation, so the place's
    /// animation clock is not restarted here.
    /// </summary>
    internal static RipperEnemyState InitializeRipper(RipperSpawnSettings ripperSpawnSettings)
    {
        var heading = ripperSpawnSettings.Direction;
        return new RipperEnemyState
        {
            Playback = new AnimationPlayback<RipperSegment>(
                RipperAnimations.StartingWith(heading == HorizontalDirection.Right ? RipperSegment.RipperMovingRight : RipperSegment.RipperMovingLeft),
                AnimationPlace.StartOfAnimation),
            Heading = heading
        };
    }

    private void RunRipperMain(
        RipperSpawnSettings ripperSpawnSettings,
        RoomEnemyPlace place,
        RipperEnemyState state,
        RoomLevelData level)
    {
        var signed = FlyingVelocity(ripperSpawnSettings.Speed, state.Heading);
        // A true return means blocked. Otherwise the Ripper keeps its heading and animation.
        if (!_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, signed))
        {
            return;
        }

        // Heading must flip before the segment is chosen, because the segment is picked from the
        // new heading.
        Reverse(state);
        SetRipperAnimation(
            place,
            state,
            state.Heading == HorizontalDirection.Right
                ? RipperSegment.RipperMovingRight
                : RipperSegment.RipperMovingLeft);
    }

    /// <summary>
    /// Signs the unsigned-looking speed by heading via TowardDirection.Toward, so one Speed setting
    /// serves both directions.
    /// </summary>
    internal static SignedSixteenSixteen FlyingVelocity(SignedSixteenSixteen speed, HorizontalDirection heading) =>
        TowardDirection.Toward(speed, heading);

    internal static void Reverse(RipperEnemyState state)
    {
        // Left becomes Right, and any other value becomes Left.
        state.Heading = state.Heading == HorizontalDirection.Left
            ? HorizontalDirection.Right
            : HorizontalDirection.Left;
    }

    /// <summary>
    /// Leaves the frame alone once the freeze is over. While frozen, it overrides the frame with
    /// the shot-reaction art for the current heading.
    /// </summary>
    internal static void ResolveGrappleRipperJetRipperShotAfterCommon(
        RoomEnemyPlace place,
        RipperEnemyState ripperEnemyState)
    {
        if (place.Freeze.IsOver)
        {
            return;
        }

        place.Frame = ripperEnemyState.Heading == HorizontalDirection.Left
            ? EnemyFrameId.GrappleRipperReactingToShotFacingLeftAxis32518
            : EnemyFrameId.GrappleRipperReactingToShotFacingRightAxis32532;
    }

    /// <summary>
    /// Shared by grapple and jet Rippers, which is why it always picks grapple Ripper segments.
    /// </summary>
    internal static void ReverseRipperVariant(RoomEnemyPlace place, RipperEnemyState state)
    {
        Reverse(state);
        SetRipperAnimation(
            place,
            state,
            state.Heading == HorizontalDirection.Right
                ? RipperSegment.GrappleRipperMovingRight
                : RipperSegment.GrappleRipperMovingLeft);
    }

    /// <summary>Starts the segment's animation from its beginning and restarts the animation clock.</summary>
    private static void SetRipperAnimation(RoomEnemyPlace place, RipperEnemyState ripperEnemyState, RipperSegment segment)
    {
        ripperEnemyState.Playback = new AnimationPlayback<RipperSegment>(
            RipperAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation);
        // Restarting the clock with the new playback keeps the next AdvanceRipperTypedAnimation
        // call from stepping the new segment on the old segment's countdown.
        place.AnimationClock.Restart();
    }

    internal static void AdvanceRipperTypedAnimation(RoomEnemyPlace place, RipperEnemyState state)
    {
        // Playback is stepped only on the tick the clock reports expiry. Otherwise the current
        // beat is held.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        // A property cannot be passed by ref, so playback is copied to a local, stepped, and
        // written back.
        var playback = state.Playback;
        EnemyAnimationPlayback.PlaySilently(place, RipperAnimations.Segments, ref playback);
        state.Playback = playback;
    }

    /// <summary>
    /// A null ripper throws when the reaction is built, not when it fires. Bomb and shot reactions
    /// both use the same PinFrozenFrame callback.
    /// </summary>
    internal static EnemyBombReaction RipperBombReaction(RipperEntity ripper) =>
        new EnemyBombReaction { AfterCommon = Ensure.NotNull(ripper, nameof(ripper)).PinFrozenFrame };

    /// <summary>
    /// Shot order: common freeze result, then pin frozen grapple/jet art while frozen remains.
    /// </summary>
    internal static EnemyShotReaction RipperShotReaction(RipperEntity ripper) =>
        new EnemyShotReaction { AfterCommon = Ensure.NotNull(ripper, nameof(ripper)).PinFrozenFrame };

    /// <summary>
    /// Like the two entries below, this only pulls the room level data from the AI frame and
    /// forwards to the matching movement routine.
    /// </summary>
    internal void RunGrappleRipperMainAi(
        GrappleRipperSpawnSettings grappleRipperSpawnSettings,
        RoomEnemyPlace place,
        RipperEnemyState ripperEnemyState,
        IEnemyAiFrame frame)
    {
        RunGrappleRipperMain(grappleRipperSpawnSettings, place, ripperEnemyState, frame.Level);
    }

    internal void RunJetRipperMainAi(
        RipperSpawnSettings ripperSpawnSettings,
        RoomEnemyPlace place,
        RipperEnemyState ripperEnemyState,
        IEnemyAiFrame frame)
    {
        RunJetRipperMain(ripperSpawnSettings, place, ripperEnemyState, frame.Level);
    }

    internal void RunRipperMainAi(
        RipperSpawnSettings ripperSpawnSettings,
        RoomEnemyPlace place,
        RipperEnemyState ripperEnemyState,
        IEnemyAiFrame frame)
    {
        RunRipperMain(ripperSpawnSettings, place, ripperEnemyState, frame.Level);
    }
}
