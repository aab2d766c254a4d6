/*
 * Drives a Maridia elevatube as a room main: StartRide hands the entry and Samus to the tube
 * state, and each Run then steps that state with Samus's terrain, Samus and the frame counter,
 * always returning no outcome.
 */
using SuperMetroid.Core.Areas.Maridia;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial class MaridiaElevatubeMain : IRoomMain, IStateGraphNode
{
    internal readonly MaridiaElevatubeRoomMainState tube;

    public MaridiaElevatubeMain(MaridiaElevatubeRoomMainState tube)
    {
        this.tube = tube;
    }

    internal void StartRide(ElevatubeEntry entry, SamusState samus)
    {
        tube.StartRide(entry, samus);
    }

    public RoomMainOutcome Run(RoomMainUpdate update)
    {
        tube.Step(update.Room.SamusTerrain, update.Player.Samus, update.FrameCounter);
        return RoomMainOutcome.None;
    }
}
