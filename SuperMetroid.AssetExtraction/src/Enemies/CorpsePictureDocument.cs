/*
 * Converts a CorpsePicturePlacement to and from a record that keeps only its Top value.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph]
sealed partial record CorpsePictureDocument
{
    public required int Top { get; init; }

    internal static CorpsePictureDocument Of(CorpsePicturePlacement placement)
    {
        return new() { Top = Ensure.NotNull(placement, nameof(placement)).Top };
    }

    /// <summary>
    /// Builds a new placement from Top alone, so Of followed by Placement carries Top across
    /// unchanged.
    /// </summary>
    internal CorpsePicturePlacement Placement()
        => new(Top);
}
