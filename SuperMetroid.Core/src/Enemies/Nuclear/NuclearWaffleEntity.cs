/*
 * Wraps one Nuclear Waffle as a room enemy. It keeps the shared behavior object, the spawn
 * settings and the owned NuclearWaffleEnemyState, and forwards each main-AI and typed-animation
 * call to the behavior with those values and its place. The state is either passed in already
 * built or created from the settings by the behavior during construction. For saving, the entity
 * records its six constructor arguments, then its own field block, which is empty, then the base
 * class's fields. The visitor walks the base children before Settings, State and the behavior.
 */
namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// Participation wrapper for one Nuclear Waffle.
/// </summary>
/// <remarks>
/// The wrapper owns one Nuclear Waffle core state and forwards main AI and typed animation to the shared behavior.
/// </remarks>
internal sealed partial class NuclearWaffleEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// Behavior shared by the species; it is set once here, saved as the first constructor
    /// argument, and also reported to the visitor as a child.
    /// </summary>
    private readonly NuclearWaffleBehavior _species;

    /// <summary>
    /// Initializes a new Nuclear Waffle entity with the exact already-constructed owned core.
    /// </summary>
    public NuclearWaffleEntity(
        NuclearWaffleBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NuclearWaffleSpawnSettings settings,
        NuclearWaffleEnemyState state)
        : base(occupant, place, common)
    {
        // Stores the arguments as given; the state passed here is the object that every later AI
        // and animation call mutates.
        _species = species;
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// Initializes a new Nuclear Waffle entity, creating its core state from the spawn settings.
    /// </summary>
    internal NuclearWaffleEntity(
        NuclearWaffleBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NuclearWaffleSpawnSettings settings)
        : this(species, occupant, place, common, settings,
            species.InitializeNuclearWaffle(occupant, settings, place))
    {
    }

    /// <summary>
    /// Gets the retained Nuclear Waffle spawn settings.
    /// </summary>
    internal NuclearWaffleSpawnSettings Settings { get; }

    /// <summary>
    /// Gets the core state owned at this wrapper's enemy place.
    /// </summary>
    internal NuclearWaffleEnemyState State { get; }

    /// <summary>
    /// Ignores the frame argument and runs the behavior's main AI on this entity's settings, place
    /// and state, so all per-frame changes land in State.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        _species.RunNuclearWaffleMainAi(Settings, Place, State);
    }

    /// <summary>
    /// Ignores the animation context; the static behavior method advances animation from Place and
    /// State alone.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        NuclearWaffleBehavior.AdvanceNuclearWaffleTypedAnimation(Place, State);
    }

    /// <summary>
    /// Writes six constructor arguments in the public constructor's order: species, occupant,
    /// place, common, settings, state. Parenthesised field names mark them as arguments, and
    /// occupant, place and common come from the base class's argument accessors. Own fields follow,
    /// then every base-class field through __StateWriteOwnAll.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_0);
        __writer.Write(_species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_4);
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_5);
        __writer.Write(State);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(IStateGraphWriter __writer)
    {
        // This type adds no fields beyond its constructor arguments, so its own block is declared
        // with zero fields.
        __writer.Fields(0);
    }

    /// <summary>
    /// Reports Settings, State and the behavior as children, using the unparenthesised descriptors.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_1, State);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_2, _species);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(IStateGraphVisitor __visitor)
    {
        // Base-class children are visited first, then this type's own.
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops when Begin returns false; otherwise only this type's own node is
        // registered here.
        if (!__registry.Begin(typeof(NuclearWaffleEntity)))
        {
            return;
        }
        __registry.Node<NuclearWaffleEntity>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", global::System.Array.Empty<global::System.Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(__writer);
        }, (__reader) =>
        {
            // Rebuilding goes through the reader constructor with a default StateGraphRestore.
            return new global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity(__reader, default);
        }, (value, visitor) =>
        {
            value.__StateVisit_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity(visitor);
        }, default);
    }

    /// <summary>
    /// Descriptors for the visited properties; the parenthesised descriptors below name the
    /// constructor arguments used when writing.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "Settings");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "State");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_2 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "species");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_2 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_3 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_4 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "(settings)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEntity_5 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity", "(state)");
}
