/*
 * Converts between interleaved stereo 16-bit samples and RIFF WAVE bytes. Encode writes a fixed
 * 44-byte header (the RIFF tag, one 16-byte fmt chunk and the data chunk header), then every
 * sample in little-endian order. WriteStereoPcm16 just saves those bytes to a file.
 * ReadStereoPcm16 walks the chunks after the WAVE tag. It requires a PCM stereo 16-bit fmt chunk
 * and a data chunk of whole frames, and returns the rate along with the samples in file order.
 */
using System.Buffers.Binary;
using System.Text;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Writes and reads the installed audio clips: RIFF WAVE files of interleaved stereo 16-bit
/// little-endian PCM.
/// </summary>
internal static partial class PcmWaveFile
{
    private const int Channels = 2;
    private const int BitsPerSample = 16;
    /// <summary>
    /// Four bytes per frame: two channels of two bytes each.
    /// </summary>
    private const int BlockAlign = Channels * BitsPerSample / 8;
    private const short PcmFormat = 1;

    /// <summary>Writes <paramref name="samples"/>, left then right for each frame, as a WAVE file at <paramref name="path"/>.</summary>
    internal static void WriteStereoPcm16(string path, int sampleRate, ReadOnlySpan<short> samples)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(path);
        File.WriteAllBytes(path, Encode(sampleRate, samples));
    }

    /// <summary>The bytes of a WAVE file holding <paramref name="samples"/>.</summary>
    internal static byte[] Encode(int sampleRate, ReadOnlySpan<short> samples)
    {
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(sampleRate);
        if (samples.Length % Channels != 0)
            throw new ArgumentException("Stereo PCM holds two samples a frame.", nameof(samples));
        // Each sample takes two bytes. checked throws OverflowException instead of wrapping once
        // the byte count passes int.MaxValue.
        int dataBytes = checked(samples.Length * 2);
        var file = new byte[44 + dataBytes];
        Span<byte> span = file;
        Encoding.ASCII.GetBytes("RIFF", span);
        // The RIFF size counts everything after its own 8 bytes, which is the remaining 36 header
        // bytes plus the data. For 1,000 frames (2,000 samples, 4,000 bytes) it is 4,036.
        BinaryPrimitives.WriteInt32LittleEndian(span[4..], 36 + dataBytes);
        Encoding.ASCII.GetBytes("WAVE", span[8..]);
        Encoding.ASCII.GetBytes("fmt ", span[12..]);
        BinaryPrimitives.WriteInt32LittleEndian(span[16..], 16);
        BinaryPrimitives.WriteInt16LittleEndian(span[20..], PcmFormat);
        BinaryPrimitives.WriteInt16LittleEndian(span[22..], Channels);
        BinaryPrimitives.WriteInt32LittleEndian(span[24..], sampleRate);
        // The byte rate is the rate times four, so 32,000 Hz gives 128,000.
        BinaryPrimitives.WriteInt32LittleEndian(span[28..], sampleRate * BlockAlign);
        BinaryPrimitives.WriteInt16LittleEndian(span[32..], BlockAlign);
        BinaryPrimitives.WriteInt16LittleEndian(span[34..], BitsPerSample);
        Encoding.ASCII.GetBytes("data", span[36..]);
        BinaryPrimitives.WriteInt32LittleEndian(span[40..], dataBytes);
        for (int index = 0; index < samples.Length; index++)
            BinaryPrimitives.WriteInt16LittleEndian(span[(44 + index * 2)..], samples[index]);
        return file;
    }

    /// <summary>
    /// The sample rate and interleaved samples of a stereo 16-bit PCM WAVE file; chunks other than
    /// its format and data are skipped.
    /// </summary>
    internal static (int SampleRate, short[] Samples) ReadStereoPcm16(byte[] file, string what)
    {
        ArgumentNullException.ThrowIfNull(file);
        ReadOnlySpan<byte> span = file;
        if (span.Length < 12 || !span[..4].SequenceEqual("RIFF"u8) || !span[8..12].SequenceEqual("WAVE"u8))
            throw new InvalidDataException($"Audio clip {what} is not a RIFF WAVE file.");
        int? rate = null;
        short[]? samples = null;
        // Each chunk is an 8-byte id and size followed by its body. The loop ends when fewer than
        // 8 bytes remain, so a trailing fragment is ignored.
        for (int at = 12; at + 8 <= span.Length;)
        {
            ReadOnlySpan<byte> id = span.Slice(at, 4);
            int size = BinaryPrimitives.ReadInt32LittleEndian(span[(at + 4)..]);
            // A negative size, or a body running past the end of the file, is refused before the
            // body is sliced.
            if (size < 0 || at + 8 + size > span.Length)
                throw new InvalidDataException($"Audio clip {what} has a chunk that runs past its end.");
            ReadOnlySpan<byte> body = span.Slice(at + 8, size);
            if (id.SequenceEqual("fmt "u8))
            {
                // The format tag, channel count and bit depth sit at offsets 0, 2 and 14 of the
                // fmt body, and the rate is read from offset 4.
                if (size < 16 || BinaryPrimitives.ReadInt16LittleEndian(body) != PcmFormat
                    || BinaryPrimitives.ReadInt16LittleEndian(body[2..]) != Channels
                    || BinaryPrimitives.ReadInt16LittleEndian(body[14..]) != BitsPerSample)
                    throw new InvalidDataException($"Audio clip {what} is not stereo 16-bit PCM.");
                rate = BinaryPrimitives.ReadInt32LittleEndian(body[4..]);
            }
            else if (id.SequenceEqual("data"u8))
            {
                // Only whole frames are accepted; 4,002 bytes fails because it leaves half a
                // frame.
                if (size % BlockAlign != 0)
                    throw new InvalidDataException($"Audio clip {what} ends inside a frame.");
                samples = new short[size / 2];
                for (int index = 0; index < samples.Length; index++)
                    samples[index] = BinaryPrimitives.ReadInt16LittleEndian(body[(index * 2)..]);
            }

            // RIFF pads an odd-sized body to an even length, so a 5-byte chunk advances 14 bytes.
            at += 8 + size + (size & 1);
        }

        // A later fmt or data chunk replaces an earlier one, and the two may come in either order.
        if (rate is not { } sampleRate || samples is null)
            throw new InvalidDataException($"Audio clip {what} lacks its format or its data.");
        return (sampleRate, samples);
    }
}
