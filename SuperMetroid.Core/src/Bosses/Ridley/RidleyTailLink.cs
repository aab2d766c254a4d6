using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

public sealed partial class RidleyTailLink : IStateGraphNode
{
	internal RidleyTailLink(RidleyTailLinkDefinition definition, RidleyTailLink? previous)
	{
		RestDistance = definition.RestDistance;
		LongestDistance = definition.LongestDistance;
		Previous = previous;

		if (previous != null)
		{
			// Next is only ever set here, so links must be built head to tail; building two links
			// on the same previous leaves it pointing at the later one.
			previous.Next = this;
		}

		// Start from the blueprint's resting state.
		Distance = definition.RestDistance;
		Angle = definition.InitialAngle;
		Stagger = RidleyTailDefinitions.InitialStagger;
	}

	public SignedEightEight RestDistance { get; }

	public SignedEightEight LongestDistance { get; }

	// Doubly-linked query interface over the tail, walked in both directions.
	public RidleyTailLink? Previous { get; }

	public RidleyTailLink? Next { get; private set; }

	/// <summary>
	/// Staggering links count as active too; only Dormant does not.
	/// </summary>
	public bool Active => Swing != RidleyTailLinkSwing.Dormant;

	public bool StartedNextLink => Swing == RidleyTailLinkSwing.Swinging;

	public RidleyTailLinkSwing Swing { get; internal set; }

	// Kicks a dormant link into its stagger phase. Guarded so it never resets a
	// link already mid-reanimation.
	internal void Activate()
	{
		if (Swing == RidleyTailLinkSwing.Dormant)
		{
			Swing = RidleyTailLinkSwing.Staggering;
		}
	}

	public RidleyTailTurn Stagger { get; internal set; }

	public RotationDirection SwingDirection { get; internal set; }

	public SignedEightEight Distance { get; internal set; }

	public SignedEightEight? TargetDistance { get; internal set; }

	public RidleyTailAngle Angle { get; internal set; }

	// 'Angle' is relative to the previous link; 'PointingDirection' turns it by
	// the previous link's own angle (or leaves it as is for the first link).
	public TrigonometryAngle PointingDirection
	{
		get
		{
			var previous = Previous;
			// Only the previous link's relative Angle is added, not its PointingDirection, so
			// turns from links further back are left out.
			return previous == null ? Angle.Direction : Angle.Direction.TurnedBy(previous.Angle.Direction);
		}
	}

	public Offset16<RoomPixels> Offset { get; internal set; }

	public Position16<RoomPixels> Position { get; internal set; }
}
