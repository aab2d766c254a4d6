using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// An event a door runs on the room it leads into, and on the load that composes that room.
/// </summary>
public abstract partial class DoorRoomEvent : IStateGraphNode
{
	/// <summary>Nothing happens.</summary>
	public static DoorRoomEvent None { get; } = new NoDoorRoomEvent();

	/// <summary>
	/// Shows the shaft level and starts the turn while the room is composed.
	/// </summary>
	public static DoorRoomEvent ShowsTurningFloor { get; } = new ShaftTurningFloorShown();

	/// <summary>
	/// Drops back to the ordinary display when the room is run.
	/// </summary>
	public static DoorRoomEvent EndsTurningFloor { get; } = new TurningFloorEnded();

	/// <summary>
	/// Releases Samus when the room is run.
	/// </summary>
	public static DoorRoomEvent EndsElevatubeRide { get; } = new ElevatubeRideEnded();

	/// <summary>
	/// Private protected, so only the nested types here can derive; outside code picks from the
	/// static instances and factories.
	/// </summary>
	private protected DoorRoomEvent(string name)
	{
		Name = Ensure.NotNull(name);
	}

	public string Name { get; }

	/// <summary>
	/// Runs while the room is composed; does nothing by default.
	/// </summary>
	internal virtual void Compose(IDoorEventLoad load)
	{
		// Checked even though nothing is done, so the default treats a null load as the overrides
		// do.
		Ensure.NotNull(load);
	}

	/// <summary>
	/// Whether this event starts the Wrecked Ship treadmill.
	/// </summary>
	internal virtual bool StartsWreckedShipTreadmill => false;

	/// <summary>Runs the event on the room; does nothing by default.</summary>
	internal virtual void Run(IDoorEventRoom room)
	{
		Ensure.NotNull(room);
	}

	/// <summary>
	/// Returns the constructor's name; the singletons pass their property names, such as
	/// "EndsTurningFloor".
	/// </summary>
	public override string ToString()
	{
		return Name;
	}

	#region The closed set

	// Sealed, and constructible only here, so the set of events is the set that exists.

	/// <summary>Starts an elevatube ride from the given entry.</summary>
	public static DoorRoomEvent StartsElevatubeRide(ElevatubeEntry entry)
	{
		return new ElevatubeRideStarted(entry);
	}

	/// <summary>
	/// Starts the Wrecked Ship treadmill in the given direction.
	/// </summary>
	public static DoorRoomEvent StartsTreadmill(WreckedShipTreadmillDirection direction)
	{
		return new TreadmillStarted(direction);
	}

	/// <summary>
	/// Backs None: both hooks keep the checking, do-nothing defaults.
	/// </summary>
	private sealed partial class NoDoorRoomEvent : DoorRoomEvent
	{
		public NoDoorRoomEvent() : base("None")
		{
		}
	}

	private sealed partial class ShaftTurningFloorShown : DoorRoomEvent
	{
		public ShaftTurningFloorShown() : base("ShowsTurningFloor")
		{
		}

		internal override void Compose(IDoorEventLoad load)
		{
			// Only this event acts at compose time; all the others act in Run.
			Ensure.NotNull(load).ShowShaftLevelAndStartTurn();
		}
	}

	private sealed partial class TurningFloorEnded : DoorRoomEvent
	{
		public TurningFloorEnded() : base("EndsTurningFloor")
		{
		}

		internal override void Run(IDoorEventRoom room)
		{
			Ensure.NotNull(room).ShowOrdinaryDisplay();
		}
	}

	private sealed partial class ElevatubeRideEnded : DoorRoomEvent
	{
		public ElevatubeRideEnded() : base("EndsElevatubeRide")
		{
		}

		internal override void Run(IDoorEventRoom room)
		{
			Ensure.NotNull(room).ReleaseSamus();
		}
	}

	private sealed partial class TreadmillStarted : DoorRoomEvent
	{
		private readonly WreckedShipTreadmillDirection direction;

		public TreadmillStarted(WreckedShipTreadmillDirection direction) : base("StartsTreadmill")
		{
			this.direction = direction;
		}

		/// <summary>
		/// The only event reporting true, so callers can spot treadmill rooms without checking the
		/// type.
		/// </summary>
		internal override bool StartsWreckedShipTreadmill => true;

		internal override void Run(IDoorEventRoom room)
		{
			Ensure.NotNull(room).StartTreadmillAnimation(direction);
			// room was checked on the line above, so it is used directly here.
			room.TrySpawnEntranceTreadmill(direction);
		}
	}

	private sealed partial class ElevatubeRideStarted : DoorRoomEvent
	{
		private readonly ElevatubeEntry entry;

		public ElevatubeRideStarted(ElevatubeEntry entry) : base("StartsElevatubeRide")
		{
			this.entry = entry;
		}

		internal override void Run(IDoorEventRoom room)
		{
			Ensure.NotNull(room).StartElevatubeRide(entry);
			room.TrySpawnElevatube();
		}
	}

	#endregion
}
