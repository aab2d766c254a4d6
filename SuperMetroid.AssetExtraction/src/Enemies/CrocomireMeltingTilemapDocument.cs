namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Stored form of one melting illustration's BG2 tilemap.</summary>
public sealed partial record CrocomireMeltingTilemapDocument
{
    public required int Version { get; init; }

    /// <summary>Row after row, <see cref="CrocomireMeltingArtworkFormat.TilemapWidth"/> cells to a row.</summary>
    public required CrocomireMeltingTilemapCell[] Cells { get; init; }
}
