/*
 * Adapts a zebetite barrier to the shared enemy framework. Per-frame AI and animation go to
 * ZebetiteBehavior along with this entity's State. The touch, shot and bomb hooks check whether
 * the reaction in play is the same object as ZebetiteReactions. If so, they use zebetite handlers;
 * otherwise they fall back to the base class. Both shot and bomb hits end in ShareDamage, which
 * resolves the hit against State.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class ZebetiteEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private ZebetiteBehavior species;
    /// <summary>
    /// Both cached reactions stay null until their property is first read.
    /// </summary>
    private EnemyShotReaction? shotReaction;
    private EnemyBombReaction? bombReaction;

    public ZebetiteEntity(
        ZebetiteBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        ZebetiteEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        State = state;
    }

    /// <summary>
    /// Builds State through InitializeZebetite; linkedTo may be null.
    /// </summary>
    internal ZebetiteEntity(
        ZebetiteBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RoomEnemyPlace? linkedTo)
        : this(species, occupant, place, common, species.InitializeZebetite(occupant, place, linkedTo))
    {
    }

    internal ZebetiteEnemyState State { get; }

    internal void ShareDamage(EnemyShotHitContext context)
    {
        species.ResolveZebetiteShotAfterCommon(Ensure.NotNull(context, nameof(context)).Enemy, State);
    }

    internal void ShareDamage(EnemyBombHitContext context)
    {
        species.ResolveZebetiteShotAfterCommon(Ensure.NotNull(context, nameof(context)).Enemy, State);
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunZebetiteMainAi(Occupant, State);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        ZebetiteBehavior.AdvanceZebetiteAnimation(Place, State);
    }

    /// <summary>
    /// Matching is by reference identity, so a separate reaction object with equal contents still
    /// takes the base path.
    /// </summary>
    public override bool ReactsToTouch => ReferenceEquals(Occupant.Definition.Touch, ZebetiteReactions.Touch) ||
        base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, ZebetiteReactions.Touch))
        {
            species.ReactToZebetiteTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction => ReferenceEquals(Occupant.Definition.Shot, ZebetiteReactions.Shot)
        ? OwnZebetiteShotReaction
        : base.ShotReaction;

    /// <summary>
    /// Unlike touch and shot, bombs are matched on the context's selected shot rather than on the
    /// occupant definition.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
    {
        return ReferenceEquals(context.SelectedShot, ZebetiteReactions.Shot)
            ? OwnZebetiteBombReaction
            : base.CommonBombDamageReaction(context);
    }

    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        return ReferenceEquals(reaction, ZebetiteReactions.Shot);
    }

    /// <summary>
    /// Built once on first use and cached. The method group binds the shot-context overload of
    /// ShareDamage.
    /// </summary>
    private EnemyShotReaction OwnZebetiteShotReaction =>
        shotReaction ?? (shotReaction = ZebetiteBehavior.ZebetiteShotReaction(ShareDamage));

    /// <summary>
    /// Same caching, bound to the bomb-context overload.
    /// </summary>
    private EnemyBombReaction OwnZebetiteBombReaction =>
        bombReaction ?? (bombReaction = ZebetiteBehavior.ZebetiteBombReaction(ShareDamage));
}
