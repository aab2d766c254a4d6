using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>Space tag for pixel offsets on the overlay plane.</summary>
public sealed partial class OverlayPixels : ISpatialSpace, IStateGraphNode;
