using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The shade that one instance of a sheet's picture takes on a frame. It says whether the picture blends
/// and which colours the shading uses, by index.
/// </summary>
internal sealed partial record SheetPictureShade(bool Blends, SortedDictionary<int, RgbColor> Colours) : IStateGraphNode;
