namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>The equipment screen's background page: its 1024 cells, row by row.</summary>
public sealed partial record PauseEquipmentBaseDocument
{
    public required int Version { get; init; }
    public required PauseBackdropCell[] Cells { get; init; }
}
