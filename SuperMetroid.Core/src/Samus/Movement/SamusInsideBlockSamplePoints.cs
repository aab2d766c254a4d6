using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;
using System;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Picks the rows the body is sampled at for special air and the other overlaps: the row its bottom edge
/// reaches, the centre where it is in another block than the bottom, and the top where it is sampled.
/// </summary>
public static partial class SamusInsideBlockSamplePoints
{
	public static void Visit(int yPosition, int yRadius, Action<int, SamusInsideBlockPoint> visit)
	{
		Ensure.NotNull(visit);

		// The bottom is the last pixel row inside the body. For example, position 100 and radius
		// 16 give 115, while the top row gives 84.
		int bottomEdge = TerrainScanEdges.Edge(yPosition + yRadius - 1);
		int topEdge = TerrainScanEdges.Edge(yPosition - yRadius);

		visit(bottomEdge, SamusInsideBlockPoint.Bottom);

		// Skipped when the centre shares the bottom's block, so that block isn't reacted to twice.
		if (RoomGridConversions.BlockStart(yPosition) != RoomGridConversions.BlockStart(bottomEdge))
		{
			visit(yPosition, SamusInsideBlockPoint.Center);
		}

		if (InsideBlockTopSample.IsSampled(topEdge, bottomEdge, yPosition))
		{
			visit(topEdge, SamusInsideBlockPoint.Top);
		}
	}
}
