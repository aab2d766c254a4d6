using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Enemies.WorkRobots;

/// <summary>
/// Uses the robot's own reactions only when the definition holds the shared work-robot reaction
/// object; otherwise the common ones apply.
/// </summary>
internal abstract partial class WorkRobotEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private WorkRobotBehavior species;

    protected WorkRobotEntity(
        WorkRobotBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : base(occupant, place, common)
    {
        this.species = species;
    }

    protected WorkRobotBehavior Species => species;

    // The shared work-robot touch reaction is handled here; any other touch
    // falls back to the common touch.
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, WorkRobotReactions.Touch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Matched by reference, so only the shared WorkRobotReactions.Touch instance counts; an
        // equal but distinct reaction takes the common path.
        if (ReferenceEquals(Occupant.Definition.Touch, WorkRobotReactions.Touch))
        {
            WorkRobotBehavior.ReactToWorkRobotTouch(context);
            // Returning here keeps the common touch reaction from also running.
            return;
        }

        base.ReactToTouch(context);
    }

    // The shared work-robot shot reaction uses the species' own reaction;
    // every other one gets the common shot reaction.
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, WorkRobotReactions.Shot)
            ? OwnShotReaction
            : base.ShotReaction;

    protected abstract EnemyShotReaction OwnShotReaction { get; }

    // A bomb whose selected shot is the shared work-robot reaction uses the
    // species' own bomb reaction; any other gets the common one.
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, WorkRobotReactions.Shot)
            ? OwnBombReaction
            : base.CommonBombDamageReaction(context);

    protected abstract EnemyBombReaction OwnBombReaction { get; }

    /// <summary>
    /// Claims only the shared work-robot shot reaction, compared by reference.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, WorkRobotReactions.Shot);

    public abstract void RunMainAi(IEnemyAiFrame frame);

    public abstract void AdvanceTypedAnimation(EnemyAnimationCueContext context);
}
