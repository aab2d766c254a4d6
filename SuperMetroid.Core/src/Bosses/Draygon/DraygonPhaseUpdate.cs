/*
 * Carries one Draygon phase update's inputs (the behavior, its enemy state, Samus's state and the
 * frame counter), all fixed at construction and read-only afterward.
 */
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonPhaseUpdate : IStateGraphNode
{
	public DraygonPhaseUpdate(
		DraygonBehavior draygon,
		DraygonEnemyState state,
		SamusState samus,
		int frameCounter)
	{
		Draygon = draygon;
		State = state;
		Samus = samus;
		FrameCounter = frameCounter;
	}

	internal DraygonBehavior Draygon { get; }

	internal DraygonEnemyState State { get; }

	internal SamusState Samus { get; }

	internal int FrameCounter { get; }
}
