/*
 * Checks and looks up the character frames for the gunship takeoff. Validated copies the frames
 * only when there is exactly one entry per listed transfer and each entry holds the required byte
 * count. Otherwise it throws InvalidDataException. Resolve returns one frame's bytes or throws for
 * an id it doesn't hold.
 */
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

internal static partial class GunshipLiftoffArtwork
{
    internal static Dictionary<InstalledArtworkId, RoomCharacterAtlas> Validated(
        IReadOnlyDictionary<InstalledArtworkId, RoomCharacterAtlas> frames)
    {
        Ensure.NotNull(frames);
        // An equal count plus every listed asset being present means the keys match the list
        // exactly, so no extra id gets through.
        if (frames.Count != GunshipLiftoffTransferDefinitions.Frames.Length)
        {
            throw new InvalidDataException("Gunship takeoff requires five complete character frames.");
        }

        Dictionary<InstalledArtworkId, RoomCharacterAtlas> result = [];
        foreach (GunshipLiftoffTransferDefinition transfer
            in GunshipLiftoffTransferDefinitions.Frames)
        {
            // A missing key and a frame of the wrong size both fail here with the same exception.
            if (!frames.TryGetValue(transfer.Asset, out RoomCharacterAtlas? atlas)
                || atlas.Characters.Length != GunshipLiftoffCharacterDefinitions.ByteCount)
            {
                throw new InvalidDataException(
                    $"Gunship takeoff requires a complete character frame for {transfer.Asset}.");
            }

            result.Add(transfer.Asset, atlas);
        }

        return result;
    }

    internal static ReadOnlyMemory<byte> Resolve(
        IReadOnlyDictionary<InstalledArtworkId, RoomCharacterAtlas> frames,
        InstalledArtworkId asset) =>
        frames.TryGetValue(asset, out RoomCharacterAtlas? atlas)
            ? atlas.Characters
            : throw new ArgumentOutOfRangeException(
                nameof(asset),
                asset,
                "Not a gunship takeoff transfer.");
}
