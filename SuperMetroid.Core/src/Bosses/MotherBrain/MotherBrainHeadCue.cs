using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>One imperative side effect emitted by the Mother Brain head behavior: signal the body, play a sound,
/// or spawn a late bomb. Each cue carries its parameters directly.</summary>
[StateGraph(From = typeof(MotherBrainHead), Description = "Mother Brain head behavior cues (state graph)")]
internal abstract partial record MotherBrainHeadCue
{
    /// <summary>
    /// The private constructor closes the hierarchy, so only records nested in this type, in any of
    /// its partial parts, can derive from it. Code that switches over cues can then treat
    /// PlaySound, SpawnBomb and Signal as the full set, and callers build cues through Of, Sound
    /// and Bomb.
    /// </summary>
    private MotherBrainHeadCue()
    {
    }

    /// <summary>Hands the cue to the case that handles its kind.</summary>
    internal TResult Match<TContext, TResult>(MotherBrainHeadCueCases<TContext, TResult> cases, TContext context) =>
        this switch
        {
            PlaySound playSound => Ensure.NotNull(cases).PlaySound(playSound, context),
            SpawnBomb spawnBomb => Ensure.NotNull(cases).SpawnBomb(spawnBomb, context),
            Signal signal => Ensure.NotNull(cases).Signal(signal, context),
            _ => throw new InvalidOperationException($"Undefined {nameof(MotherBrainHeadCue)} {this}."),
        };

    /// <summary>Signal the body with <paramref name="kind"/>.</summary>
    internal static MotherBrainHeadCue Of(MotherBrainHeadCueKind kind) => new Signal(kind);

    /// <summary>Play <paramref name="sound"/>.</summary>
    internal static MotherBrainHeadCue Sound(SoundEffectId sound) => new PlaySound(sound);

    /// <summary>Spawn one late bomb after <paramref name="afterburns"/>.</summary>
    internal static MotherBrainHeadCue Bomb(int afterburns) => new SpawnBomb(afterburns);

    /// <summary>Play a sound effect.</summary>
    internal sealed partial record PlaySound(SoundEffectId Effect) : MotherBrainHeadCue;

    /// <summary>Spawn a late bomb after the given number of afterburns.</summary>
    internal sealed partial record SpawnBomb(int Afterburns) : MotherBrainHeadCue;

    /// <summary>Signal the body with one of the head's composed signals.</summary>
    internal sealed partial record Signal(MotherBrainHeadCueKind Kind) : MotherBrainHeadCue;
}
