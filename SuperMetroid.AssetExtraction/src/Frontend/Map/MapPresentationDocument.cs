/*
 * Holds one area's map as a version number and an array of cells.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Map;

public sealed partial record MapPresentationDocument
{
    public required int Version { get; init; }
    public required string Area { get; init; }
    public required AreaMapDocumentCell[] Cells { get; init; }
}
