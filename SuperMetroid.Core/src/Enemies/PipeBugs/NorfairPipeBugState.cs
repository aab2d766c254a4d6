/*
 * Tracks one pipe bug's action, flight direction, spawn position, rise end and animation, plus a
 * departure countdown tied to its assigned role. Assigning Role sets the countdown to that role's
 * stagger target, CountFormationTick steps it, and HasReachedStaggerTarget reports when it is
 * over.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

public sealed partial class NorfairPipeBugState : IStateGraphNode
{
	internal UpdateCountdown Departure { get; } = UpdateCountdown.Ended();

	internal NorfairPipeBugState(NorfairPipeBugAction action) { Action = action; }

	internal AnimationPlayback<PipeBugSegment> Playback { get; set; }

	public NorfairPipeBugAction Action { get; internal set; }

	public HorizontalDirection FlightDirection { get; internal set; }

	public Position16<RoomPixels> SpawnPosition { get; internal set; }

	internal void CountFormationTick() => Departure.Step();

	internal bool HasReachedStaggerTarget => Departure.IsOver;

	/// <summary>
	/// Reads Role, so this throws if called before a role is assigned.
	/// </summary>
	internal void RestartDeparture() => Departure.Restart(Role.StaggerTarget);

	public int RiseEndY { get; internal set; }

	internal NorfairPipeBugRole Role
	{
		// No default role exists, so reading it before assignment throws.
		get => assignedRole
			?? throw new InvalidOperationException(
				"A Norfair Pipe Bug's role is assigned when its formation launches it.");
		set
		{
			assignedRole = Ensure.NotNull(value);
			// Each assignment also sets the countdown's length to the new role's stagger target.
			Departure.LastFor(value.StaggerTarget);
		}
	}

	private NorfairPipeBugRole? assignedRole;
};
