/*
 * Record shape for the completion-text sprite document: a version number plus sprite parts for
 * each named frame.
 */
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public sealed partial record EndingCompletionTextSpriteDocument
{
    public required int Version { get; init; }
    public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}
