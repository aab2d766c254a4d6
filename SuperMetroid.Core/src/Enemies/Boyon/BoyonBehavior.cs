using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.Boyon;

/// <summary>
/// The Boyon: a jelly that rests in place until Samus comes within its trigger distance, then
/// bounces along its bounce curve for as long as she stays near, landing back where it started.
/// </summary>
internal sealed partial class BoyonBehavior : IEnemySpecies, IEnemySpawnFactory<BoyonSpawnSettings>
{
    private readonly EnemyAudioQueue _audio;

    internal BoyonBehavior(EnemyAudioQueue audio)
    {
        _audio = Ensure.NotNull(audio, nameof(audio));
    }

    /// <inheritdoc />
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Boyon];

    /// <inheritdoc />
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        BoyonSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new BoyonEntity(this, occupant, place, common, Ensure.NotNull(settings, nameof(settings))));

    /// <summary>
    /// A fresh Boyon resting at its place. Its arc is derived from the settings on its first frame,
    /// which is why the phase starts at <see cref="BoyonPhase.DerivingArc"/>.
    /// </summary>
    internal static BoyonEnemyState InitializeBoyon(RoomEnemyPlace place) =>
        new()
        {
            Playback = EnemyAnimationPlayback.Start(place, BoyonAnimations.Resting),
            Phase = BoyonPhase.DerivingArc
        };

    /// <summary>Runs one frame of the Boyon's phase.</summary>
    internal static void RunBoyonMain(
        BoyonSpawnSettings settings,
        RoomEnemyPlace place,
        BoyonEnemyState state,
        SamusState samus)
    {
        Ensure.NotNull(settings, nameof(settings));
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(state, nameof(state));
        switch (state.Phase)
        {
            case BoyonPhase.DerivingArc:
                DeriveArc(settings, state);
                break;
            case BoyonPhase.Resting:
                if (IsSamusNear(settings, place, samus))
                {
                    Launch(place, state);
                }

                break;
            case BoyonPhase.Rising:
                Rise(settings, place, state);
                break;
            case BoyonPhase.Falling:
                Fall(settings, place, state);
                break;
            case BoyonPhase.Landed:
                if (IsSamusNear(settings, place, samus))
                {
                    Launch(place, state);
                }
                else
                {
                    state.Playback = EnemyAnimationPlayback.Start(place, BoyonAnimations.Resting);
                    state.Phase = BoyonPhase.Resting;
                }

                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(BoyonPhase)} {state.Phase}.");
        }
    }

    /// <summary>Steps the Boyon's animation, answering its cues.</summary>
    internal void AdvanceBoyonAnimation(RoomEnemyPlace place, BoyonEnemyState state) =>
        EnemyAnimationPlayback.AdvanceApplyingCues<BoyonEnemyState, BoyonSegment, BoyonCue>(
            place,
            state,
            BoyonAnimations.Segments,
            static boyon => boyon.Playback,
            static (boyon, playback) => boyon.Playback = playback,
            (_, cue) => ApplyBoyonCue(place, cue));

    /// <summary>
    /// The resting entry comes from the jump height and speed; the Boyon starts resting there.
    /// </summary>
    private static void DeriveArc(BoyonSpawnSettings settings, BoyonEnemyState state)
    {
        state.BaselineCurvePlace = BoyonBounceCurve.BaselineFor(settings.JumpHeight, settings.SpeedMultiplier);
        state.CurvePlace = state.BaselineCurvePlace;
        state.Phase = BoyonPhase.Resting;
    }

    /// <summary>Samus is near while she stands less than the trigger distance away across.</summary>
    private static bool IsSamusNear(BoyonSpawnSettings settings, RoomEnemyPlace place, SamusState samus) =>
        Math.Abs(Ensure.NotNull(samus, nameof(samus)).Position.X.Whole - place.Position.X.Whole)
        < settings.TriggerDistance;

    private static void Launch(RoomEnemyPlace place, BoyonEnemyState state)
    {
        state.CurvePlace = state.BaselineCurvePlace;
        state.Playback = EnemyAnimationPlayback.Start(place, BoyonAnimations.Bouncing);
        state.Phase = BoyonPhase.Rising;
    }

    /// <summary>
    /// Climbs by the speed at the current entry, then steps one entry up; once past the top the
    /// Boyon falls.
    /// </summary>
    private static void Rise(BoyonSpawnSettings settings, RoomEnemyPlace place, BoyonEnemyState state)
    {
        var speed = BoyonBounceCurve.SpeedAt(state.CurvePlace, settings.SpeedMultiplier);
        place.Position = place.Position.WithY(place.Position.Y.MovedBack(speed));
        if (state.RiseOneEntry())
        {
            state.Phase = BoyonPhase.Falling;
        }
    }

    /// <summary>
    /// Steps one entry down, then drops by the speed there. The entries fallen through are the ones
    /// risen through, so the Boyon lands exactly where it launched.
    /// </summary>
    private static void Fall(BoyonSpawnSettings settings, RoomEnemyPlace place, BoyonEnemyState state)
    {
        state.FallOneEntry();
        var speed = BoyonBounceCurve.SpeedAt(state.CurvePlace, settings.SpeedMultiplier);
        place.Position = place.Position.WithY(place.Position.Y.MovedForward(speed));
        if (state.CurvePlace.CompareTo(state.BaselineCurvePlace) >= 0)
        {
            state.Phase = BoyonPhase.Landed;
        }
    }

    private void ApplyBoyonCue(RoomEnemyPlace place, BoyonCue cue)
    {
        switch (cue.Kind)
        {
            case BoyonCueKind.ProcessOffScreen:
                place.Processing = place.Processing.With(EnemyProcessing.OffScreen);
                break;
            case BoyonCueKind.StopProcessingOffScreen:
                place.Processing = place.Processing.Without(EnemyProcessing.OffScreen);
                break;
            case BoyonCueKind.PlayBounceSound:
                _audio.QueueEnemySound(EnemySoundEffectDefinitions.BoyonBounceSound);
                break;
            default:
                throw new InvalidOperationException($"Undefined {nameof(BoyonCueKind)} {cue.Kind}.");
        }
    }
}
