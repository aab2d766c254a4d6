namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// One of Samus's artwork files read whole from disk, compiled by its own reader: a file the reader
/// refuses is reported under its path.
/// </summary>
internal sealed partial class SamusArtworkFile
{
    private readonly string path;
    private readonly byte[] bytes;

    private SamusArtworkFile(string path, byte[] bytes)
    {
        this.path = path;
        this.bytes = bytes;
    }

    /// <summary>Reads the file at <paramref name="path"/>; a missing file throws the IO exception.</summary>
    internal static SamusArtworkFile Read(string path)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(path);
        return new SamusArtworkFile(path, File.ReadAllBytes(path));
    }

    /// <summary>Hands the file's bytes, as a read-only stream, to <paramref name="compile"/>.</summary>
    internal T Compile<T>(Func<Stream, T> compile)
    {
        ArgumentNullException.ThrowIfNull(compile);
        using var stream = new MemoryStream(bytes, writable: false);
        try
        {
            return compile(stream);
        }
        catch (InvalidDataException exception)
        {
            throw new InvalidDataException($"Invalid Samus artwork file {path}: {exception.Message}", exception);
        }
    }
}
