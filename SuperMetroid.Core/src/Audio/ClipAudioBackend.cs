/*
 * Renders each update of 534 stereo frames by mixing the current music clip, one playback per
 * sound-effect library, and clips that are fading out after release. Render replays the update's
 * events in order. Set switches and music requests must come before any clock step. Each clock
 * step first mixes the frames up to its sample offset, then advances the beat, and on a beat
 * applies the pending song change. Each sound start must follow a request-checking step at the
 * same offset. After the events, the frames left are mixed, the state's sample position moves on
 * by one update, and the interleaved buffer is copied out.
 */
using System.IO;

namespace SuperMetroid.Core.Audio;

public sealed partial class ClipAudioBackend
{
    private const int frames_per_update = 534;
    private const int frames_per_step = 64;
    /// <summary>
    /// A released clip fades linearly over 256 frames. Mix scales each frame by Remaining/256, so
    /// the first released frame plays at 256/256 and the last at 1/256, after which the entry is
    /// removed.
    /// </summary>
    internal const int ReleaseFrames = 256;
    private readonly ClipAudioLibrary catalog;
    private readonly Dictionary<AudioClipFile, short[]> samples = [];
    /// <summary>
    /// Interleaved left/right buffer of 1068 shorts, reused by every Render; the Mix calls of one
    /// update fill contiguous ranges that together cover frames 0 to 533.
    /// </summary>
    private readonly short[] mix = new short[frames_per_update * 2];
    internal ClipPlaybackState State { get; }

    public ClipAudioBackend(ClipAudioLibrary catalog, ClipPlaybackState? state = null)
    {
        this.catalog = Ensure.NotNull(catalog);
        State = state ?? new(catalog.InitialBeat);
    }

    /// <summary>
    /// stereo must hold at least 1068 shorts for the final slice and copy.
    /// </summary>
    public void Render(in AudioFrameEvents frame, Span<short> stereo)
    {
        var events = Ensure.NotNull(frame.Events);
        // The pass object is reused across calls; Begin resets its cursor and step record for this
        // update.
        var pass = renderPass;
        pass.Begin(State.Sample);
        var rendering = new Rendering(this, pass);

        foreach (var audioEvent in events)
            audioEvent.React(RenderReactions, rendering);

        // Mixes from the last clock step to the end of the update, or the whole update when no
        // step occurred.
        Mix(pass.FrameStart, pass.Cursor, frames_per_update);
        State.RenderedTo(pass.FrameStart + frames_per_update);
        mix.CopyTo(stereo[..(frames_per_update * 2)]);
    }

    private void SwitchClipSet(MusicDataSet clipSet, long now)
    {
        ReleaseMusic(now);
        State.SwitchClipSet(clipSet);
    }

    private void Step(long now, int steps, bool checksRequests)
    {
        if (checksRequests)
            foreach (var library in State.Libraries.Values)
                library.EndIfFinished(now);
        if (AdvanceMusicBeat(now, steps))
            OnBeat(now);
    }

    /// <summary>
    /// A non-looping song whose elapsed frames reach the clip length is ended, keeping the tempo at
    /// its last frame. The beat then advances by steps × 64 frames at the current beat length, and
    /// the result decides whether OnBeat runs.
    /// </summary>
    internal bool AdvanceMusicBeat(long now, int steps)
    {
        if (State.Song is { } song
            && song.LoopStart is null
            && now - State.SongStart >= song.Clip.Frames)
        {
            State.EndSong(BeatLengthAt(song, song.Clip.Frames));
        }

        return State.Beat.Advance(Ensure.AtLeastZero(steps) * (long)frames_per_step, CurrentBeatLength(now));
    }

    /// <summary>
    /// The pending change is taken once per beat. Playing the track already playing, or stopping
    /// when nothing plays, is dropped. Otherwise the current song's tempo at its position is held
    /// so the beat keeps its length, and the song is released to fade before the stop or the new
    /// song takes effect.
    /// </summary>
    internal void OnBeat(long now)
    {
        var change = State.SongChange.Take();
        if (change is null)
            return;
        if (change is SongChange.Play { Track: var track }
            ? track == State.PlayingTrack
            : State.Song is null)
        {
            return;
        }

        if (State.Song is { } current)
            State.Beat.Hold(BeatLengthAt(current, now - State.SongStart));
        ReleaseMusic(now);
        if (change is not SongChange.Play play)
        {
            State.StopSong();
            return;
        }

        State.PlaySong(catalog.GetMusic(State.ClipSet, play.Track), now);
    }

