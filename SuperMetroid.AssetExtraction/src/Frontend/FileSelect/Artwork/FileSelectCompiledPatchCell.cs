using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;

/// <summary>
/// One compiled patch entry: the background tile placed at Offset.
/// </summary>
internal readonly partial record struct FileSelectCompiledPatchCell(
    Offset16<CharacterCells> Offset,
    BackgroundTile Tile) : IStateGraphNode;
