using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

/// Every part of Kraid plays one animation at a time; these show it.
public abstract partial class KraidAnimatedPartState : KraidPartState
{
    /// <summary>
    /// Started is never called for the constructor's starting animation. Only the later starters
    /// call it.
    /// </summary>
    private protected KraidAnimatedPartState(KraidEnemyState kraid, RoomEnemyPlace place, KraidPartSegment starting)
        : base(kraid, place) => Playback = Starting(starting);

    internal AnimationPlayback<KraidPartSegment> Playback { get; set; }

    private static AnimationPlayback<KraidPartSegment> Starting(KraidPartSegment segment) =>
        new(KraidAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);

    /// Plays this animation from the start, and lets the part react to it.
    internal void SetAnimation(KraidPartSegment segment)
    {
        // Playback is replaced before Started runs, so an override sees the new animation.
        Playback = Starting(segment);
        Started(segment);
    }

    /// Carries on into the called animation.
    internal AnimationContinuation<KraidPartSegment> ContinueWith(KraidPartSegment segment)
    {
        // Playback is left untouched here; the caller applies the returned continuation.
        Started(segment);
        return new AnimationContinuation<KraidPartSegment>(KraidAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);
    }

    /// Notices that an animation just began.
    private protected virtual void Started(KraidPartSegment segment) { }

    /// Shows the animation's opening pose.
    internal bool ShowFirstPose(KraidPartSegment segment)
    {
        var animation = KraidAnimations.StartingWith(segment);
        var place = AnimationPlace.StartOfAnimation;
        // This advances place past the opening pose. A cue raised before that pose counts as an
        // error.
        var shown = KraidAnimations.Segments.PlayToNextFrame(
            animation,
            ref place,
            cue => throw new InvalidOperationException(
                $"Kraid's part animation {segment} raised {cue} before its first pose."));

        var pose = shown switch
        {
            AnimationShown<KraidPartSegment, KraidPartPose>.HeldFrame held => held.Shown,
            AnimationShown<KraidPartSegment, KraidPartPose>.Frame frame => frame.Shown,
            _ => throw new InvalidOperationException($"Kraid's part animation {segment} shows no pose first: it reached {shown}."),
        };

        // The stored place is after the opening pose, so playback resumes beyond it rather than
        // showing it again.
        Playback = new AnimationPlayback<KraidPartSegment>(animation, place);
        Started(segment);
        Place.Frame = Show(pose);
        // The pose is drawn now, so the clock is stopped. It returns true only when the opening
        // pose is a held frame.
        Place.AnimationClock.Stop();
        return shown is AnimationShown<KraidPartSegment, KraidPartPose>.HeldFrame;
    }

    /// Restarts this part's animation, showing its opening pose on the next update.
    internal void StartAnimation(KraidPartSegment segment)
    {
        SetAnimation(segment);
        // Nothing is drawn yet. The clock steps on the next update, and that step shows the
        // opening pose.
        Place.AnimationClock.StepOnNextUpdate();
    }
}
