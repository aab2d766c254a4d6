/*
 * Rebuilds the ending's video memory image by replaying a list of transfers, in order, into a
 * fresh SnesVram and capturing it. Execute dispatches on the transfer's type. Sheet transfers go
 * to ExecuteSheet by kind, while map, reward-character and post-shot transfers copy fixed-length
 * slices of the artwork, either into named EndingVram regions or at a computed address. Tilemaps
 * pass through MapBytes before loading. EscapeClouds and CreditsCharacterArt both load
 * PostCreditsObjects, so transfer order decides which art ends up there.
 */
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core.Frontend.Ending;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// Composes the ending's video memory image from its transfers and character artwork.
/// </summary>
internal static partial class EndingScreenImage
{
    /// <summary>
    /// Each call starts from an empty SnesVram. An empty transfer list yields the capture of
    /// untouched memory.
    /// </summary>
    internal static byte[] Compose(
        IReadOnlyList<EndingTransfer> transfers, EndingTransferArtwork artwork)
    {
        SnesVram vram = new();
        foreach (EndingTransfer transfer in transfers)
            Execute(vram, transfer, artwork);
        return vram.CaptureImage();
    }

    /// <summary>
    /// An unknown transfer type throws ArgumentOutOfRangeException.
    /// </summary>
    internal static void Execute(SnesVram vram, EndingTransfer transfer, EndingTransferArtwork artwork)
    {
        EndingVram ending = new(vram);
        switch (transfer)
        {
            case EndingSheetTransfer sheet:
                ExecuteSheet(ending, sheet.Kind, artwork);
                return;
            case EndingExplosionMapTransfer map:
                // Converts the fragment's tilemap to bytes and loads its first 0x800 bytes. AsSpan
                // throws if the converted map is shorter than that.
                ending.ObjectFragment(map.Fragment).Load(MapBytes(artwork.Objects.Fragment(map.Fragment)).AsSpan(0, 0x800));
                return;
            case EndingPostShotPartTransfer part:
                ExecutePostShotPart(vram, part.Part, artwork);
                return;
            case EndingRewardCharactersTransfer reward:
                // The reward's dress selects the character sheet. A dress value outside Suitless
                // and Suited throws InvalidDataException naming the reward.
                ReadOnlySpan<byte> pose = EndingRewardDefinitions.Rewards[reward.Reward].Dress switch
                {
                    EndingRewardDress.Suitless => artwork.Objects.SuitlessSamus.Characters.Span,
                    EndingRewardDress.Suited => artwork.Objects.WaitingSamus.Characters.Span,
                    _ => throw new InvalidDataException($"Undefined {nameof(EndingRewardDress)} for {reward.Reward}.")
                };
                ending.RewardCharacters.Load(pose[..0x4000]);
                return;
            default:
                throw new ArgumentOutOfRangeException(nameof(transfer), transfer, "Undefined ending transfer.");
        }
    }

    /// <summary>
    /// Each kind loads a fixed-length prefix of one artwork sheet, for example the first 0x1000
    /// font bytes for EndingFont. CreditsCharacterArt loads several regions, and an unknown kind
    /// throws.
    /// </summary>
    private static void ExecuteSheet(EndingVram ending, EndingTransferKind kind, EndingTransferArtwork artwork)
    {
        switch (kind)
        {
            case EndingTransferKind.EscapeClouds:
                ending.PostCreditsObjects.Load(artwork.Objects.Clouds.Characters.Span[..0x4000]);
                return;
            case EndingTransferKind.ExplosionObjects:
                ending.ExplosionObjects.Load(artwork.Objects.Explosion.Characters.Span[..0x6000]);
                return;
            case EndingTransferKind.EndingFont:
                ending.EndingFont.Load(artwork.Font.Characters.Span[..0x1000]);
                return;
            case EndingTransferKind.CreditsCharacterArt:
                ExecuteCreditsCharacterArt(ending, artwork);
                return;
            default:
                throw new ArgumentOutOfRangeException(nameof(kind), kind, "Undefined ending sheet transfer.");
        }
    }

    /// <summary>
    /// Loads five regions from the object artwork: two character sheets, the waiting tilemap, and
    /// the transformation characters and map. The tilemaps are converted to bytes and cut to 0x800
    /// bytes.
    /// </summary>
    private static void ExecuteCreditsCharacterArt(EndingVram ending, EndingTransferArtwork artwork)
    {
        ImportEndingObjectArtwork objects = artwork.Objects;
        ending.WaitingCharacters.Load(objects.WaitingSamus.Characters.Span[..0x2000]);
        ending.PostCreditsObjects.Load(objects.ShootingScreen.Characters.Span[..0x4000]);
        ending.WaitingTilemap.Load(MapBytes(objects.WaitingTilemap).AsSpan(0, 0x800));
        ending.TransformationCharacters.Load(objects.TransformationCharacters.Characters.Span[..0x100]);
        ending.TransformationMap.Load(MapBytes(objects.TransformationMap).AsSpan(0, 0x800));
    }

    /// <summary>
    /// The source selects the slice. Subtitle takes length bytes from the font starting at 0x1000,
    /// just past the part EndingFont loads. Logo tiles start at the transfer's own offset, and the
    /// logo map starts at zero.
    /// </summary>
    private static void ExecutePostShotPart(
        SnesVram vram, EndingPostShotUploadDefinition transfer, EndingTransferArtwork artwork)
    {
        int length = transfer.Length;
        ReadOnlySpan<byte> data = transfer.Source switch
        {
            EndingPostShotUploadSource.Subtitle => artwork.Font.Characters.Span.Slice(0x1000, length),
            EndingPostShotUploadSource.LogoTiles
                => artwork.Objects.PostShotLogoTiles.Characters.Span.Slice(transfer.Offset, length),
            EndingPostShotUploadSource.LogoMap
                => MapBytes(artwork.Objects.PostShotLogoMap).AsSpan(0, length),
            var source => throw new InvalidOperationException(
                $"Undefined {nameof(EndingPostShotUploadSource)} {source}.")
        };
        // PostShotWordOf gives a word address, and LoadBytes takes a byte offset, hence the
        // doubling. For example, word 0x3000 becomes byte 0x6000.
        vram.LoadBytes(EndingVramDestinations.PostShotWordOf(transfer) * 2, data);
    }

    /// <summary>
    /// Returns the whole tile atlas as bytes; each caller slices it to the length its region takes.
    /// </summary>
    internal static byte[] MapBytes(RoomBackgroundTilemapAtlas map) =>
        global::SuperMetroid.AssetExtraction.Artwork.BackgroundTileWords.ToBytes(map.Tiles.Span);
}
