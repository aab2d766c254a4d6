namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class CrocomireMeltDissolve
{
    // Each erased band starts a row of 16 characters (32 bytes each),
    // stored at offset band * 16 * 32, and spans 352 bytes.
    public const int BandRowCharacters = 16;
    public const int BandCharacterCount = 11;

    internal static int BandFirstCharacter(int band) =>
        band * BandRowCharacters;

    /// <summary>
    /// Band 2 reads bytes 1024 to 1375, and AsMemory throws if image is shorter than that end.
    /// </summary>
    internal static ReadOnlyMemory<byte> BandCharacters(byte[] image, int band) =>
        image.AsMemory(band * BandRowCharacters * 32, BandRowCharacters * 22);
}
