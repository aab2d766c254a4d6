namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>Runtime state for crawling Norfair pipe bugs.</summary>
internal abstract partial class NorfairPipeBugEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    protected NorfairPipeBugEntity(
        PipeBugsBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NorfairPipeBugState state)
        : base(occupant, place, common)
    {
        Species = species;
        // Held for the entity's whole life, so per-frame routines update this same state object.
        State = state;
    }

    /// <summary>The species that made this bug, kept so a restore rebuilds it through the same constructor.</summary>
    protected PipeBugsBehavior Species { get; }

    /// <summary>Mutable Norfair pipe-bug state.</summary>
    internal NorfairPipeBugState State { get; }

    /// <inheritdoc/>
    public abstract void RunMainAi(IEnemyAiFrame frame);

    /// <inheritdoc/>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // A shared static routine, so every Norfair pipe-bug subtype animates the same way from
        // place and state.
        PipeBugsBehavior.AdvanceNorfairPipeBugTypedAnimation(Place, State);
    }
}
