using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Where the file-select screen's tilemaps stand in bank $81 (FileSelectTilemapFormat.Bank). The
/// three save slots' label tilemap pointers are data the repository lacks: the list is empty, so
/// FileSelectTilemapFormat.SlotLabel refuses every slot until they are listed.
/// </summary>
internal static partial class FileSelectTilemapSourceDefinitions
{
    internal static readonly ImmutableArray<ushort> SlotLabels = [];
}
