using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Reads one sound-driver upload stream off the cartridge as the driver's loader takes it.</summary>
public static partial class SpcUploadStreamReader
{
    /// <summary>
    /// The stream at <paramref name="address"/>: records of [length LE][destination LE][length bytes], ending
    /// with a zero length, which the returned bytes keep. A record crossing a bank's end carries on into the next
    /// bank's ROM, as the cartridge bus maps it.
    /// </summary>
    /// <exception cref="InvalidDataException">The stream runs past the 64 KiB of sound RAM it uploads into.</exception>
    public static byte[] Read(IImportCartridgeSource cartridge, int address)
    {
        Ensure.NotNull(cartridge);
        var stream = new List<byte>();
        int position = address, uploaded = 0;
        while (true)
        {
            int length = Next() | (Next() << 8);
            if (length == 0)
                return [.. stream];
            uploaded += length;
            if (uploaded > 0x10000)
                throw new InvalidDataException($"The upload stream at ${address:X6} holds more than sound RAM takes.");
            // The destination word, then the record's bytes.
            for (int index = 0; index < length + 2; index++)
                Next();
        }

        int Next()
        {
            byte value = cartridge.ReadCartridgeByte(position++);
            stream.Add(value);
            return value;
        }
    }
}
