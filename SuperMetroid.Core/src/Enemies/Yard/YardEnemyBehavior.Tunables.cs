/*
 * Holds the Yard's animation cue handlers, bounce sound, shot reaction and touch entry point. The
 * handlers in ApplyYardCueCases are static, so they receive place, state, current playback and
 * owner through ApplyYardCueContext. All of them return null except the signal handler, which
 * looks the signal up in the owner's YardSignals table and may return a continuation.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal sealed partial class YardEnemyBehavior
{
    private static YardCueCases<ApplyYardCueContext, AnimationContinuation<YardSegment>?>
        ApplyYardCueCases { get; } = new(
            static (moveBy, context) =>
            {
                context.Place.Position += moveBy.Offset;
                return null;
            },
            static (setDirection, context) =>
            {
                // A direction cue also resyncs the airborne facing from the new direction's
                // definition.
                context.State.Direction = setDirection.Direction;
                context.State.AirborneFacingDirection = YardDirections.ForDirection(context.State.Direction).AirborneFacingDirection;
                return null;
            },
            static (setHidingAnimation, context) =>
            {
                context.State.HidingAnimation = setHidingAnimation.OptionalTarget;
                return null;
            },
            static (beginCrawling, context) =>
            {
                context.State.Motion = YardMotion.Crawling;
                context.State.Crawl = beginCrawling.Crawl;
                return null;
            },
            static (beginFlight, context) =>
            {
                context.State.Motion = new YardMotion.Airborne(beginFlight.Landing);
                return null;
            },
            static (signal, context) => context.Owner.YardSignals[signal.Kind](context.State, context.Playing));

    private static readonly SoundEffectId YardBounceSound = EnemySoundEffectDefinitions.YardBounceSound;

    /// <summary>
    /// Shots from bomb families are admitted, and the given stage applies before the Yard becomes
    /// vulnerable.
    /// </summary>
    internal static EnemyShotReaction YardShotReaction(EnemyShotStage kicksShell)
        => new()
        {
            AdmitsBombFamilies = true,
            BeforeVulnerability = kicksShell
        };

    /// <summary>
    /// Unpacks the touch context into the arguments ResolveYardTouch needs.
    /// </summary>
    internal void ReactToYardTouch(
        RoomEnemyOccupant occupant,
        YardSpawnSettings yardSpawnSettings,
        EnemyTouchContext context,
        YardEnemyState yardEnemyState)
    {
        ResolveYardTouch(
            occupant,
            yardSpawnSettings,
            context.Place,
            yardEnemyState,
            context.Samus,
            context.PseudoScrew,
            context.ControllerInput);
    }
}
