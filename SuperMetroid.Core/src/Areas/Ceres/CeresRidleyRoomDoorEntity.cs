/*
 * Places the Ridley room door of Ceres as an enemy whose door animation and escape earthquake are
 * run by a shared CeresDoorBehavior. On initialization the entity registers its place and
 * animation state with that behavior. Each update it then keeps the quake going and lets the
 * behavior advance the door animation against Samus.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Earthquakes;

using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Areas.Ceres;

internal sealed partial class CeresRidleyRoomDoorEntity : CommonParticipationEnemyEntity,
    IEnemyInitialization,
    IEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation
{
    [StateGraph("doors")]
    private CeresDoorBehavior doors;
    public CeresRidleyRoomDoorEntity(CeresDoorBehavior doors, RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        CeresDoorAnimationState state) : base(occupant, place, common)
    {
        this.doors = doors;
        State = state;
    }

    /// <summary>
    /// Starts a fresh door state facing right, using the Ridley room door segment.
    /// </summary>
    internal CeresRidleyRoomDoorEntity(CeresDoorBehavior doors, RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) : this(doors, occupant, place, common,
        doors.Start(place, HorizontalDirection.Right, CeresDoorSegment.RidleyRoomDoor))
    {
    }

    [StateGraph]
    internal CeresDoorAnimationState State { get; }

    public void Initialize()
    {
        doors.AttachRidleyRoomDoor(Place, State);
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        doors.EscapeQuake.Keep(EarthquakeReach.SceneryAndEnemies);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        doors.AdvanceAnimation(Place, State, context.Samus);
    }
}
