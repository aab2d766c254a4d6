/*
 * Drives the Ceres elevator-room wall as an enemy. Each main AI update keeps the escape earthquake
 * going across room blocks, scenery and enemies. Each typed animation step passes the wall's
 * place, its animation state and Samus to the shared door behavior.
 */
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Ceres;

[StateGraph]
internal sealed partial class CeresElevatorRoomWallEntity(CeresDoorBehavior doors, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, CeresDoorAnimationState state) : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
    private readonly CeresDoorAnimationState state = state;
    private CeresDoorBehavior doors = doors;

    /// <summary>
    /// With no state given, asks the door behavior to start a left-facing animation state for the
    /// elevator-room wall segment at this place.
    /// </summary>
    internal CeresElevatorRoomWallEntity(CeresDoorBehavior doors, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common) : this(doors, occupant, place, common, doors.Start(place, HorizontalDirection.Left, CeresDoorSegment.ElevatorRoomWall)) { }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        _ = frame;
        doors.EscapeQuake.Keep(EarthquakeReach.RoomBlocksSceneryAndEnemies);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        doors.AdvanceAnimation(Place, state, context.Samus);
    }
}
