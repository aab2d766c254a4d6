/*
 * Starts Yard flights from Samus's kicks and shots, resolves her touches, and advances the Yard's
 * animation. KickYardIntoAir and ShootYardIntoAir both go through SetYardAirborneLists, then set
 * an Airborne motion and a velocity that RunYardAirborneMovement flies. ResolveYardTouch chooses
 * between a kick and an ordinary touch. AdvanceYardTypedAnimation feeds animation cues back
 * through ApplyYardCue.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal sealed partial class YardEnemyBehavior
{
    /// <summary>
    /// Kick velocity: X is the tracked HorizontalDistancePlusOne, negated when Samus faces left. Y
    /// comes from the kick table chosen by her kick speed.
    /// </summary>
    internal static void KickYardIntoAir(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus,
        YardKickTrackingDistance kickDistance)
    {
        kickDistance = Ensure.NotNull(kickDistance);

        state.Behavior = YardBehavior.Kicked;
        state.Motion = new YardMotion.Airborne(SetYardAirborneLists(place, state));

        var horizontalDistance = kickDistance.HorizontalDistancePlusOne;
        var verticalDistance = YardKicks.ForHorizontalSpeed(kickDistance.KickChoiceSpeed);

        if (SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left))
        {
            horizontalDistance = YardAirborneReversal.Reversed(horizontalDistance);
        }

        state.AirborneVelocity = new FixedVector<RoomPixels>(
            horizontalDistance,
            verticalDistance);
    }

    /// <summary>
    /// Unlike a kick, the launch builds on the current AirborneVelocity. It uses an offset of 1
    /// toward Samus's facing side (any facing other than left counts as right) and -1 vertically.
    /// </summary>
    internal static void ShootYardIntoAir(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus)
    {
        state.Behavior = YardBehavior.BeamLaunched;
        state.Motion = new YardMotion.Airborne(SetYardAirborneLists(place, state));

        var facing = SamusPoseMetadata.ReadFacingDirection(samus) == SamusFacingDirection.Left
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;

        state.AirborneVelocity = YardShotLaunchFractions.Launched(
            state.AirborneVelocity,
            new Offset16<RoomPixels>(TowardDirection.Toward(1, facing), -1));
    }

    internal void ResolveYardBeamLaunch(
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus)
    {
        // Only behaviors that take hits are launched, but the bounce sound plays either way.
        if (YardBehaviorDefinitions.Behaviors[state.Behavior].TakesHits)
        {
            ShootYardIntoAir(place, state, samus);
        }

        _audio.QueueEnemySound(YardBounceSound, SoundRequestPriority.Low);
    }

    private void ResolveYardTouch(
        RoomEnemyOccupant occupant,
        YardSpawnSettings yardSpawnSettings,
        RoomEnemyPlace place,
        YardEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        GameplayAction controllerInput)
    {
        // This parses as (AggressiveCrawling and moving and Samus directing toward it) ? false :
        // (airborne or Samus running). A moving aggressive Yard that Samus pushes toward is never
        // kicked; otherwise an airborne Yard, or any Yard met with running momentum, is kicked.
        if (state.Behavior == YardBehavior.AggressiveCrawling &&
            state.Movement != YardMovement.HoldingStill &&
            SamusIsDirectingTowardYard(state, controllerInput)
                ? false
                : state.Movement == YardMovement.Airborne ||
                    samus.HorizontalSpeed.HasRunningMomentum)
        {
            KickYardIntoAir(place, state, samus, _kickDistance);
            _audio.QueueEnemySound(YardBounceSound, SoundRequestPriority.Low);
            return;
        }

        // A Yard that is holding still, or whose behavior does not take hits, ignores the touch.
        if (state.Movement == YardMovement.HoldingStill ||
            !YardBehaviorDefinitions.Behaviors[state.Behavior].TakesHits)
        {
            return;
        }

        _collision.ResolveOrdinaryTouch(
            occupant,
            samus,
            pseudoScrew,
            TouchDeathAnimation.Play);
        // The spawn crawl speed replaces any aggressive speed before TurnYardAround recomputes
        // velocities from it; a hiding Yard keeps its direction.
        state.CrawlSpeed = yardSpawnSettings.CrawlSpeed;

        if (state.Behavior != YardBehavior.Hiding)
        {
            TurnYardAround(state);
        }

        state.Behavior = YardBehavior.NormalCrawling;
    }

    private static bool SamusIsDirectingTowardYard(
        YardEnemyState state,
        GameplayAction controllerInput)
    {
        // Only Right held without Left counts as moving right. Example: a right-facing Yard (on
        // Samus's left) returns false with Right held, and true with no input or with Left held.
        bool movingRight = (controllerInput & (GameplayAction.Left | GameplayAction.Right)) ==
            GameplayAction.Right;
        bool yardIsAtLeft = state.AirborneFacingDirection == HorizontalDirection.Right;

        return movingRight ? !yardIsAtLeft : yardIsAtLeft;
    }

    internal void RunYardMainAi(
        RoomEnemyPlace place,
        YardEnemyState yardEnemyState,
        IEnemyAiFrame frame)
    {
        RunYardMain(place, yardEnemyState, frame.Samus, frame.Level);
    }

    internal void AdvanceYardTypedAnimation(
        RoomEnemyPlace place,
        YardEnemyState state)
    {
        // The playback is copied into a local because Play takes it by ref; the result is stored
        // back afterwards.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        var playback = state.Playback;
        EnemyAnimationPlayback.Play(
            place,
            YardAnimations.Segments,
            ref playback,
            (YardCue cue, AnimationPlayback<YardSegment> playing) => ApplyYardCue(place, state, cue, playing));
        state.Playback = playback;
    }
}
