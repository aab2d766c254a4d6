namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Escape gate in Mother Brain's room. It never stays open behind Samus and closes once she has passed it.
/// </summary>
internal sealed partial class MotherBrainEscapeGateObject : TerrainChangeObject, IDoorBehindSamus
{
    /// <summary>Creates the gate running the given terrain change.</summary>
    /// <param name="change">Initial terrain animation.</param>
    public MotherBrainEscapeGateObject(TerrainChange change)
        : base(change)
    {
    }

    /// <summary>Whether Samus's new progress has opened the gate for good.</summary>
    /// <param name="openedForGood">
    /// Resolves whether Samus has opened a specific locked door for good; Mother Brain escape never
    /// does, so this always refuses.
    /// </param>
    public bool StaysOpenBehindSamus(Func<LockedDoor, bool> openedForGood) => false;

    /// <summary>Restarts the closing animation behind Samus.</summary>
    public void CloseBehindSamus() => Restart(MotherBrainEscapeGateDefinitions.Closing);
}
