/*
 * Represents an unpowered work robot enemy that runs no main AI of its own. Its only per-frame
 * work in this class is animation, which advances the shared state through a static
 * WorkRobotBehavior step, and its bomb and shot reactions come from the species.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots;

internal sealed partial class UnpoweredWorkRobotEntity : WorkRobotEntity, IStateGraphNode
{
    private readonly UnpoweredWorkRobotEnemyState state;

    public UnpoweredWorkRobotEntity(
        WorkRobotBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        UnpoweredWorkRobotEnemyState state)
        : base(species, occupant, place, common)
    {
        this.state = state;
    }

    /// <summary>
    /// Builds the robot's state from the spawn settings and place, then hands it to the public
    /// constructor.
    /// </summary>
    internal UnpoweredWorkRobotEntity(
        WorkRobotBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WorkRobotSpawnSettings settings)
        : this(species, occupant, place, common, species.InitializeUnpoweredWorkRobot(settings, place))
    {
    }

    /// <summary>
    /// Left empty, so the main AI pass changes nothing here.
    /// </summary>
    public override void RunMainAi(IEnemyAiFrame frame)
    {
    }

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // Advances the state held since construction, together with the current place.
        WorkRobotBehavior.AdvanceUnpoweredWorkRobotTypedAnimation(Place, state);
    }

    protected override EnemyBombReaction OwnBombReaction => Species.UnpoweredWorkRobotBombReaction;

    protected override EnemyShotReaction OwnShotReaction => Species.UnpoweredWorkRobotShotReaction;
}
