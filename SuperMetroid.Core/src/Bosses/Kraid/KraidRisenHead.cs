namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core.Animation;

/// <summary>The head animation playback of the risen Kraid.</summary>
public sealed partial class KraidRisenHead
{
    private KraidRisenHead(AnimationPlayback<KraidHeadSegment> playback) =>
        Playback = playback;

    /// <summary>Starts with the roar animation selected.</summary>
    internal static KraidRisenHead SelectingRoar() =>
        new(KraidHeadAnimations.Starting(KraidHeadSegment.Roar).Playback);

    internal AnimationPlayback<KraidHeadSegment> Playback { get; set; }

    /// <summary>
    /// Unlike Select, this also restarts the given hold for the chosen animation's delay.
    /// </summary>
    internal void Start(KraidHeadSegment animation, HeldBossCountdown hold) => Enter(KraidHeadAnimations.Starting(animation), hold);

    internal void Select(KraidHeadSegment animation)
    {
        Playback = KraidHeadAnimations.Starting(animation).Playback;
    }

    /// <summary>Resumes the roar at the growth read from the current playback.</summary>
    internal void ResumeRoarForGrowth(HeldBossCountdown hold) => Enter(
        KraidHeadAnimations.GrowthResume(KraidHeadAnimations.ReadsAt(Playback).Growth), hold);

    /// <summary>
    /// Swaps in the entry's playback and sets the hold to that entry's delay, so animation and wait
    /// change together through this path.
    /// </summary>
    private void Enter(KraidHeadEntry entry, HeldBossCountdown hold)
    {
        Playback = entry.Playback;
        hold.LastFor(entry.Delay);
    }
}
