using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.Video;

internal static partial class SnesVramPortWrites
{
    /// <summary>
    /// Stores a tile-data write through the one-byte VMADD/VMDATA port.
    /// </summary>
    /// <param name="vram">The SNES VRAM buffer.</param>
    /// <param name="bytes">The transferred tile-data bytes, in load order.</param>
    /// <param name="encodedDestination">The native destination word, decoded
    /// into the VMADD and VMAIN settings.</param>
    internal static void ExecuteQueuedAssetWrite(
        this SnesVram vram,
        ReadOnlySpan<byte> bytes,
        int encodedDestination)
    {
        // The checked cast throws OverflowException for values outside 0..0xFFFF rather than
        // truncating them into a different destination.
        ExecuteQueuedAssetWrite(
            vram,
            bytes,
            VramDmaDestination.FromNative(checked((ushort)encodedDestination)));
    }

    /// <summary>
    /// Stores one complete logical DMA destination after decoding both
    /// hardware registers from the exact same native value.
    /// </summary>
    internal static void ExecuteQueuedAssetWrite(
        this SnesVram vram,
        ReadOnlySpan<byte> bytes,
        VramDmaDestination destination)
    {
        // The port wraps at the end of VRAM, so unlike LoadBytes a transfer can run past word
        // 0x7FFF back to word 0.
        vram.WriteThroughPort(bytes, destination.Word, destination.WordIncrement);
    }
}
