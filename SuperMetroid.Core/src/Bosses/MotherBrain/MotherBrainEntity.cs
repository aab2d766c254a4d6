/*
 * Base for Mother Brain enemy entities. Subclasses supply the encounter state, the main AI step
 * and the typed animation. Body and head shots go to the shared behavior's combat object together
 * with that encounter state.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core;

internal abstract partial class MotherBrainEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes
{
    private MotherBrainBehavior species;
    /// <summary>
    /// Passed with each body and head shot, so the combat logic can judge the hit against the
    /// current encounter.
    /// </summary>
    internal abstract MotherBrainEnemyState Encounter { get; }

    public abstract void RunMainAi(IEnemyAiFrame frame);
    public abstract void AdvanceTypedAnimation(EnemyAnimationCueContext context);
    protected MotherBrainEntity(MotherBrainBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common) : base(occupant, place, common)
    {
        this.species = species;
    }
    protected MotherBrainBehavior Species
    {
        get => this.species;
    }
    internal bool ReactToBodyShot(in EnemyShotContext c)
        => this.Species.Combat.ReactToBodyShot(c, Encounter);
    internal bool ReactToHeadShot(in EnemyShotContext c)
        => this.Species.Combat.ReactToHeadShot(c, Encounter);

    /// <summary>
    /// Default for frames a subclass does not cover: throws the error built from this entity's
    /// place instead of returning a contact.
    /// </summary>
    public virtual EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe)
        => throw EnemyCollision.UncoveredFrame(Place);
}

public readonly partial record struct MotherBrainEscapeDoorParticleSpawnRequest(MotherBrainDoorFragmentDefinition Fragment);
