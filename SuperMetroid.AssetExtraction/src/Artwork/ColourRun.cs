using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>A run of drawing-palette colours starting at a drawing ink.</summary>
internal readonly partial record struct ColourRun(int FirstInk, RgbColor[] Colours) : IStateGraphNode;