    /// <summary>
    /// A policy rejection leaves the library's current playback untouched; otherwise the old
    /// playback is released to fade and the new clip replaces it at now.
    /// </summary>
    private void StartSoundEffect(SoundEffectId soundEffect, long now)
    {
        var library = State.Libraries[soundEffect.Library];
        var clip = catalog.GetSoundEffect(State.ClipSet, soundEffect);
        if (library.Rejects(clip.Policy))
            return;

        ReleaseSound(library, now);
        library.Play(clip, now, clip.Policy);
    }

    private void ReleaseMusic(long now)
    {
        if (State.Song is not { } song)
            return;
        // A non-looping song already past its end has no frame at now, so there is nothing to
        // fade.
        if (Position(song.Clip.Frames, song.LoopStart, now - State.SongStart) is not null)
            State.Releasing.Add(new(song.Clip, song.LoopStart, State.SongStart, ReleaseFrames));
    }

    private void ReleaseSound(ClipLibraryState library, long now)
    {
        var playback = library.Playback;
        if (playback is null)
            return;

        void Release(AudioClipFile clip, long? loopStart)
        {
            if (Position(clip.Frames, loopStart, now - playback.Start) is not null)
                State.Releasing.Add(new(clip, loopStart, playback.Start, ReleaseFrames));
        }

        // A one-shot with no clip has nothing to release, and each looping layer fades with its
        // own loop start.
        switch (playback.Sound.Shape)
        {
            case OneShotSoundEffectClip { Clip: { } clip }:
                Release(clip, null);
                break;
            case OneShotSoundEffectClip:
                break;
            case LoopingSoundEffectClip { Layers: var layers }:
                foreach (var layer in layers)
                    Release(layer.Clip, layer.LoopStart);
                break;
            default:
                throw new InvalidOperationException($"Undefined sound effect shape {playback.Sound.Shape}.");
        }
    }

    /// <summary>
    /// from is inclusive and to is exclusive, as offsets within the update; each frame sums the
    /// song, library playbacks and releases, then clamps to 16 bits.
    /// </summary>
    private void Mix(long frameStart, int from, int to)
    {
        for (var i = from; i < to; i++)
        {
            var sample = frameStart + i;
            var left = 0;
            var right = 0;
            if (State.Song is { } song)
                Add(song.Clip, song.LoopStart, sample - State.SongStart, 1, 1, ref left, ref right);

            foreach (var library in State.Libraries.Values)
            {
                if (library.Playback is not { } playback)
                    continue;

                var position = sample - playback.Start;
                switch (playback.Sound.Shape)
                {
                    case OneShotSoundEffectClip { Clip: { } clip }:
                        Add(clip, null, position, 1, 1, ref left, ref right);
                        break;
                    case OneShotSoundEffectClip:
                        break;
                    case LoopingSoundEffectClip { Layers: var layers }:
                        foreach (var layer in layers)
                            Add(layer.Clip, layer.LoopStart, position, 1, 1, ref left, ref right);
                        break;
                }
            }

            // Walking backwards lets RemoveAt drop an entry without skipping the next one.
            for (var index = State.Releasing.Count - 1; index >= 0; index--)
            {
                var releasing = State.Releasing[index];
                Add(releasing.Clip, releasing.LoopStart, sample - releasing.Start,
                    releasing.Remaining, ReleaseFrames, ref left, ref right);
                if (releasing.Remaining == 1)
                    State.Releasing.RemoveAt(index);
                else
                    State.Releasing[index] = releasing with { Remaining = releasing.Remaining - 1 };
            }

            mix[i * 2] = Clamp16(left);
            mix[i * 2 + 1] = Clamp16(right);
        }
    }

    /// <summary>
    /// The scale is applied in integer arithmetic and truncates toward zero; for example, sample
    /// 1000 at Remaining 128 adds 1000 × 128 / 256 = 500.
    /// </summary>
    private void Add(
        AudioClipFile clip,
        long? loopStart,
        long position,
        int numerator,
        int denominator,
        ref int left,
        ref int right)
    {
        if (Position(clip.Frames, loopStart, position) is not { } frame)
            return;

        var samples = Samples(clip);
        left += samples[frame * 2] * numerator / denominator;
        right += samples[frame * 2 + 1] * numerator / denominator;
    }

    /// <summary>
    /// Returns the clip frame for an elapsed position, or null before the start or past the end of
    /// a non-looping clip. For example, with frames 1000, loopStart 200 and position 1500, the
    /// result is 200 + 1300 % 800 = 700.
    /// </summary>
    private static long? Position(long frames, long? loopStart, long position)
    {
        if (position < 0)
            return null;
        if (position < frames)
            return position;
        if (loopStart is not { } repeat)
            return null;
        return repeat + (position - repeat) % (frames - repeat);
    }

    private BeatLength CurrentBeatLength(long now)
    {
        if (State.Song is not { } song)
            return State.Beat.Held;
        return BeatLengthAt(song, now - State.SongStart);
    }

