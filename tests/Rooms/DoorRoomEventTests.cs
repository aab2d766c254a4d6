/*
 * Runs each DoorRoomEvent against RecordingRoom, an IDoorEventRoom that logs every call as a
 * string. The combined log shows each event's own steps in the order they ran.
 */
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Tests.Rooms;

public class DoorRoomEventTests
{
    /// <summary>
    /// Logs each call together with its argument, and both spawn methods report success.
    /// </summary>
    private sealed class RecordingRoom : IDoorEventRoom
    {
        public List<string> Calls { get; } = [];
        public void StartElevatubeRide(ElevatubeEntry entry) => Calls.Add($"ride {entry}");
        public void ShowOrdinaryDisplay() => Calls.Add("ordinary display");
        public void StartTreadmillAnimation(WreckedShipTreadmillDirection direction) => Calls.Add($"treadmill {direction}");
        public bool TrySpawnEntranceTreadmill(WreckedShipTreadmillDirection direction) { Calls.Add($"spawn treadmill {direction}"); return true; }
        public bool TrySpawnElevatube() { Calls.Add("spawn elevatube"); return true; }
        public void ReleaseSamus() => Calls.Add("release");
    }

    [Fact]
    public void EachEventRunsItsOwnStepsOnTheRoomItLeadsInto()
    {
        var room = new RecordingRoom();
        DoorRoomEvent.StartsTreadmill(WreckedShipTreadmillDirection.Rightwards).Run(room);
        DoorRoomEvent.StartsElevatubeRide(ElevatubeEntry.FromNorth).Run(room);
        DoorRoomEvent.EndsElevatubeRide.Run(room);
        DoorRoomEvent.None.Run(room);
        // The treadmill event starts the animation and then spawns the entrance treadmill. The
        // ride start records the ride and then spawns the elevatube. The ride end only releases
        // Samus, and None adds nothing.
        Assert.Equal(["treadmill Rightwards", "spawn treadmill Rightwards", "ride FromNorth", "spawn elevatube", "release"], room.Calls);

        // StartsWreckedShipTreadmill is true for a treadmill event and false for a ride start.
        Assert.True(DoorRoomEvent.StartsTreadmill(WreckedShipTreadmillDirection.Leftwards).StartsWreckedShipTreadmill);
        Assert.False(DoorRoomEvent.StartsElevatubeRide(ElevatubeEntry.FromSouth).StartsWreckedShipTreadmill);
        // Run rejects a null room even for None, which otherwise does nothing.
        Assert.Throws<ArgumentNullException>(() => DoorRoomEvent.None.Run(null!));
    }
}
