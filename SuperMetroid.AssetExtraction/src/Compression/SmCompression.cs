using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Compression;

/// <summary>
/// Expands the cartridge's compressed streams. Each block starts with a header byte: its top three
/// bits name the <see cref="SmCompressionCommand"/> and its low five bits the length less one. A
/// header of 0xE0 to 0xFE is the long form: bits 2 to 4 name the command and the low two bits with
/// the next byte give a ten-bit length less one. 0xFF ends the stream.
/// </summary>
public static partial class SmCompression
{
    private const byte EndOfStream = 0xFF;
    private const int LongHeader = 7;

    /// <summary>
    /// Expands the stream whose first byte sits at <paramref name="address"/>, reading forward
    /// through the cartridge. Throws when the output would pass <paramref name="uncompressedLimit"/>
    /// bytes or the input <paramref name="compressedLimit"/> bytes.
    /// </summary>
    public static byte[] Decompress(IImportCartridgeSource cartridge, int address, int uncompressedLimit, int compressedLimit)
    {
        ArgumentNullException.ThrowIfNull(cartridge);
        int read = 0;
        byte Next()
        {
            if (read >= compressedLimit)
                throw new InvalidDataException($"Compressed stream at ${address:X6} runs past {compressedLimit} bytes.");
            return cartridge.ReadCartridgeByte(address + read++);
        }

        var output = new List<byte>();
        void Emit(byte value)
        {
            if (output.Count >= uncompressedLimit)
                throw new InvalidDataException($"Compressed stream at ${address:X6} expands past {uncompressedLimit} bytes.");
            output.Add(value);
        }

        while (true)
        {
            byte header = Next();
            if (header == EndOfStream) return output.ToArray();
            var command = (SmCompressionCommand)(header >> 5);
            int length;
            if ((int)command == LongHeader)
            {
                command = (SmCompressionCommand)((header >> 2) & 7);
                length = (((header & 3) << 8) | Next()) + 1;
            }
            else
            {
                length = (header & 0x1F) + 1;
            }

            switch (command)
            {
                case SmCompressionCommand.Literal:
                    for (int i = 0; i < length; i++) Emit(Next());
                    break;
                case SmCompressionCommand.RepeatByte:
                {
                    byte value = Next();
                    for (int i = 0; i < length; i++) Emit(value);
                    break;
                }
                case SmCompressionCommand.AlternatePair:
                {
                    byte first = Next(), second = Next();
                    for (int i = 0; i < length; i++) Emit((i & 1) == 0 ? first : second);
                    break;
                }
                case SmCompressionCommand.IncrementingSequence:
                {
                    byte value = Next();
                    for (int i = 0; i < length; i++) Emit(unchecked(value++));
                    break;
                }
                case SmCompressionCommand.AbsoluteCopy:
                case SmCompressionCommand.AbsoluteCopyInverted:
                {
                    int low = Next();
                    Copy(low | (Next() << 8), length, command == SmCompressionCommand.AbsoluteCopyInverted);
                    break;
                }
                default:
                    Copy(output.Count - Next(), length, command == SmCompressionCommand.RelativeCopyInverted);
                    break;
            }
        }

        // Copies from bytes already written; a source that overlaps the output repeats what it
        // has just written.
        void Copy(int from, int length, bool inverted)
        {
            for (int i = 0; i < length; i++)
            {
                int source = from + i;
                if (source < 0 || source >= output.Count)
                    throw new InvalidDataException($"Compressed stream at ${address:X6} copies from byte {source} of {output.Count}.");
                Emit(inverted ? (byte)~output[source] : output[source]);
            }
        }
    }
}
