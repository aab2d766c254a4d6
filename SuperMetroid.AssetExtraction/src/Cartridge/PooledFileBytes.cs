using System.Buffers;
using System.IO;
using System.Text.Json;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Cartridge;

/// <summary>
/// Owns one exact-length buffer rented for a source file or generated artefact. <see cref="OpenRead"/>
/// returns a read-only stream over that owned memory; disposing this owner is the one ownership boundary.
/// </summary>
internal sealed partial class PooledFileBytes :
    IDisposable, IStateGraphNode
{
    private readonly byte[] buffer;
    private bool returned;
    private readonly int length;

    private PooledFileBytes(byte[] buffer, int length)
    {
        this.buffer = buffer;
        this.length = length;
    }

    public static PooledFileBytes Read(string path)
    {
        using var file = File.OpenRead(path);
        // Files longer than int.MaxValue bytes throw OverflowException here.
        var fileLength = checked((int)file.Length);
        // Rent can return a larger array, so the exact length is tracked separately and bounds
        // every stream.
        var pooled = ArrayPool<byte>.Shared.Rent(fileLength);
        try
        {
            file.ReadExactly(pooled.AsSpan(0, fileLength));
        }
        catch
        {
            // The rented array goes back to the pool if the read fails, so it never leaks.
            ArrayPool<byte>.Shared.Return(pooled);
            throw;
        }

        return new PooledFileBytes(pooled, fileLength);
    }

    /// <summary>
    /// Each call makes a new stream over the shared buffer. Streams must not outlive Dispose,
    /// because the array goes back to the pool.
    /// </summary>
    public MemoryStream OpenRead() => new(Buffer, 0, length, writable: false, publiclyVisible: true);
    private byte[] Buffer
    {
        get
        {
            ObjectDisposedException.ThrowIf(returned, this);
            return buffer;
        }
    }

    public void Dispose()
    {
        // Returning the array twice could let the pool hand it to two renters, so a second Dispose
        // does nothing.
        if (returned) return;
        returned = true;
        ArrayPool<byte>.Shared.Return(buffer);
    }
}
