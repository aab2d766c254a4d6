/*
 * Wraps a Spore Spawn boss for the common enemy framework by forwarding AI, animation, hitbox
 * lookup, touch, shot and bomb handling to a shared SporeSpawnBehavior instance, passing it this
 * entity's Encounter state and Place. Touch and shot handling is taken over only when the
 * occupant's definition holds the Spore Spawn reaction objects, compared by reference; otherwise
 * the base class handles it.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial class SporeSpawnEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes, IEnemyPrivateShotReaction
{
    private SporeSpawnBehavior species;

    public SporeSpawnEntity(
        SporeSpawnBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        SporeSpawnEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Encounter = state;
    }

    /// <summary>
    /// Builds the starting encounter state through the behavior before the main constructor runs,
    /// so Encounter is never left unset.
    /// </summary>
    internal SporeSpawnEntity(
        SporeSpawnBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(species, occupant, place, common, species.InitializeSporeSpawn(occupant, place))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunSporeSpawnMainAi(Place, Encounter);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        species.AdvanceSporeSpawnAnimation(Place, Encounter, context.Samus);
    }

    /// <summary>
    /// Set once at construction and passed to every behavior call, so AI, animation and hit
    /// handling all read and change the same encounter state.
    /// </summary>
    internal SporeSpawnEnemyState Encounter { get; }
    private EnemyShotReaction? ownShotReaction;
    private EnemyBombReaction? ownBombReaction;

    /// <summary>
    /// The ??= builds each reaction on first read and returns that same cached object on every
    /// later read for this entity.
    /// </summary>
    private EnemyShotReaction OwnShotReaction => ownShotReaction ??= species.SporeSpawnShotReactionOf(this);
    private EnemyBombReaction OwnBombReaction => ownBombReaction ??= SporeSpawnBehavior.SporeSpawnBombReactionOf(this);

    /// <summary>
    /// The bomb-hit and shot-hit overloads send the hit enemy and Encounter to the same behavior
    /// method, so both kinds of hit resolve alike.
    /// </summary>
    internal void ResolveShotAfterCommon(EnemyBombHitContext context)
    {
        species.ResolveSporeSpawnShotAfterCommon(Ensure.NotNull(context).Enemy, Encounter);
    }

    internal void ResolveShotAfterCommon(EnemyShotHitContext context)
    {
        species.ResolveSporeSpawnShotAfterCommon(Ensure.NotNull(context).Enemy, Encounter);
    }

    public EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe)
    {
        return SporeSpawnBehavior.FindSporeSpawnHitboxReaction(Place, probe);
    }

    /// <summary>
    /// Reference equality means only the exact SporeSpawnReactions.Touch instance selects the boss
    /// handler, not an equal-looking copy.
    /// </summary>
    public override bool ReactsToTouch => ReferenceEquals(Occupant.Definition.Touch, SporeSpawnReactions.Touch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, SporeSpawnReactions.Touch))
        {
            species.ReactToSporeSpawnTouch(context, Encounter);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction => ReferenceEquals(
        Occupant.Definition.Shot,
        SporeSpawnReactions.Shot) ? OwnShotReaction : base.ShotReaction;

    /// <summary>
    /// A dud shot selection is replaced by a behavior-made bomb dud shot, and true reports that the
    /// common damage was replaced.
    /// </summary>
    public override bool TryReplaceCommonBombDamage(EnemyBombContext context)
    {
        if (!ReferenceEquals(context.SelectedShot, EnemyReaction.DudShot)) return base.TryReplaceCommonBombDamage(context);
        species.CreateBombDudShot(context);
        return true;
    }

    /// <summary>
    /// Only a bomb whose selected shot is the Spore Spawn shot gets the cached boss bomb reaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
    {
        return ReferenceEquals(context.SelectedShot, SporeSpawnReactions.Shot)
            ? OwnBombReaction : base.CommonBombDamageReaction(context);
    }

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// Claims exactly two reactions as private: the Spore Spawn shot and the shared dud shot.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, SporeSpawnReactions.Shot) ||
        ReferenceEquals(reaction, EnemyReaction.DudShot);
}
