/*
 * Ties one Skree instance to shared species behavior. The AI tick and the typed animation both
 * receive the single state created at construction, and the damage hooks forward the occupant to
 * the species. Skree-specific shot and bomb reactions replace the base ones only when the Skree
 * shot reaction is in play.
 */
namespace SuperMetroid.Core.Enemies.Skree;

internal sealed partial class SkreeEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private SkreeBehavior species;
    private EnemyShotReaction ownShot;
    private EnemyBombReaction ownBomb;
    private readonly SkreeEnemyState state;

    public SkreeEntity(
        SkreeBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : base(occupant, place, common)
    {
        this.species = species;
        state = SkreeBehavior.InitializeSkree();
    }

    /// <summary>
    /// Built on first use and cached, so every later hit reuses the same reaction object; OwnBomb
    /// below follows the same pattern.
    /// </summary>
    private EnemyShotReaction OwnShot => ownShot ??= SkreeBehavior.SkreeShotReaction(this);

    private EnemyBombReaction OwnBomb => ownBomb ??= SkreeBehavior.SkreeBombReaction(this);

    internal void SpawnDebris(EnemyShotHitContext context)
    {
        species.SpawnSkreeDebris(Occupant, Ensure.NotNull(context).Enemy);
    }

    internal void ResolveBombAfterCommon(EnemyBombHitContext context)
    {
        species.ResolveSkreeBombAfterCommon(Occupant, context);
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunSkreeMainAi(Occupant, Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        SkreeBehavior.AdvanceSkreeTypedAnimation(Place, state);
    }

    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == SkreeReactions.Shot
            ? OwnShot
            : base.ShotReaction;

    /// <summary>
    /// Unlike ShotReaction, this tests the shot selected in the bomb context rather than the
    /// occupant's definition.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
    {
        return context.SelectedShot == SkreeReactions.Shot
            ? OwnBomb
            : base.CommonBombDamageReaction(context);
    }

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => reaction == SkreeReactions.Shot;
}
