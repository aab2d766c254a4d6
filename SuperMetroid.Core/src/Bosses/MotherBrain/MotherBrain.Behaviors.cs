/*
 * Represents the Mother Brain head as a room enemy and routes its hitbox lookup, main AI,
 * animation and combat reactions to the MotherBrainHead and MotherBrainCombat helpers, with the
 * shared encounter state passed along where needed. Touch, shot and bomb reactions are claimed
 * only when they match the head's reaction values; anything else falls through to the base entity.
 * SetUp is the path that prepares the encounter state before the entity is built.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainHeadEntity : MotherBrainEntity, IEnemyPrivateShotReaction
{
    /// <summary>
    /// Filled on the first read of ShotReaction while the definition's shot is HeadShot; otherwise
    /// left null.
    /// </summary>
    private EnemyShotReaction _shotReaction;

    public MotherBrainHeadEntity(
        MotherBrainBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MotherBrainEnemyState encounter)
        : base(species, occupant, place, common)
        => Encounter = encounter;

    /// <summary>
    /// Unlike the constructor, which keeps the encounter it is given, this passes it through
    /// InitializeMotherBrainHead and stores that result.
    /// </summary>
    internal static MotherBrainHeadEntity SetUp(
        MotherBrainBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MotherBrainEnemyState encounter)
        => new(species, occupant, place, common, MotherBrainHead.InitializeMotherBrainHead(place, encounter));

    internal override MotherBrainEnemyState Encounter { get; }

    public override EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe)
        => MotherBrainCombat.FindMotherBrainHeadHitboxReaction(Place, probe);

    public override void RunMainAi(IEnemyAiFrame frame)
        => MotherBrainHead.RunMotherBrainHeadMain(Place, Encounter, frame.Samus);

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => MotherBrainHead.AdvanceMotherBrainHeadPlace(Place);

    /// <summary>
    /// Must agree with the check in ReactToTouch, or callers would be told the head reacts to touch
    /// and then get only base behavior.
    /// </summary>
    public override bool ReactsToTouch => Occupant.Definition.Touch == MotherBrainReactions.HeadTouch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (Occupant.Definition.Touch == MotherBrainReactions.HeadTouch)
        {
            MotherBrainCombat.ReactToMotherBrainHeadTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }

    /// <summary>
    /// The ??= builds the head reaction once per entity and hands back that same instance on later
    /// reads.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == MotherBrainReactions.HeadShot
            ? _shotReaction ??= MotherBrainCombat.HeadShotReactionOf(this)
            : base.ShotReaction;

    public override bool TryReactToBomb(EnemyBombContext context)
    {
        // Keys on the context's selected shot rather than the definition's Shot used by
        // ShotReaction.
        if (context.SelectedShot != MotherBrainReactions.HeadShot)
            return base.TryReactToBomb(context);

        Species.Combat.ReactToMotherBrainHeadBomb(Encounter, context);
        // Returning true marks the bomb as taken by the head, so the base handling is skipped.
        return true;
    }

    public override EnemyCapabilities Capabilities => EnemyCapabilities.ProjectileFrameHitboxes;
    /// <summary>
    /// Compares by reference, so only the exact HeadShot instance counts as this entity's own.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, MotherBrainReactions.HeadShot);
}
