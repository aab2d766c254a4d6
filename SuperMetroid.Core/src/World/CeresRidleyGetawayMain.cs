using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.World;

/// <summary>
/// CRE Bottom's RoomMain #8 ($86016C). The Scene places this pointer so its main
/// function observes Samus's authored floor state after PLM/room-definition setup and before carried
/// motion. The custom Ridley spawned by the escape sequence observes the camera only later in the
/// same frame, preserving that legacy enemy-list order.
/// </summary>
internal sealed partial class CeresRidleyGetawayMain( RoomFloor floor ) : IRoomMain, IStateGraphNode {
   public RoomMainOutcome Run( RoomMainUpdate update ) {
      // Always yields RoomMainOutcome.None. The getaway works only through the Ceres enemy state
      // and uses the frame counter for timing.
      update.Room.Enemies.Ceres.RunCeresRidleyGetawayRoomMain(
         update.Player.Samus,
         floor,
         update.FrameCounter
      );
      return RoomMainOutcome.None;
   }
}
