/*
 * Runs a Choot enemy by passing its spawn settings, room place and per-instance state to
 * ChootBehavior for each main AI frame and animation step.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Choot;

internal sealed partial class ChootEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private readonly ChootEnemyState state;
    public ChootEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, ChootSpawnSettings settings, ChootEnemyState state) : base(occupant, place, common)
    {
        Settings = settings;
        this.state = state;
    }
    /// <summary>
    /// Builds the starting state with ChootBehavior.InitializeChoot from the same settings and
    /// place, before the main constructor runs.
    /// </summary>
    internal ChootEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, ChootSpawnSettings settings) : this(occupant, place, common, settings, ChootBehavior.InitializeChoot(settings, place)) { }

    internal ChootSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame) => ChootBehavior.RunChootMainAi(Settings, Place, state, frame);
    /// <summary>
    /// Animation needs only place and state, so the cue context is not passed on.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => ChootBehavior.AdvanceChootTypedAnimation(Place, state);
}
