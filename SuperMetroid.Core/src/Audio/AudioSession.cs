/*
 * Moves audio forward one update at a time. Advance hands the requests to the event source, which
 * turns them into events. The clip mix renders those events into a buffer of interleaved stereo
 * samples, and CopyFrame then reads that buffer out. Until Advance has run once, CopyFrame writes
 * silence.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Audio;

public sealed partial class AudioSession : IStateGraphNode
{
    public const int SampleRate = 32_040;
    public const int ChannelCount = 2;
    public const int StereoFramesPerUpdate = 534;
    /// <summary>
    /// 534 stereo frames times 2 channels gives 1068 interleaved samples per update.
    /// </summary>
    public const int PcmSamplesPerFrame = StereoFramesPerUpdate * ChannelCount;

    private readonly AudioEventSource eventSource;
    private readonly ClipMix mix;

    internal AudioSession(SoundAcceptanceClock<SoundEffectLibrary, SoundEffectId> soundClock, ClipAudioLibrary clips)
    {
        eventSource = new AudioEventSource(soundClock);
        mix = new ClipMix(clips);
    }

    public SoundAcknowledgements<SoundEffectLibrary, SoundEffectId> Acknowledgements => eventSource.Acknowledgements;

    internal IReadOnlyList<AudioEvent> Advance(IReadOnlyList<AudioRequest> requests)
    {
        AudioEvent[] events = eventSource.Advance(requests);
        mix.Render(new AudioFrameEvents(events));
        return events;
    }

    public void CopyFrame(Span<short> destination)
    {
        if (destination.Length < PcmSamplesPerFrame)
        {
            throw new ArgumentException($"Audio destination requires {PcmSamplesPerFrame} samples.", nameof(destination));
        }
        // Only the first frame's worth of samples is written, so any extra length in a larger
        // destination is left untouched.
        mix.CopyFrame(destination[..PcmSamplesPerFrame]);
    }

    private sealed partial class ClipMix : IStateGraphNode
    {
        private readonly ClipAudioLibrary clips;
        private readonly ClipPlaybackState clipState;
        [NonSerialized] private ClipAudioBackend? backend;
        private short[]? lastPcm;

        public ClipMix(ClipAudioLibrary clips)
        {
            this.clips = Ensure.NotNull(clips, nameof(clips));
            clipState = new ClipPlaybackState(clips.InitialBeat);
        }

        internal void Render(in AudioFrameEvents frame)
        {
            // The backend is excluded from serialization, so it is rebuilt here from the clips and
            // the kept clipState whenever it is missing.
            backend ??= new ClipAudioBackend(clips, clipState);
            lastPcm ??= new short[PcmSamplesPerFrame];
            backend.Render(frame, lastPcm);
        }

        internal void CopyFrame(Span<short> destination)
        {
            if (lastPcm is null)
            {
                destination.Clear();
                return;
            }
            // Repeated calls return the same frame until the next Render overwrites it.
            lastPcm.AsSpan(0, PcmSamplesPerFrame).CopyTo(destination);
        }
    }
}
