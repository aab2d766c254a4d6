using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>The ending object artwork's contents: the explosion pictures whose fragments it holds.</summary>
internal static partial class EndingObjectArtworkFormat
{
    /// <summary>Every explosion picture, one fragment each.</summary>
    internal static IReadOnlyList<EndingExplosionPicture> ExplosionPictures { get; } = Enum.GetValues<EndingExplosionPicture>();

    /// <summary>
    /// The bytes one transfer's artwork holds: the most the ending's loads read from it. The
    /// waiting Samus characters serve the suited reward's 0x4000-byte load as well as the waiting
    /// screen's 0x2000; the post-shot logo tiles are its four chunk uploads.
    /// </summary>
    internal static int ByteCount(EndingObjectTransfer transfer) => transfer switch
    {
        EndingObjectTransfer.Clouds => 0x4000,
        EndingObjectTransfer.Explosion => EndingTransferExtentDefinitions.ExplosionObjectBytes,
        EndingObjectTransfer.WaitingSamus => 0x4000,
        EndingObjectTransfer.ShootingScreen => EndingTransferExtentDefinitions.ShootingCharacterBytes,
        EndingObjectTransfer.SuitlessSamus => 0x4000,
        EndingObjectTransfer.WaitingTilemap => EndingTransferExtentDefinitions.WaitingTilemapBytes,
        EndingObjectTransfer.TransformationCharacters => EndingTransferExtentDefinitions.TransformationCharacterBytes,
        EndingObjectTransfer.TransformationMap => 0x800,
        EndingObjectTransfer.PostShotLogoTiles => 4 * EndingPostShotUploadDefinitions.LogoTileChunkLength,
        EndingObjectTransfer.PostShotLogoMap => EndingPostShotUploadDefinitions.LogoMapLength,
        EndingObjectTransfer.ExplosionFragment => EndingTransferExtentDefinitions.ObjectFragmentBytes,
        _ => throw new ArgumentOutOfRangeException(nameof(transfer), transfer, null),
    };
}
