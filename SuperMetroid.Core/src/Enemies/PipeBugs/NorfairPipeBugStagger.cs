using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>
/// Distance is stored as given; no sign or range check happens here.
/// </summary>
internal sealed partial record NorfairPipeBugStagger(
	VerticalDirection Direction,
	int Distance
) : IStateGraphNode;
