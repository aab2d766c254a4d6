/*
 * Runs a library background's compiled instruction list against a SnesVram model, building the
 * background's VRAM contents one step at a time. Execute walks the instructions in order.
 * Decompressions and clears write into a private Staging object. Transfers read from that staging
 * or from installed artwork (HUD characters, sky pages) and pass the bytes to Put. A fresh Staging
 * is made for each Execute call, so a transfer sees only what earlier instructions in the same
 * list staged, plus the caller's enemy BG2 bytes; order matters.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.AssetExtraction.Video;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Replays a library background's compiled upload list into the VRAM model.
/// </summary>
internal static partial class LibraryBackgroundReplay
{
    /// <summary>Runs <paramref name="program"/>'s instructions in order against <paramref name="vram"/>.</summary>
    /// <param name="enemyBg2Staging">The game's enemy BG2 staging, at most 4 KiB; it is copied into the replay's own staging.</param>
    internal static void Execute(SnesVram vram, LibraryBackgroundProgram program, LibraryBackgroundPicture picture, LibraryBackgroundArtwork artwork, ReadOnlyMemory<byte> enemyBg2Staging = default)
    {
        // Forwards the program's name, which failure messages use as the list label, and its
        // instruction list.
        Execute(vram, Ensure.NotNull(program, nameof(program)).Name, program.Instructions, picture, artwork, enemyBg2Staging);
    }

    /// <summary><paramref name="list"/> names the list being run for failure messages.</summary>
    internal static void Execute(SnesVram vram, string list, IReadOnlyList<LibraryBackgroundInstruction> instructions, LibraryBackgroundPicture picture, LibraryBackgroundArtwork artwork, ReadOnlyMemory<byte> enemyBg2Staging = default)
    {
        _ = Ensure.NotNull(picture, nameof(picture));
        _ = Ensure.NotNull(vram, nameof(vram));
        ArgumentException.ThrowIfNullOrEmpty(list);
        _ = Ensure.NotNull(instructions, nameof(instructions));
        _ = Ensure.NotNull(artwork, nameof(artwork));
        // Staging holds a fixed 4 KiB, so longer input is rejected here. Shorter input is
        // zero-padded: 1024 bytes leave the last 3072 as zeros.
        if (enemyBg2Staging.Length > 4096) throw new ArgumentOutOfRangeException(nameof(enemyBg2Staging), enemyBg2Staging.Length, "The enemy BG2 staging is 4 KiB.");
        // One staging per run, so nothing staged carries over between calls.
        Staging staging = new(enemyBg2Staging);
        foreach (LibraryBackgroundInstruction instruction in instructions)
        {
            switch (instruction)
            {
                // Plain and Kraid transfers share one path, both cast to Copy. Transfer tells them
                // apart only for the HUD characters.
                case LibraryBackgroundInstruction.Transfer:
                case LibraryBackgroundInstruction.TransferForKraid:
                    Transfer(staging, vram, (LibraryBackgroundInstruction.Copy)instruction, artwork);
                    break;
                case LibraryBackgroundInstruction.Decompress decompress:
                    // Decompressed tilemap words are turned into bytes and written at destination
                    // 16384, which is offset 0 of the tilemap staging buffer. Output longer than
                    // 4096 bytes throws.
                    staging.WriteDecompressed(16384, BackgroundTileWords.ToBytes(artwork.TilemapArt.Get(decompress.Source.Tilemap).Tiles.Span), decompress.Source);
                    break;
                case LibraryBackgroundInstruction.ClearFxTilemap:
                    FillAndTransfer(staging, vram, LibraryBackgroundStagingDefinitions.ClearFx);
                    break;
                case LibraryBackgroundInstruction.ClearBg2:
                    FillAndTransfer(staging, vram, LibraryBackgroundStagingDefinitions.ClearBg2);
                    break;
                case LibraryBackgroundInstruction.ClearBg2ForKraid:
                    LibraryBackgroundClear clear = LibraryBackgroundStagingDefinitions.ClearBg2;
                    // Unlike the plain clear, Kraid's clear sends the same filled bytes to VRAM
                    // twice: once at 16384 and once at the clear's own VRAM destination.
                    staging.FillWords(clear.WorkRamDestination, clear.ByteCount, clear.FillValue.Raw);
                    Put(vram, staging.Read(clear.WorkRamSourceAddress, clear.ByteCount), 16384);
                    Put(vram, staging.Read(clear.WorkRamSourceAddress, clear.ByteCount), clear.VramDestination.Encoded);
                    break;
                // A door-specific transfer runs only when the picture being built is a door
                // picture for that same door.
                case LibraryBackgroundInstruction.TransferForDoor transfer when picture is LibraryBackgroundPicture.DoorPicture { Door: var door } && door == transfer.Door:
                    Transfer(staging, vram, transfer, artwork);
                    break;
                case LibraryBackgroundInstruction.TransferForDoor:
                    break; // The other door variants of the same instruction.
                // An instruction kind not matched above stops the whole run instead of being
                // skipped.
                default: throw new InvalidDataException($"Unknown compiled library-background instruction {instruction} in list {list}.");
            }
        }
    }

    /// <summary>
    /// Checks sources in a fixed order: staged buffers, then the statue ghost, then Kraid's HUD
    /// characters, then sky pages. Any other source throws.
    /// </summary>
    private static void Transfer(Staging staging, SnesVram vram, LibraryBackgroundInstruction.Copy transfer, LibraryBackgroundArtwork artwork)
    {
        // A zero-length transfer is rejected up front rather than treated as a no-op.
        if (transfer.ByteCount == 0)
        {
            throw new InvalidDataException($"Library-background transfer from {transfer.Source} uses unsupported DMA size zero.");
        }
        int destination = LibraryBackgroundOperands.DestinationWord(transfer.Destination);
        // For staged sources this either yields bytes or throws when the range leaves the staging.
        // Other sources fall through to artwork.
        if (staging.TryRead(transfer.Source, transfer.ByteCount, out ReadOnlySpan<byte> bytes))
        {
            Put(vram, bytes, destination);
            return;
        }
        if (transfer.Source == LibraryBackgroundSource.TourianStatueGhostCharacters)
        {
            // Nothing is written to VRAM for the statue ghost. Only the requested size is checked
            // against the installed block.
            RequireWholeStatueGhost(transfer, artwork);
            return;
        }
        // A HUD transfer of any other size falls through to the final throw.
        if (transfer.Source == LibraryBackgroundSource.HudCharacters && transfer.ByteCount == 4096)
        {
            Put(vram, KraidHudCharacters(transfer, artwork).Span, destination);
            return;
        }
        if (transfer.Source is LibraryBackgroundSource.SkyPage sky)
        {
            // ByteCount / 2 asks the sky page for that many tile words, so a 2048-byte transfer
            // fetches 1024 words. ToBytes then converts them back to bytes.
            Put(vram, BackgroundTileWords.ToBytes(artwork.SkyArt.Page(sky.Page, transfer.ByteCount / 2).Span), destination);
            return;
        }
        throw new InvalidDataException($"Library-background transfer from {transfer.Source} ({transfer.ByteCount} bytes) has no installed artwork.");
    }

    private static void RequireWholeStatueGhost(LibraryBackgroundInstruction.Copy transfer, LibraryBackgroundArtwork artwork)
    {
        ReadOnlyMemory<byte> block = artwork.CharacterArt.Get(RoomCharacterSet.TourianStatueGhost).Characters;
        if (transfer.ByteCount != block.Length) throw new InvalidDataException($"Tourian statue-ghost transfer requested {transfer.ByteCount} bytes, not its {block.Length}.");
    }

    /// <summary>The leading bytes of the HUD's character data that Kraid's list copies.</summary>
    private static ReadOnlyMemory<byte> KraidHudCharacters(LibraryBackgroundInstruction.Copy transfer, LibraryBackgroundArtwork artwork)
    {
        // Only Kraid's list may take this path. The slice then takes the first ByteCount bytes and
        // throws if the HUD data is shorter.
        if (transfer is not LibraryBackgroundInstruction.TransferForKraid) throw new InvalidDataException($"A library background's {transfer} moves the HUD's characters, which only Kraid's list copies.");
        return artwork.HudArt.Bytes[..transfer.ByteCount];
    }

    /// <summary>
    /// Fills the clear's work-RAM range with the fill word, then reads from the clear's source
    /// address and sends those bytes to VRAM. The read throws if that range lies outside both
    /// staging buffers.
    /// </summary>
    private static void FillAndTransfer(Staging staging, SnesVram vram, LibraryBackgroundClear clear)
    {
        staging.FillWords(clear.WorkRamDestination, clear.ByteCount, clear.FillValue.Raw);
        Put(vram, staging.Read(clear.WorkRamSourceAddress, clear.ByteCount), clear.VramDestination.Encoded);
    }

    private static void Put(SnesVram vram, ReadOnlySpan<byte> bytes, int destination) => SnesVramPortWrites.ExecuteQueuedAssetWrite(vram, bytes, destination);

    /// <summary>
    /// The two staged sources a list may copy from: the tilemap staging, written by decompression and clears, and the enemy BG2 staging, seeded from the caller.
    /// </summary>
    private sealed class Staging
    {
        /// <summary>
        /// Starts zeroed, so a staged-tilemap transfer that comes before any decompression or clear
        /// sends zeros.
        /// </summary>
        private readonly byte[] tilemap = new byte[4096];
        private readonly byte[] enemy;

        internal Staging(ReadOnlyMemory<byte> enemyBg2) => enemy = Copied(enemyBg2);

        internal ReadOnlySpan<byte> Read(int address, int byteCount) => TryRead(address, byteCount, out ReadOnlySpan<byte> bytes) ? bytes : throw new InvalidDataException($"Library-background work-RAM transfer ${address:X6}+{byteCount} has no staging.");

        internal bool TryRead(LibraryBackgroundSource source, int byteCount, out ReadOnlySpan<byte> bytes)
        {
            switch (source)
            {
                case LibraryBackgroundSource.StagedTilemap:
                    // Read throws rather than returning false on an out-of-range request, so for
                    // the two staged sources this either returns true or throws.
                    bytes = Read((int)LibraryBackgroundStagingDefinitions.TilemapStagingAddress, byteCount);
                    return true;
                case LibraryBackgroundSource.StagedEnemyTilemap:
                    bytes = Read((int)LibraryBackgroundStagingDefinitions.EnemyBg2StagingAddress, byteCount);
                    return true;
                default:
                    bytes = default;
                    return false;
            }
        }

        private bool TryRead(int address, int byteCount, out ReadOnlySpan<byte> bytes)
        {
            // The tilemap buffer is tried first. A range must lie wholly inside one buffer and can
            // never span both.
            if (Within(address, byteCount, (int)LibraryBackgroundStagingDefinitions.TilemapStagingAddress, tilemap.Length)) { bytes = tilemap.AsSpan(address - (int)LibraryBackgroundStagingDefinitions.TilemapStagingAddress, byteCount); return true; }
            if (Within(address, byteCount, (int)LibraryBackgroundStagingDefinitions.EnemyBg2StagingAddress, enemy.Length)) { bytes = enemy.AsSpan(address - (int)LibraryBackgroundStagingDefinitions.EnemyBg2StagingAddress, byteCount); return true; }
            bytes = default;
            return false;
        }

        /// <summary>
        /// The write is bounded by Offset, which treats 16384 as the buffer's first byte.
        /// </summary>
        internal void WriteDecompressed(int destination, ReadOnlySpan<byte> bytes, LibraryBackgroundSource source) => bytes.CopyTo(tilemap.AsSpan(Offset(destination, bytes.Length, $"Library-background decompression of {source} to $7E:{destination:X4} leaves the tilemap staging buffer.")));

        internal void FillWords(int destination, int byteCount, int value)
        {
            // Fills whole 16-bit words only, so an odd byte count throws.
            if ((byteCount & 1) != 0) throw new ArgumentOutOfRangeException(nameof(byteCount));
            int offset = Offset(destination, byteCount, $"Library-background fill of {byteCount} bytes at $7E:{destination:X4} leaves the tilemap staging buffer.");
            for (int delta = 0; delta < byteCount; delta += 2)
            {
                // Each word is stored low byte first.
                tilemap[offset + delta] = value.LowByte();
                tilemap[offset + delta + 1] = value.HighByte();
            }
        }

        private static int Offset(int destination, int byteCount, string failure)
        {
            // Example: destination 16896 with 1024 bytes gives offset 512 and ends at 1536, which
            // fits in 4096. Destination 16383 gives -1 and throws.
            int offset = destination - 16384;
            return offset < 0 || offset + byteCount > 4096 ? throw new InvalidDataException(failure) : offset;
        }

        /// <summary>
        /// The end is exclusive. With stagingBytes 4096, a range starting 96 bytes before the end
        /// fits 96 bytes but not 97.
        /// </summary>
        private static bool Within(int address, int byteCount, int first, int stagingBytes) => address >= first && address + byteCount <= first + stagingBytes;

        private static byte[] Copied(ReadOnlyMemory<byte> leading)
        {
            // The copy is always 4096 bytes, whatever the caller passes. Execute has already
            // capped the input at that size, so the copy below cannot overflow.
            byte[] copy = new byte[4096];
            leading.Span.CopyTo(copy);
            return copy;
        }
    }
}
