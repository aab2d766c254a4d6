using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// One character drawn inside the grid.
/// </summary>
public readonly partial record struct GridPicture(SpriteSheetFrame Picture, PictureFlip Mirroring, PictureShading Shading);
