/*
 * Abstract base for Crocomire entities that decides, through the subclass flags OwnsTouch and
 * OwnsShot, whether touch and shot handling go to the species combat logic or fall back to the
 * shared enemy behaviour. Subclasses supply the encounter state, main AI, animation and hitbox
 * lookup. Shot handling runs through a lazily built reaction that forwards to the species combat
 * with that encounter state. The type also describes itself to a state graph registry.
 */
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal abstract partial class CrocomireEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes, IEnemyPrivateShotReaction, IStateGraphNode
{
    private CrocomireBehavior species;
    private EnemyShotReaction ownShotReaction;

    protected CrocomireEntity(
        CrocomireBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) : base(occupant, place, common)
    {
        this.species = species;
    }

    protected CrocomireBehavior Species => species;

    /// <summary>
    /// Built on first access and reused afterwards; only the post-super-missile-quake hook is set,
    /// so every other stage keeps its default.
    /// </summary>
    private EnemyShotReaction OwnShotReaction => ownShotReaction ??= new EnemyShotReaction
    {
        AfterSuperMissileQuake = ReactToOwnHitboxShot,
    };

    private bool ReactToOwnHitboxShot(in EnemyShotContext context)
    {
        // Passes the subclass's current Encounter so the combat logic acts on this entity's
        // encounter state.
        return Species.Combat.ReactToCrocomirePartShot(context, Encounter);
    }

    internal abstract CrocomireEnemyState Encounter { get; }

    public override bool ReactsToTouch => OwnsTouch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // When this entity owns touch, the base touch handling is skipped entirely.
        if (OwnsTouch)
        {
            Species.Combat.ReactToCrocomireTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction => OwnsShot
        ? OwnShotReaction
        : base.ShotReaction;

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes |
        EnemyCapabilities.ProjectileFrameHitboxes;

    public abstract void RunMainAi(IEnemyAiFrame frame);
    public abstract void AdvanceTypedAnimation(EnemyAnimationCueContext context);
    public abstract EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe);

    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        // A reaction counts as private only if it is listed in CrocomireReactions.OwnShots.
        return CrocomireReactions.OwnShots.Contains(reaction);
    }

    protected abstract bool OwnsTouch { get; }
    protected abstract bool OwnsShot { get; }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing is named or registered.
        if (!__registry.Begin(typeof(CrocomireEntity)))
        {
            return;
        }

        __registry.Name(typeof(CrocomireEntity), new("SuperMetroid.Core.Bosses.Crocomire.CrocomireEntity"));
        // The factory binds the stage to the given entity's handler and yields null for targets
        // that are not a CrocomireEntity.
        __registry.Method<EnemyShotStage>("SuperMetroid.Core.Bosses.Crocomire.CrocomireEntity::ReactToOwnHitboxShot(SuperMetroid.Core.Enemies.EnemyShotContext)", __target => __target is CrocomireEntity entity ? new EnemyShotStage(entity.ReactToOwnHitboxShot) : null);
    }
}
