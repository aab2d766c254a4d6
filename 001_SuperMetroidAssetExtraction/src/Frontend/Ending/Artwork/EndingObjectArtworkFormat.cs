using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>The ending object artwork's contents: the explosion pictures whose fragments it holds.</summary>
internal static partial class EndingObjectArtworkFormat
{
    /// <summary>Every explosion picture, one fragment each.</summary>
    internal static IReadOnlyList<EndingExplosionPicture> ExplosionPictures { get; } = Enum.GetValues<EndingExplosionPicture>();
}
