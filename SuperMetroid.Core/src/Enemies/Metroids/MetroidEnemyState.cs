/*
 * Holds one Metroid's mutable state (velocity, escape countdown, movement mode, animation and
 * drain progress) plus its electricity and shell actors, which are set at construction. Each drain
 * call both checks and advances the stored fraction.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>
/// Behaviour owned by the core for one Metroid. Shell and Electricity remain separate actors.
/// </summary>
public sealed partial class MetroidEnemyState : IStateGraphNode
{
	internal MetroidEnemyState(RoomEffectActor electricity, RoomEffectActor shell)
	{
		Electricity = electricity;
		Shell = shell;
	}

	internal AnimationPlayback<MetroidSegment> Playback { get; set; }

	public FixedVector<RoomPixels> Velocity { get; internal set; }
	/// <summary>
	/// Starts ended, so a new Metroid is not escaping.
	/// </summary>
	public UpdateCountdown EscapeMovesLeft { get; internal set; } = UpdateCountdown.Ended();
	public MetroidMovement Movement { get; internal set; }

	public RoomEffectActor Electricity { get; }
	public RoomEffectActor Shell { get; }

	internal FractionalEnergyDrain Drain { get; set; }

	internal bool DrainTakesEnergy(EnergyAmount fraction)
	{
		// Checks before advancing; swapping these lines would test the updated remainder instead.
		bool took = Drain.TakesEnergy(fraction.FractionParts);
		Drain = Drain.After(fraction.FractionParts);
		return took;
	}

	public int IceDamageToFreeze
	{
		get;
		// Negative values are rejected; zero is allowed.
		internal set => field = Ensure.AtLeastZero(value, nameof(value));
	}
}
