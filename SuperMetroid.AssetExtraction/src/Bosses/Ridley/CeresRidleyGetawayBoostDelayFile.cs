/*
 * Extracts ten byte values for each Ceres Ridley getaway wing frame from the cartridge, stores
 * them as versioned JSON, and reads that JSON back into the delays the game uses. Extract first
 * checks that every capsule frame list holds exactly two descriptors. It then derives a byte
 * offset from the Speed Booster stream word and reads ten consecutive bytes at that offset inside
 * each wing's six-descriptor list. Read rejects any version but the current one and passes the map
 * through Validated, which requires every wing frame, ten delays each, all within an unsigned
 * 16-bit range.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;

using global::SuperMetroid.Core;

public sealed partial record CeresRidleyGetawayBoostDelayDocument : IStateGraphNode
{
    public required int Version { get; init; }

    /// <summary>
    /// Keyed by each wing frame's installed picture key string; each array holds the ten bytes read
    /// for that frame.
    /// </summary>
    public required Dictionary<string, int[]> WingFrames { get; init; }
}

public static partial class CeresRidleyGetawayBoostDelayFiles
{
    /// <summary>
    /// A descriptor whose first byte equals this ends a floor update list; RequireRuns expects it
    /// exactly after the last wanted descriptor.
    /// </summary>
    private const int ListEnd = 0x00;
    private const int CurrentVersion = 2;
    private const int WingFrameCount = 10;
    private const int DescriptorBytes = 9;
    private const int WingListRuns = 6;
    private const int QueueFirstByte = 0x2D0;
    private const int QueueBytes = 0x60;
    private const int BankSize = 0x8000;

    public static byte[] Extract(ISnesAddressSpace bus)
    {
        Ensure.NotNull(bus);
        IImportCartridgeSource cartridge = bus;
        foreach (SnesAddress list in CartridgeTables.CeresSourceDefinitions.FloorAnimation.CapsuleFrames)
        {
            // Each capsule frame list must hold exactly two descriptors, so a mismatch throws
            // before any wing byte is read or anything is written.
            RequireRuns(cartridge, list, 2);
        }

        const int WingFirstDescriptor = 3 * 6;
        // Shifting the queue offset back by 18 turns it into an offset inside a wing list. The
        // check keeps it above zero and keeps all ten bytes within the 54 bytes of six nine-byte
        // descriptors. For example, a queue offset of 32 gives wingStart 14, so list bytes 14
        // through 23 are read.
        int wingStart = FirstQueueByte(cartridge) - WingFirstDescriptor;
        if (wingStart <= 0
            || wingStart + WingFrameCount > WingListRuns * DescriptorBytes)
        {
            throw new InvalidDataException(
                "The unauthored Speed Booster cadence does not read the getaway wing's descriptors alone.");
        }

        return Write(new CeresRidleyGetawayBoostDelayDocument
        {
            Version = CurrentVersion,
            WingFrames = CartridgeTables.CeresSourceDefinitions.FloorAnimation.WingFrames.ToDictionary(
                wing => CeresFloorActorPictureKeys.Installed.Of(wing.Key),
                wing =>
                {
                    // Every wing frame's descriptor is a six-run list.
                    RequireRuns(cartridge, wing.Value, WingListRuns);
                    // Frame index n reads the byte at wingStart + n within the wing list's bank,
                    // so index 0 reads byte wingStart and index 9 reads wingStart + 9.
                    return Enumerable.Range(0, WingFrameCount)
                        .Select(frame => (int)cartridge.ReadCartridgeByte(
                            (int)wing.Value.AddWithinBank(wingStart + frame)))
                        .ToArray();
                },
                StringComparer.Ordinal),
        });
    }

    public static CeresRidleyGetawayBoostDelays Read(Stream json)
    {
        Ensure.NotNull(json);
        CeresRidleyGetawayBoostDelayDocument document
            = JsonAssetDocument.Read<CeresRidleyGetawayBoostDelayDocument>(
                json,
                ArtworkJson.Options,
                "Ceres Ridley getaway boost delay");
        if (document.Version != CurrentVersion)
        {
            throw new InvalidDataException(
                $"Ceres Ridley getaway boost delays require version {CurrentVersion}.");
        }

        Dictionary<CeresFloorActorPicture, IReadOnlyList<int>> wings = Validated(document.WingFrames);
        return new CeresRidleyGetawayBoostDelays(
            wings[CeresFloorActorPicture.WingsRaised],
            wings[CeresFloorActorPicture.WingsLowered]);
    }

    private static Dictionary<CeresFloorActorPicture, IReadOnlyList<int>> Validated(
        Dictionary<string, int[]> wings)
    {
        // The counts must match before the keys are checked one by one below.
        if (wings.Count != CartridgeTables.CeresSourceDefinitions.FloorAnimation.WingFrames.Count)
        {
            throw new InvalidDataException(
                $"Ceres Ridley's getaway needs {CartridgeTables.CeresSourceDefinitions.FloorAnimation.WingFrames.Count} wing frames' delays; found {wings.Count}.");
        }

        Dictionary<CeresFloorActorPicture, IReadOnlyList<int>> validated = new();
        foreach (CeresFloorActorPicture frame in
                 CartridgeTables.CeresSourceDefinitions.FloorAnimation.WingFrames.Keys)
        {
            // A key whose JSON value is null fails here just as a missing key does.
            if (!wings.TryGetValue(CeresFloorActorPictureKeys.Installed.Of(frame), out int[]? delays)
                || delays is null)
            {
                throw new InvalidDataException(
                    $"Ceres Ridley wing frame {frame} has no delays.");
            }

            int[] frameDelays = delays;
            if (frameDelays.Length != WingFrameCount)
            {
                throw new InvalidDataException(
                    $"Ceres Ridley wing frame {frame} needs {WingFrameCount} delays; found {frameDelays.Length}.");
            }

            foreach (int delay in frameDelays)
            {
                // Each delay must fit an unsigned 16-bit value; the single bytes Extract writes
                // always do.
                if (delay is < 0 or > ushort.MaxValue)
                {
                    throw new InvalidDataException(
                        $"Ceres Ridley wing frame {frame} leaves a {delay}-tick delay, outside 0 through {ushort.MaxValue}.");
                }
            }

            // Stores a read-only wrapper over a copy, so later edits to the document's array do
            // not reach the result.
            validated[frame] = Array.AsReadOnly(frameDelays.ToArray());
        }

        return validated;
    }

    /// <summary>
    /// Serialises with the same artwork JSON options that Read deserialises with.
    /// </summary>
    public static byte[] Write(CeresRidleyGetawayBoostDelayDocument document)
    {
        return JsonSerializer.SerializeToUtf8Bytes(
            document,
            AssetExtractionJson.Info<CeresRidleyGetawayBoostDelayDocument>(ArtworkJson.Options));
    }

    /// <summary>
    /// Turns the word at the unauthored boost stream address into an offset into the floor update
    /// queue. For example, a word of 0x2F0 gives 0x20. The word must be below 0x8000 and not below
    /// 0x2D0, and it must leave ten bytes before the queue's 0x60-byte end, so the largest accepted
    /// word is 0x2D0 + 0x56 = 0x326.
    /// </summary>
    private static int FirstQueueByte(IImportCartridgeSource cartridge)
    {
        int word = RomDataReader.ReadWordFixedBank(
            cartridge,
            CartridgeTables.SamusSourceDefinitions.UnauthoredBoostStreamWord);
        int first = word - QueueFirstByte;
        if (word >= BankSize
            || first < 0
            || first + WingFrameCount > QueueBytes)
        {
            throw new InvalidDataException(
                $"The unauthored Speed Booster stream word ${word:X4} does not name the floor update queue.");
        }

        return first;
    }

    /// <summary>
    /// Confirms that a floor update list holds exactly the given number of nine-byte descriptors.
    /// The first byte of each wanted descriptor must be nonzero, and the byte right after them must
    /// be ListEnd. With runs set to 2, bytes 0 and 9 must be nonzero and byte 18 must be zero.
    /// </summary>
    private static void RequireRuns(IImportCartridgeSource cartridge, SnesAddress list, int runs)
    {
        for (int run = 0; run < runs; run++)
        {
            if (cartridge.ReadCartridgeByte(
                    (int)list.AddWithinBank(run * DescriptorBytes)) == ListEnd)
            {
                throw new InvalidDataException(
                    $"Ceres floor update list {list} ends after {run} of its {runs} descriptors.");
            }
        }

        if (cartridge.ReadCartridgeByte(
                (int)list.AddWithinBank(runs * DescriptorBytes)) != ListEnd)
        {
            throw new InvalidDataException(
                $"Ceres floor update list {list} holds more than {runs} descriptors.");
        }
    }
}
