using SuperMetroid.AssetExtraction.Rooms;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The projectile trail characters, in native 4bpp form: the ice and wave trail tiles, then the
/// missile trail tiles, as <see cref="ProjectileTrailAtlasExtractor"/> writes them into one picture.
/// </summary>
public sealed partial class ProjectileTrailAtlas
{
    internal const int IceAndWaveByteCount = 256;
    internal const int MissileByteCount = 128;

    private ProjectileTrailAtlas(ReadOnlyMemory<byte> characters)
    {
        IceAndWave = characters[..IceAndWaveByteCount];
        Missile = characters.Slice(IceAndWaveByteCount, MissileByteCount);
    }

    /// <summary>The ice and wave trail characters.</summary>
    public ReadOnlyMemory<byte> IceAndWave { get; }

    /// <summary>The missile trail characters.</summary>
    public ReadOnlyMemory<byte> Missile { get; }

    /// <summary>Reads the trail picture the extractor wrote.</summary>
    public static ProjectileTrailAtlas Load(Stream png) =>
        new(RoomCharacterAtlasPng.Read(png, IceAndWaveByteCount + MissileByteCount).Characters);
}
