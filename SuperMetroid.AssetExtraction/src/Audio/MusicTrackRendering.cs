using SuperMetroid.AssetExtraction.Audio.Synthesis;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Renders one extracted sound bank alone into stereo, from the start of playback.</summary>
internal static partial class MusicTrackRendering
{
    /// <summary>Renders the clip window of <paramref name="track"/>.</summary>
    /// <param name="catalog">The extracted audio assets the renderer reads.</param>
    /// <param name="track">The track to render.</param>
    /// <returns>Interleaved samples, one left and one right per sample.</returns>
    internal static short[] RenderClip(ExtractedAudioAssetCatalog catalog, MusicTrackAnalysis track) =>
        Render(catalog, track, track.StartSample, track.ClipEndSample);

    /// <summary>Renders the track's timeline over <i>[<paramref name="start"/>, <paramref name="end"/>)</i>.</summary>
    internal static short[] Render(ExtractedAudioAssetCatalog catalog, MusicTrackAnalysis track,
        long start, long end)
    {
        SpcAudioClipRenderer renderer = new(catalog);
        MusicTrackAnalysis.QueueBanks(renderer, track.Bank);
        // Two shorts per sample; checked throws OverflowException when the window exceeds int
        // range.
        short[] clip = new short[checked((int)((end - start) * 2))];
        short[] frame = new short[1068];
        // Rendered before PlayTrack but counted from position 0, so sample numbers include this
        // lead-in frame.
        renderer.RenderFrame(frame);
        long frameFirst = Keep(frame, 0, clip, start * 2);
        renderer.PlayTrack(
            MusicTrackNumbers.Decode(track.Bank, track.Track));
        // Frames before start are rendered but discarded; the last one may overrun end and Keep
        // trims it.
        while (frameFirst < end * 2)
        {
            renderer.RenderFrame(frame);
            frameFirst = Keep(frame, frameFirst, clip, start * 2);
        }

        return clip;
    }

    /// <summary>Copies into the clip's window whichever part of the frame lies inside it, returning the frame's end.</summary>
    private static long Keep(ReadOnlySpan<short> frame, long frameFirst, Span<short> clip, long clipFirst)
    {
        long keepFirst = Math.Max(frameFirst, clipFirst);
        // Overlap in shorts: with frameFirst 1068 and clipFirst 1500, frame[432..1068) lands at
        // clip[0..636).
        long keepEnd = Math.Min(frameFirst + frame.Length, clipFirst + clip.Length);
        if (keepFirst < keepEnd)
        {
            int from = (int)(keepFirst - frameFirst);
            frame.Slice(from, (int)(keepEnd - frameFirst) - from)
                .CopyTo(clip.Slice((int)(keepFirst - clipFirst)));
        }

        // The position advances even when nothing was copied.
        return frameFirst + frame.Length;
    }
}
