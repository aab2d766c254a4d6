namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Whether Samus is travelling through a door right now.
/// </summary>
internal sealed partial class DoorPassage : IStateGraphNode
{
	public bool IsUnderWay { get; private set; }

	/// <summary>
	/// Repeated calls just keep the flag set; starts are not counted.
	/// </summary>
	internal void Start() => IsUnderWay = true;

	internal void Finish() => IsUnderWay = false;
}
