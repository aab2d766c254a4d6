/*
 * Adapts a yellow pipe bug to the enemy AI and typed-animation interfaces by forwarding every call
 * to PipeBugsBehavior. Its spawn settings, room place and one state object are passed to each
 * call. The state is either supplied by the caller or built from the settings and place when the
 * entity is created.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugAction;

namespace SuperMetroid.Core.Enemies.PipeBugs;

internal sealed partial class YellowPipeBugEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    /// <summary>
    /// The same instance is kept for the entity's lifetime and given to every behavior call.
    /// </summary>
    private readonly YellowPipeBugState state;

    public YellowPipeBugEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        YellowPipeBugSpawnSettings settings,
        YellowPipeBugState state) : base(occupant, place, common)
    {
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds the starting state from the settings and place through
    /// PipeBugsBehavior.InitializeYellowPipeBug.
    /// </summary>
    internal YellowPipeBugEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        YellowPipeBugSpawnSettings settings) : this(
            occupant,
            place,
            common,
            settings,
            PipeBugsBehavior.InitializeYellowPipeBug(settings, place))
    {
    }

    internal YellowPipeBugSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        PipeBugsBehavior.RunYellowPipeBugMainAi(
            Settings,
            Place,
            this.state,
            frame);
    }

    /// <summary>
    /// The cue context is not used; only the place and state are forwarded.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        PipeBugsBehavior.AdvanceYellowPipeBugTypedAnimation(
            Place,
            this.state);
    }
}
