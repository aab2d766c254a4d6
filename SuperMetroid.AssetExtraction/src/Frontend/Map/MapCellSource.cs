using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// A tile's character number and mirroring: the options a retail map's cell is drawn with.
/// </summary>
internal readonly partial record struct MapCellSource(int Character, PictureFlip Mirroring);
