using SuperMetroid.Core.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Retains both provenance and neutral map fact for one character cell.
/// </summary>
internal sealed partial record MapCellCharacter(MapCellSource Source, MapCell Cell);
