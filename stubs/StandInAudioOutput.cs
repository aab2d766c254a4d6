// A plain stand-in audio output: the program has no sound device of its own. It receives each
// frame's interleaved 16-bit samples and, when closed, reports how much sound it received and its
// loudest sample. It plays nothing.
namespace SuperMetroid.Stubs;

public sealed class StandInAudioOutput(TextWriter report, int sampleRate, int channels) : IDisposable
{
    private long samples;
    private int peak;

    /// <summary>Takes one frame of interleaved samples.</summary>
    public void Write(ReadOnlySpan<short> frame)
    {
        samples += frame.Length;
        foreach (short sample in frame)
            peak = Math.Max(peak, Math.Abs((int)sample));
    }

    public void Dispose() => report.WriteLine(
        $"audio: received {samples / channels} sample frames ({samples / channels / (double)sampleRate:0.0} s at {sampleRate} Hz), loudest sample {peak}");
}
