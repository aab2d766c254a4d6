/*
 * Holds one credits line's id, text, column and palette as required init-only values.
 */
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public sealed partial record CreditsLineDocument
{
    public required string Id { get; init; }
    public required string Text { get; init; }
    public required int Column { get; init; }
    public required int Palette { get; init; }
}
