using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>A bomb dropped by Mother Brain. Its bounce speed and afterburn count are fixed
/// when it is created; <see cref="Bounces"/> tracks which fall it is on, starting with the
/// first one.</summary>
internal sealed partial class MotherBrainBombState : MotherBrainProjectileState
{
	public MotherBrainBombState(
		MotherBrainEnemyState motherBrain,
		SignedEightEight bounceSpeed,
		int afterburns)
		: base(motherBrain)
	{
		BounceSpeed = bounceSpeed;
		// Negative afterburn counts are rejected here; zero is accepted.
		Afterburns = Ensure.AtLeastZero(afterburns, nameof(afterburns));
		// Every bomb begins on its first fall, whatever its bounce speed.
		Bounces = MotherBrainBombBounces.FirstFall;
	}

	internal SignedEightEight BounceSpeed { get; }

	internal int Afterburns { get; }

	internal MotherBrainBombBounces Bounces { get; set; }

}
