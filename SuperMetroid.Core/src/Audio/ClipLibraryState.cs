namespace SuperMetroid.Core.Audio;

internal sealed partial class ClipLibraryState : IStateGraphNode
{
    private static IdentityTable<SoundEffectPriorityEffect, bool?>? prioritySetBy;
    private static IdentityTable<LowHealthModeEffect, bool?>? lowHealthModeSetBy;

    internal ClipLibraryPlayback? Playback { get; private set; }

    /// <summary>Whether the current effect holds high priority, which rejects new
    /// effect requests that do not ignore it.</summary>
    internal bool HighPriority { get; set; }

    /// <summary>Whether low-health mode is in effect, which rejects new effect
    /// requests that do not ignore it.</summary>
    internal bool InLowHealthMode { get; set; }

    /// <summary>Whether a request for an effect with <paramref name="policy"/> never starts.</summary>
    internal bool Rejects(SoundEffectClipPolicy policy) =>
        (!policy.IgnoresLowHealthMode && InLowHealthMode) || (!policy.IgnoresPriority && HighPriority);

    /// <summary>The effect <paramref name="sound"/>'s request at <paramref name="now"/>
    /// started, with <paramref name="policy"/>'s side effects.</summary>
    internal void Play(SoundEffectClipEntry sound, long now, SoundEffectClipPolicy policy)
    {
        // a new effect replacing a held one drops the held one's priority
        if (Playback is HoldingClipPlayback)
        {
            HighPriority = false;
        }

        // Play starts the effect without consulting Rejects.
        Playback = new HoldingClipPlayback(sound, now);

        // Unchanged keeps the current flag, so a replaced held effect leaves priority off rather
        // than inherited.
        bool? setPriority = PrioritySetBy[policy.Priority];
        HighPriority = setPriority ?? HighPriority;

        bool? setLowHealthMode = LowHealthModeSetBy[policy.LowHealthMode];
        InLowHealthMode = setLowHealthMode ?? InLowHealthMode;
    }

    private static IdentityTable<SoundEffectPriorityEffect, bool?> PrioritySetBy =>
        prioritySetBy ??= new(new Dictionary<SoundEffectPriorityEffect, bool?>
        {
            [SoundEffectPriorityEffect.Low] = false,
            [SoundEffectPriorityEffect.High] = true,
            [SoundEffectPriorityEffect.Unchanged] = null,
        });

    private static IdentityTable<LowHealthModeEffect, bool?> LowHealthModeSetBy =>
        lowHealthModeSetBy ??= new(new Dictionary<LowHealthModeEffect, bool?>
        {
            [LowHealthModeEffect.Unchanged] = null,
            [LowHealthModeEffect.Clear] = false,
            [LowHealthModeEffect.Enter] = true,
        });

    /// <summary>Retires a held effect that has sounded out, freeing its slot for the next one.</summary>
    internal void EndIfFinished(long now)
    {
        // Only one-shot clips end here, and only past their last active frame: started at 100 with
        // 30 active frames, the slot frees at 131, not 130.
        if (Playback is HoldingClipPlayback held
            && held.Sound is { Shape: OneShotSoundEffectClip { ActiveFrames: var active } }
            && now - held.Start > active)
        {
            Playback = new EndedClipPlayback(held.Sound, held.Start);
            // Low-health mode survives the effect's end; only priority is dropped.
            HighPriority = false;
        }
    }
}
