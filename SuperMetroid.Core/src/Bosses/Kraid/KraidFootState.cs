/*
 * Animation state for Kraid's foot. On top of the shared animated-part state it holds a think
 * countdown, a phase, and a walk-end flag that ReachWalkEnd sets and that PlayWalkOn or the start
 * of any segment clears.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Kraid;

public sealed partial class KraidFootState : KraidAnimatedPartState
{
	public BossCountdown ThinkWait { get; } = new();

	internal KraidFootState(KraidEnemyState kraid, RoomEnemyPlace place)
		: base(kraid, place, KraidPartSegment.FootInitial)
	{
	}

	public KraidFootPhase Phase { get; internal set; }

	internal bool ShowsWalkEnd { get; private set; }

	internal void ReachWalkEnd() => ShowsWalkEnd = true;

	internal void PlayWalkOn() => ShowsWalkEnd = false;

	private protected override void Started(KraidPartSegment segment)
	{
		ShowsWalkEnd = false;
	}
}
