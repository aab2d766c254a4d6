/*
 * Holds the Hibashi enemy's constants and sound, the saved per-enemy state, the entity that runs
 * it and a picture/duration pair, each with its save, load, visit and register members.
 * HibashiEntity keeps one HibashiEnemyState and hands it, with its Settings and Place, to
 * HibashiBehavior on every AI step and to the species instance on every animation step. Saving
 * runs through each type's __StateRegister: Begin guards against repeats, then Node is given a
 * writer lambda, a reader factory and a visitor lambda. Each writer must emit fields in the same
 * order, count and kind (plain, value, enum, scalar) that the matching reader takes them back.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Hibashi;

#nullable enable

internal static partial class HibashiDefinitions
{
    internal const int RestoredHalfWidth = 8;
    internal const int FirstWait = 1;

    internal static readonly SoundEffectId EruptionSoundEffect = EnemySound.FireSpit;

    /// <summary>
    /// Only a name and a catalog are registered here. A static class has no instances, so no Node
    /// with writer, reader or visitor is given.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(HibashiDefinitions))) return;
        __registry.Name(typeof(HibashiDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiDefinitions"));
        // Exposes the sound effect under the catalog name "EruptionSoundEffect". The lambda reads
        // the field each time it is called.
        __registry.Catalog(typeof(HibashiDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiDefinitions"), new StateGraphCatalogMember("EruptionSoundEffect", () => EruptionSoundEffect));
    }
    /// <summary>
    /// Initialising this static field calls Mark when the type is initialised.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(HibashiDefinitions));
}

/// <summary>
/// Per-enemy data that is saved and restored: hitbox, animation playback, current action, inactive
/// countdown and spawn height.
/// </summary>
public sealed partial class HibashiEnemyState : IStateGraphNode
{
    /// <summary>
    /// Hitbox must not be null. SpawnY starts at 0 and Playback at null until they are set.
    /// </summary>
    internal HibashiEnemyState(HibashiAction action, RoomEnemyPlace hitbox)
    {
        Action = action;
        Hitbox = Ensure.NotNull(hitbox, nameof(hitbox));
    }
    /// <summary>
    /// Starts ended, so a new state has no inactive countdown running.
    /// </summary>
    public UpdateCountdown InactiveTimer { get; internal set; } = UpdateCountdown.Ended();
    /// <summary>
    /// Get-only, so outside construction it never changes; the reading constructor assigns it
    /// directly.
    /// </summary>
    internal RoomEnemyPlace Hitbox { get; }
    /// <summary>
    /// Has an internal setter, so code in this assembly can swap the playback after construction.
    /// </summary>
    internal AnimationPlayback<HibashiSegment> Playback { get; set; }
    public HibashiAction Action { get; internal set; }
    public int SpawnY { get; internal set; }

    /// <summary>
    /// Only this type's own fields are written, with no constructor arguments. Loading goes through
    /// the private reading constructor, which sets every member itself.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(__writer);
    }

    /// <summary>
    /// This field order is the saved layout. Adding, removing or reordering a member needs the same
    /// change in the reading constructor and in the count passed to Fields.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(IStateGraphWriter __writer)
    {
        // Must stay equal to the five Field/Write pairs below and to the Fields(5) in the reading
        // constructor.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_0);
        __writer.Write(Hitbox);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_1);
        // Unlike Hitbox and InactiveTimer, Playback goes through WriteValue. The reader takes it
        // back with Read and no null-forgiving operator, matching the note that it may be null.
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_2);
        // The enum form is paired with ReadEnum<HibashiAction> on load, and HibashiAction is
        // registered as an enum in __StateRegister.
        __writer.WriteEnum(Action);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_3);
        __writer.Write(InactiveTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_4);
        // Paired with ReadScalar<int>; changing SpawnY's type means changing both calls.
        __writer.WriteScalar(SpawnY);
    }

    /// <summary>
    /// The first argument is the declaring type's full name and the second the member name. Both
    /// are string literals, so renaming the C# property leaves the saved name unchanged.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState", "Hitbox");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState", "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_2 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState", "Action");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_3 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState", "InactiveTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_4 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState", "SpawnY");

    /// <summary>
    /// Only members that are graph nodes are visited. Action is an enum and SpawnY a plain int, so
    /// they are left out. Playback may be null here.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_0, Hitbox);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_1, Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_3, InactiveTimer);
    }

    /// <summary>
    /// The base is object, so there is no base visit to chain before the own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(__visitor);
    }

    /// <summary>
    /// Rebuilds a state from saved data. The reads mirror __StateWriteOwn exactly: count 5, then
    /// Hitbox, Playback, Action, InactiveTimer, SpawnY. Created(this) runs before any field is
    /// read, so the reader already knows this instance while its members are restored.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private HibashiEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_0);
        Hitbox = __reader.Read<RoomEnemyPlace>()!;
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_1);
        Playback = __reader.Read<AnimationPlayback<HibashiSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_2);
        // Each read call must be the counterpart of the write call used for that field. Here
        // ReadEnum matches WriteEnum, as ReadScalar below matches WriteScalar.
        Action = __reader.ReadEnum<HibashiAction>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_3);
        InactiveTimer = __reader.Read<UpdateCountdown>()!;
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState_4);
        SpawnY = __reader.ReadScalar<int>();
    }

    /// <summary>
    /// Explicit interface member that forwards to the static registration. Registration can start
    /// from an instance as well as from a type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(HibashiEnemyState))) return;
        // Node takes the saved name, a writer, a reader factory, a visitor and a final argument
        // that is null here. The factory passes default as the StateGraphRestore value.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiEnemyState"), (__writer, __value) =>
        {
            HibashiEnemyState __typed = __value;
            __typed.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(__writer);
        }, (__reader) => new HibashiEnemyState(__reader, default), (__value, __visitor) =>
        {
            HibashiEnemyState __typed = __value;
            __typed.__StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiEnemyState(__visitor);
        }, null);
        // Registers the enums and the playback type that this state writes, so they resolve when
        // read back.
        __registry.Enum<HibashiSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiSegment"), false);
        // Called directly, not through Node. AnimationPlayback's own Begin check stops a second
        // registration if another type has already done it.
        AnimationPlayback<HibashiSegment>.__StateRegister(__registry);
        __registry.Enum<HibashiAction>(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiAction"), false);
    }
}

internal sealed partial class HibashiEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode
{
    /// <summary>
    /// Supplies the animation step; the AI step uses a static method on the same type instead.
    /// </summary>
    private readonly HibashiBehavior species;
    /// <summary>
    /// The one state object passed to both behaviour calls on every update. Whatever they change in
    /// it persists between frames and is what gets saved.
    /// </summary>
    private readonly HibashiEnemyState state;
    /// <summary>
    /// Takes the state as given. Two entities built with the same state object would share it.
    /// </summary>
    public HibashiEntity(
        HibashiBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HibashiFlameSpawnSettings settings,
        HibashiEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }
    /// <summary>
    /// Creates a fresh state from the species and place. The public constructor instead takes an
    /// existing state.
    /// </summary>
    internal HibashiEntity(
        HibashiBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HibashiFlameSpawnSettings settings)
        : this(species, occupant, place, common, settings, species.InitializeHibashi(place)) { }
    /// <summary>
    /// Passed unchanged to every main AI call and saved as a constructor argument.
    /// </summary>
    internal HibashiFlameSpawnSettings Settings { get; }

    /// <summary>
    /// Behaviour depends only on the spawn settings, the place and this entity's state.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        HibashiBehavior.RunHibashiMainAi(Settings, Place, state);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // Goes through the species instance with this entity's Place and state. The cue context
        // argument is not passed on.
        species.AdvanceHibashiTypedAnimation(Place, state);
    }

    /// <summary>
    /// Writes the six constructor arguments (species, the three base arguments, Settings, state),
    /// then this type's own fields (none), then the base type's fields. This order is the saved
    /// layout.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(IStateGraphWriter __writer)
    {
        // Six matches the six Field/Write pairs before the own-field and base-field groups. Those
        // groups each write their own count.
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_1);
        // The three base accessors return the values for the base constructor's occupant, place
        // and common, in that order. That order matches the argument names "(occupant)", "(place)"
        // and "(common)".
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_4);
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_5);
        __writer.Write(state);
        // Still writes Fields(0), so a reader must expect an empty group here even though nothing
        // follows it.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(__writer);
        // Base fields come last, after the arguments and the empty own group. A loader must read
        // them in that position.
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    /// <summary>
    /// Empty because every member this type adds, Settings, state and species, is already written
    /// as a constructor argument.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// These field names are used only when visiting. Writing uses the argument names below.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "Settings");
    /// <summary>
    /// The field is named in lower case, as the private field is, rather than as a property.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "state");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_2 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "species");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_2 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_3 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_4 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "(settings)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_5 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity", "(state)");

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_1, state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity_2, species);
    }

    /// <summary>
    /// Unlike HibashiEnemyState, this type chains to its base visit. Children from
    /// CommonParticipationEnemyEntity are therefore reached too.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(IStateGraphVisitor __visitor)
    {
        // Base children are visited before this type's own.
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Guards the whole registration, so the Node below is added once per registry.
        if (!__registry.Begin(typeof(HibashiEntity))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiEntity"), (__writer, __value) =>
        {
            HibashiEntity __typed = __value;
            __typed.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(__writer);
        }, (__reader) => new HibashiEntity(__reader, default), (__value, __visitor) =>
        {
            HibashiEntity __typed = __value;
            __typed.__StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiEntity(__visitor);
        }, null);
    }
}

internal readonly partial record struct HibashiEruptionPicture(EnemyFrameId Picture, int Updates) : IStateGraphNode
{
    /// <summary>
    /// As with the cue reactions, the constructor arguments are written before the same values as
    /// fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(IStateGraphWriter __writer)
    {
        // The record struct's two positional parameters are written first, then the same two
        // values again in the own-field group. Four values are saved in all.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_0);
        // The enum form needs EnemyFrameId registered as an enum, which __StateRegister does at
        // its end.
        __writer.WriteEnum(Picture);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_1);
        // Updates is a plain int written as a scalar. Any value, including zero or negative, is
        // saved as is.
        __writer.WriteScalar(Updates);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(IStateGraphWriter __writer)
    {
        // Must stay equal to the two pairs below. The argument group above carries its own
        // separate count.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_0);
        __writer.WriteEnum(Picture);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_1);
        __writer.WriteScalar(Updates);
    }

    /// <summary>
    /// Own-field names use the bare member name; the argument names below wrap it in parentheses.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture", "Picture");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture", "Updates");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_0 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture", "(Picture)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture_1 = new("SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture", "(Updates)");

    /// <summary>
    /// Nothing to visit, since both members are an enum and an int.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Has no base visit to chain, since a record struct has no base type that carries state.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin is keyed on the struct type, so repeat registrations stop here as with the
        // classes.
        if (!__registry.Begin(typeof(HibashiEruptionPicture))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture"), (__writer, __value) =>
        {
            HibashiEruptionPicture __typed = __value;
            __typed.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(__writer);
        }, (__reader) => new HibashiEruptionPicture(__reader, default), (__value, __visitor) =>
        {
            HibashiEruptionPicture __typed = __value;
            __typed.__StateVisit_SuperMetroid_Core_Enemies_Hibashi_HibashiEruptionPicture(__visitor);
        }, "SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture{(Picture):SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;(Updates):int;Picture:SuperMetroid.Core.Enemies.Artwork.EnemyFrameId;Updates:int;}");
        // Registered here because Picture is written with WriteEnum, so the enum type must be
        // known when the value is read back.
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
    }
}
