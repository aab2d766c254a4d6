/*
 * Ties one Baby Metroid's state to the room's enemy handling. Each frame's AI and picture update
 * go to the shared species behaviour together with this entity's place and state. Touch, shot and
 * bomb reactions are taken over only when the occupant's definition or the selected shot is the
 * Baby Metroid's own reaction object; otherwise the base class handles them. Saving writes the
 * five constructor arguments first, then this type's empty field list, then the base class's
 * fields, and registration also records RecoilFromShot by name.
 */
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// A live Baby Metroid — an occupant of the room who owns projectile reactions and its
/// picture animation, and whose per-frame AI delegates into the same methods as
/// <see cref="BabyMetroidBehavior"/>.
/// </summary>
internal sealed partial class BabyMetroidEntity(
    BabyMetroidBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    BabyMetroidEnemyState state)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction, IStateGraphNode
{
    /// <summary>
    /// Kept as a field so the species behaviour is written and visited with the entity.
    /// </summary>
    private readonly BabyMetroidBehavior species = species;

    /// <summary>
    /// Fresh-spawn constructor: builds the initial state from the place and the camera's horizontal
    /// position, then hands everything to the primary constructor.
    /// </summary>
    internal BabyMetroidEntity(
        BabyMetroidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EnemyPopulationSurroundings surroundings)
        : this(
            species,
            occupant,
            place,
            common,
            BabyMetroidBehavior.InitializeBabyMetroid(place, surroundings.Camera.X))
    {
    }

    /// <summary>
    /// Built on first use and cached, so every lookup returns the same reaction object wrapping
    /// RecoilFromShot; the cache is not among the written fields, so after a restore it is built
    /// again on first request.
    /// </summary>
    private EnemyShotReaction OwnBabyMetroidShotReaction =>
        ownBabyMetroidShotReaction ??= BabyMetroidBehavior.BabyMetroidShotReaction(RecoilFromShot);

    private EnemyShotReaction? ownBabyMetroidShotReaction;

    internal BabyMetroidEnemyState State
    {
        get;
    } = state;

    /// <summary>
    /// Marks the shot as touching the enemy without an impact, then resolves it from the shot's
    /// damage and a recoil origin taken from Samus's projectile set; it returns true on every path.
    /// </summary>
    internal bool RecoilFromShot(in EnemyShotContext context)
    {
        context.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(context.Shot, context.MarksCollision);
        BabyMetroidBehavior.ResolveBabyMetroidShot(
            context.Enemy,
            State,
            context.Shot.Damage,
            MetroidRecoilOrigin.Of<SamusProjectile>(context.Projectiles.Shots));
        return true;
    }

    /// <summary>
    /// All AI state lives in State, so the entity only supplies its place, that state and the
    /// frame.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunBabyMetroidMainAi(Place, State, frame);
    }

    /// <summary>
    /// The cue context is not used; the species advances the animation from place and state alone.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        species.AdvanceBabyMetroidAnimation(Place, State);
    }

    /// <summary>
    /// True when the definition's touch reaction is that very Baby Metroid touch object, compared
    /// by reference, or whenever the base says so.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, BabyMetroidReactions.Touch) || base.ReactsToTouch;

    /// <summary>
    /// A Baby Metroid touch goes to the species handler and stops there; any other touch reaction
    /// runs the base behaviour.
    /// </summary>
    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, BabyMetroidReactions.Touch))
        {
            BabyMetroidBehavior.ReactToBabyMetroidTouch(context, State);
            return;
        }

        base.ReactToTouch(context);
    }

    /// <summary>
    /// A reference match on the definition's shot reaction selects the cached own reaction; any
    /// other shot reaction comes from the base class.
    /// </summary>
    public override EnemyShotReaction? ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, BabyMetroidReactions.Shot)
            ? OwnBabyMetroidShotReaction
            : base.ShotReaction;

    /// <summary>
    /// Unlike touch and shot, this checks the context's selected shot rather than the definition;
    /// only when it is the Baby Metroid shot reaction does the species handle the bomb, and then
    /// true is returned.
    /// </summary>
    public override bool TryReactToBomb(EnemyBombContext context)
    {
        if (!ReferenceEquals(context.SelectedShot, BabyMetroidReactions.Shot))
        {
            return base.TryReactToBomb(context);
        }

        BabyMetroidBehavior.ReactToBabyMetroidBomb(context, State);
        return true;
    }

    /// <summary>
    /// The Baby Metroid's own shot classification yields to its private shot response.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        // Reference equality, so a separate reaction object with equal contents does not count.
        return ReferenceEquals(reaction, BabyMetroidReactions.Shot);
    }

    /// <summary>
    /// Writes the constructor arguments in declaration order (species, occupant, place, common,
    /// state), taking the middle three from the base class, then this type's own fields, which are
    /// none, then the base class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_4);
        __writer.Write(State);
        __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Walks State and then species; the combined visit below runs the base class's children before
    /// these.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_0, State);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_1, species);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BabyMetroidEntity)))
        {
            return;
        }
        __registry.Node<BabyMetroidEntity>(
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(__writer),
            __reader => new BabyMetroidEntity(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity(__visitor),
            null
        );
        // Lets the registry turn the named RecoilFromShot method into an EnemyShotStage bound to a
        // given entity; a target that is not a BabyMetroidEntity yields null.
        __registry.Method<EnemyShotStage>(
            "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity::RecoilFromShot(SuperMetroid.Core.Enemies.EnemyShotContext)",
            __target => __target is BabyMetroidEntity entity
                ? new EnemyShotStage(entity.RecoilFromShot)
                : null);
    }

    /// <summary>
    /// The plain-named descriptors label the visited members, and the parenthesized ones label the
    /// saved constructor arguments.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "State");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "species");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_BabyMetroidEntity_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity", "(state)");
}
