using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Audio.Synthesis;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

// A sound effect rendered out on its own: one command, isolated, measured, played once.
internal static partial class SoundEffectRendering
{
    /// <summary>
    /// Samples per channel in one rendered frame; frame buffers hold twice this as interleaved L/R,
    /// and frame n begins at sample (n - 1) * 534.
    /// </summary>
    private const int SamplesPerFrame = 534;

    // Loads the common bank and the room's bank, steps over the boot upload and requests the effect.
    internal static void Start(
        SpcAudioClipRenderer renderer, AudioBank? context,
        SoundEffectLibrary library, int command, SoundEffectObserver observer, bool synthesize)
    {
        renderer.Observe(observer);
        renderer.LoadBank(AudioAssetCatalogDefinitions.Common.AudioSet);
        if (context is { } bank)
        {
            renderer.LoadBank(bank);
        }
        // Both branches step exactly one frame before the request, so the scout pass and every
        // rendering pass request the effect at the same point, which keeps the scout's loop points
        // valid for the layers.
        if (synthesize)
        {
            // Pass zero: drain the boot upload before the effect is requested.
            renderer.RenderFrame(new short[SamplesPerFrame * 2]);
        }
        else
        {
            // Rendering nothing, but stepping the sequencer over the boot upload the same way.
            renderer.AdvanceSequencerFrame();
        }
        renderer.RequestSound(SoundEffectCommands.Decode(library, command));
    }

    // Rendering to the end and keeping what the observer measured: the length of the sound, and
    // recorded along the way, its samples.
    internal static OneShot RenderOneShot(
        ExtractedAudioAssetCatalog catalog, AudioBank? context, SoundEffectLibrary library, int command)
    {
        var renderer = new SpcAudioClipRenderer(catalog);
        var observer = new SoundEffectObserver(renderer, library, command);
        Start(renderer, context, library, command, observer, synthesize: true);

        var pcm = new List<short>();
        // Once the effect has ended, rendering goes on until a whole frame has come out silent, so
        // the clip keeps the tail that still rings after the end.
        bool silentAfterEnd = false;
        SoundEffectSpan recorded = RenderUntil(renderer, observer, pcm,
            frame =>
            {
                if (observer.Ended is not { } span)
                {
                    return null;
                }

                // A silent frame seen after the end lets exactly one more frame render before
                // stopping; any silence it adds is trimmed below.
                if (silentAfterEnd)
                {
                    return span;
                }

                silentAfterEnd = Array.TrueForAll(frame, sample => sample == 0);
                return null;
            });

        // Trailing silent sample pairs are not part of the clip.
        int length = pcm.Count / 2;
        // Trims by whole pairs: a pair is dropped only when both L and R are zero, so [5, 0, 0, 0]
        // keeps the pair (5, 0).
        while (length > 0 && pcm[length * 2 - 1] == 0 && pcm[length * 2 - 2] == 0)
        {
            length--;
        }

        return new OneShot(CollectionsMarshal.AsSpan(pcm).Slice(0, length * 2).ToArray(), recorded.EndSample - recorded.StartSample);
    }

    // Renders until `finished` over the frame just rendered accepts it, recording every frame's
    // samples from the moment the observer reports a start.
    private static T RenderUntil<T>(
        SpcAudioClipRenderer renderer, SoundEffectObserver observer, List<short> pcm,
        Func<short[], T?> finished) where T : class
    {
        short[] frame = new short[SamplesPerFrame * 2];
        while (true)
        {
            RenderFrameFromStart(renderer, observer, pcm, frame);
            // Returns the first non-null result; while `finished` keeps returning null, rendering
            // never stops.
            if (finished(frame) is { } result)
            {
                return result;
            }
        }
    }

    // Renders until `done` returns true for the frame just rendered, recording every frame's samples
    // from the moment the observer reports a start.
    internal static void RenderFromStart(
        SpcAudioClipRenderer renderer, SoundEffectObserver observer,
        List<short> pcm, Func<short[], bool> done)
    {
        short[] frame = new short[SamplesPerFrame * 2];
        do
        {
            RenderFrameFromStart(renderer, observer, pcm, frame);
        }
        while (!done(frame));
    }

    private static void RenderFrameFromStart(
        SpcAudioClipRenderer renderer, SoundEffectObserver observer, List<short> pcm, short[] frame)
    {
        renderer.RenderFrame(frame);
        if (observer.StartSample is { } start)
        {
            // Frame already counts the frame just rendered, so this is that frame's first sample.
            // With start 1000 and Frame 2, sample is 534 and the first 466 pairs are skipped; in
            // later frames start is behind sample and the whole frame is kept.
            long sample = (renderer.Frame - 1) * SamplesPerFrame;
            int offset = (int)Math.Max(0, start - sample) * 2;   // interleaved L/R
            pcm.AddRange(frame.AsSpan(offset));
        }
    }

    // A never-ending effect split into one layer per looping channel. Each layer renders from the
    // effect's own start with only its channel's voices output, and its clip runs for the length the
    // loop was measured at. `allocatedChannels` is the channel count the effect must loop on.
    internal static IReadOnlyList<LoopingLayer> RenderLoopingLayers(
        ExtractedAudioAssetCatalog catalog, AudioBank? context, SoundEffectLibrary library, int command,
        int allocatedChannels)
    {
        // The pass that finds the layers' loops: the sequencer played on, without rendering, until
        // every channel's loop has been found.
        var scout = new SpcAudioClipRenderer(catalog);
        var scoutObserver = new SoundEffectObserver(scout, library, command);
        Start(scout, context, library, command, scoutObserver, synthesize: false);
        // The effect must not reach its end before every channel's loop is found.
        while (!scoutObserver.AllChannelLoopsFound)
        {
            if (scoutObserver.Ended is not null)
            {
                throw new InvalidDataException(
                    $"Never-ending {library} ${command:X2} reached its logical end.");
            }

            scout.AdvanceSequencerFrame();   // playing on without rendering
        }

        var loops = scoutObserver.ChannelLoops;
        if (loops.Count != allocatedChannels)
        {
            throw new InvalidDataException(
                $"Never-ending {library} ${command:X2} loops {loops.Count} of its {allocatedChannels} channels; a channel ended.");
        }

        var layers = new List<LoopingLayer>(loops.Count);
        // A fresh renderer per layer, because the output voices are set on the renderer and each
        // layer starts over from the effect's start.
        foreach (var (stop, length, channel) in loops)
        {
            var renderer = new SpcAudioClipRenderer(catalog);
            var observer = new SoundEffectObserver(renderer, library, command);
            Start(renderer, context, library, command, observer, synthesize: true);
            renderer.Player.dsp.OutputVoices = channel;   // only this layer's channel is output

            // The clip runs for the measured length, in interleaved L/R samples.
            int samples = checked((int)(length * 2));
            // The last frame can overshoot the target by up to one frame, so the capacity allows
            // for that and the overshoot is sliced off.
            var pcm = new List<short>(samples + SamplesPerFrame * 2);
            RenderFromStart(renderer, observer, pcm, _ => pcm.Count >= samples);
            layers.Add(new LoopingLayer(
                CollectionsMarshal.AsSpan(pcm).Slice(0, samples).ToArray(), stop));
        }

        return layers;
    }

    internal sealed record OneShot(short[] Clip, long ActiveFrames);

    internal sealed record LoopingLayer(short[] Clip, long LoopStart);
}