    /// <summary>
    /// Picks the last tempo segment whose frame lies strictly before the clip position, falling
    /// back to the held length; the break assumes segments ascend by Frame. With segments at 0 and
    /// 500, position 500 uses the segment at 0. A position past a non-looping end counts as the
    /// clip length.
    /// </summary>
    private BeatLength BeatLengthAt(MusicClipEntry song, long position)
    {
        var clipPosition = Position(song.Clip.Frames, song.LoopStart, position) ?? song.Clip.Frames;
        var result = State.Beat.Held;
        foreach (var tempo in song.TempoSegments)
        {
            if (tempo.Frame >= clipPosition)
                break;
            result = tempo.Beat;
        }

        return result;
    }

    /// <summary>
    /// Each clip is read from the catalog at most once per backend and cached.
    /// </summary>
    private short[] Samples(AudioClipFile clip)
    {
        if (!samples.TryGetValue(clip, out var result))
            samples[clip] = result = catalog.ReadClip(clip);
        return result;
    }

    private static void RequireBeforeSteps(bool stepped, AudioEvent audioEvent)
    {
        if (stepped)
            throw new InvalidDataException($"{audioEvent} follows a clock step; it must precede the update's steps.");
    }

    private static short Clamp16(int value) => (short)Math.Clamp(value, short.MinValue, short.MaxValue);

    private sealed partial class RenderPass
    {
        /// <summary>
        /// Offset within the update of the first frame not yet mixed.
        /// </summary>
        internal long FrameStart { get; private set; }
        internal int Cursor { get; private set; }
        internal bool Stepped { get; private set; }
        /// <summary>
        /// The latest step's offset and request check, used to validate sound starts.
        /// </summary>
        internal int? LastStep { get; private set; }
        internal bool LastChecked { get; private set; }

        internal void Begin(long frameStart)
        {
            FrameStart = frameStart;
            Cursor = 0;
            Stepped = false;
            LastStep = null;
            LastChecked = false;
        }

        internal void StepAt(int sampleOffset, bool checksRequests)
        {
            Cursor = sampleOffset;
            Stepped = true;
            LastStep = sampleOffset;
            LastChecked = checksRequests;
        }
    }

    private readonly RenderPass renderPass = new();

    private readonly record struct Rendering(ClipAudioBackend Backend, RenderPass Pass);

    /// <summary>
    /// Shared by all backends; per-call data travels in the Rendering argument.
    /// </summary>
    static AudioEventReactions<Rendering> RenderReactions { get; } = new(
        ChangeMusicDataSet: (change, render) =>
        {
            RequireBeforeSteps(render.Pass.Stepped, change);
            // Switching sets takes effect at the start of the update, releasing any music from
            // there.
            render.Backend.SwitchClipSet(change.DataSet, render.Pass.FrameStart);
        },
        InstallSharedSounds: (install, render) =>
        {
            RequireBeforeSteps(render.Pass.Stepped, install);
            render.Backend.ReleaseMusic(render.Pass.FrameStart);
            render.Backend.State.StopMusic();
        },
        SelectMusicTrack: (selection, render) =>
        {
            RequireBeforeSteps(render.Pass.Stepped, selection);
            // The selection only takes effect on a later beat, through OnBeat.
            render.Backend.State.SongChange.Hold(new SongChange.Play(selection.Track));
        },
        StopMusic: (stop, render) =>
        {
            RequireBeforeSteps(render.Pass.Stepped, stop);
            render.Backend.State.SongChange.Hold(new SongChange.Stop());
        },
        ClockStep: (step, render) =>
        {
            var pass = render.Pass;
            // Equal offsets are allowed, so several steps may share one sample; an offset of 534
            // or more is rejected.
            if (step.SampleOffset < pass.Cursor || step.SampleOffset >= frames_per_update)
                throw new InvalidDataException(
                    $"Clock step at sample {step.SampleOffset} is out of order or outside the update.");

            // Frames before the step are mixed with the state as it was before the step changes
            // it.
            render.Backend.Mix(pass.FrameStart, pass.Cursor, step.SampleOffset);
            pass.StepAt(step.SampleOffset, step.ChecksRequests);
            render.Backend.Step(pass.FrameStart + pass.Cursor, step.Steps, step.ChecksRequests);
        },
        StartSoundEffect: (startSoundEffect, render) =>
        {
            var pass = render.Pass;
            // The sound must sit at the same offset as the latest step, and that step must have
            // checked requests.
            if (!pass.LastChecked || pass.LastStep != startSoundEffect.SampleOffset)
                throw new InvalidDataException(
                    $"{startSoundEffect} does not follow its request-checking clock step.");
            render.Backend.StartSoundEffect(
                startSoundEffect.SoundEffect,
                pass.FrameStart + startSoundEffect.SampleOffset);
        });
}
