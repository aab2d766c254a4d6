/*
 * Ties one Ceres door enemy to a shared door behavior: each main AI frame calls Keep on the
 * behavior's escape quake with the reach covering room blocks, scenery and enemies, and each
 * animation step passes this enemy's place, its state and Samus to the behavior.
 */
namespace SuperMetroid.Core.Areas.Ceres;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

internal sealed partial class CeresDoorEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private CeresDoorBehavior doors;
    private readonly CeresDoorAnimationState state;

    public CeresDoorEntity(
        CeresDoorBehavior doors,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        CeresDoorAnimationState state)
        : base(occupant, place, common)
    {
        this.doors = doors;
        this.state = state;
    }

    /// <summary>
    /// The behavior creates the starting animation state from this place and facing as a door
    /// segment, and the public constructor then stores it.
    /// </summary>
    internal CeresDoorEntity(
        CeresDoorBehavior doors,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HorizontalDirection facing)
        : this(doors, occupant, place, common, doors.Start(place, facing, CeresDoorSegment.Door))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        doors.EscapeQuake.Keep(
            Earthquakes.EarthquakeReach.RoomBlocksSceneryAndEnemies);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        doors.AdvanceAnimation(Place, state, context.Samus);
    }
}
