namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Buffers one PNG decode reuses instead of allocating per image, so these buffers do not churn the
/// heap on every call.
/// </summary>
internal sealed partial class RgbaPngBuffers : IDisposable
{
    private byte[] scanlines = [];
    private readonly MemoryStream compressed = new();

    /// <summary>Scratch row storage of at least <paramref name="length"/> bytes; contents are garbage until callers write them.</summary>
    internal Span<byte> Scanlines(int length)
    {
        // The buffer only grows, so after the largest image no further allocation happens; the
        // slice hides any extra bytes.
        if (scanlines.Length < length)
        {
            scanlines = new byte[length];
        }

        return scanlines.AsSpan(0, length);
    }

    /// <summary>The compressed-payload buffer, rewound for a new read.</summary>
    internal MemoryStream EmptyCompressed()
    {
        // SetLength(0) also moves the position back to 0 and keeps the capacity, so the next image
        // writes from the start into the same allocation.
        compressed.SetLength(0);
        return compressed;
    }

    public void Dispose() => compressed.Dispose();
}
