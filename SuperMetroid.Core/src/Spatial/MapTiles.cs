using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>Space tag for tile indices on the saved world map.</summary>
public sealed partial class MapTiles : ISpatialSpace, IStateGraphNode;
