/*
 * Defines the events a station raises when activated, plus the station animation table.
 * StationActivationEvent is an abstract base that only types in this assembly can derive from.
 * Each event reports a GameplayMessageId and, when opened, hands it to an
 * IStationActivationMessages sink. StationCompleted is the concrete event, and it shows the
 * message it was built or restored with. Every type also writes, reads, visits and registers
 * itself for the state graph, handling base fields before derived ones.
 * StationAnimationDefinitions turns frame lists into segments and wraps each as an animation,
 * looping all of them except the save flash.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

public abstract partial record StationActivationEvent : IStateGraphNode
{
    public abstract GameplayMessageId Message { get; }

    /// <summary>
    /// Internal, so code outside this assembly can read Message but cannot fire an event's effect.
    /// </summary>
    internal abstract void Open(IStationActivationMessages messages);

    /// <summary>
    /// private protected: only types deriving within this assembly can call it, which keeps the set
    /// of event kinds inside this assembly.
    /// </summary>
    private protected StationActivationEvent()
    {
    }

    /// <summary>
    /// The base has no ancestors, so its restore order is just its own fields. Derived writers call
    /// this before their own fields so the reader meets them in constructor order.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(IStateGraphWriter __writer)
    {
        // Writes a field count of zero. The restore constructor reads the same zero, so adding a
        // field means changing both.
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Restore constructor, which runs before the derived one. The reader sees this base's Created
    /// and zero field count first, matching the order __StateWriteRestoreOrder writes.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected StationActivationEvent(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The abstract base is only named, with no node writer or reader, because any instance is
        // a derived record that registers itself.
        if (!__registry.Begin(typeof(StationActivationEvent)))
            return;
        __registry.Name(typeof(StationActivationEvent), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationActivationEvent", global::System.Type.EmptyTypes));
    }
}

[StateGraph]
internal static partial class StationAnimationDefinitions
{
    /// <summary>
    /// Maps each animation to beats of a draw and a duration. MapAcquired reuses MapIdle's three
    /// draws at duration 2 instead of 6, so one cycle totals 6 instead of 18. This must stay above
    /// Animations, whose initializer reads it, because static initializers run in textual order.
    /// </summary>
    internal static AnimationSegments<StationAnimation, StationDraw, NoAnimationCue> Segments { get; } =
        new(new Dictionary<StationAnimation, AnimationBeat<StationDraw, NoAnimationCue>[]>
        {
            [StationAnimation.MapIdle] =
            [
                Show(StationDraw.MapDim, 6),
                Show(StationDraw.MapLit, 6),
                Show(StationDraw.MapBright, 6)
            ],
            [StationAnimation.MapAcquired] =
            [
                Show(StationDraw.MapDim, 2),
                Show(StationDraw.MapLit, 2),
                Show(StationDraw.MapBright, 2)
            ],
            [StationAnimation.Energy] =
            [
                Show(StationDraw.EnergyDim, 6),
                Show(StationDraw.EnergyLit, 6),
                Show(StationDraw.EnergyBright, 6)
            ],
            [StationAnimation.Missile] =
            [
                Show(StationDraw.MissileDim, 6),
                Show(StationDraw.MissileLit, 6),
                Show(StationDraw.MissileBright, 6)
            ],
            [StationAnimation.SaveIdle] = [Show(StationDraw.SaveIdle, 1)],
            [StationAnimation.SaveFlash] =
            [
                Show(StationDraw.SaveLit, 4),
                Show(StationDraw.SaveDark, 4)
            ]
        });

    /// <summary>
    /// Every entry except SaveFlash loops over its whole segment. SaveFlash plays its lit/dark pair
    /// SaveAnimationLoops times, each pass lasting 4 + 4 = 8, and then stops.
    /// </summary>
    internal static IReadOnlyDictionary<StationAnimation, Animation<StationAnimation>> Animations { get; } = new Dictionary<StationAnimation, Animation<StationAnimation>>
    {
        [StationAnimation.MapIdle] = Looping(StationAnimation.MapIdle),
        [StationAnimation.MapAcquired] = Looping(StationAnimation.MapAcquired),
        [StationAnimation.Energy] = Looping(StationAnimation.Energy),
        [StationAnimation.Missile] = Looping(StationAnimation.Missile),
        [StationAnimation.SaveIdle] = Looping(StationAnimation.SaveIdle),
        [StationAnimation.SaveFlash] = new Animation<StationAnimation>([Segments.Repeated(StationAnimation.SaveFlash, SaveStationAnimationDefinitions.SaveAnimationLoops)], AnimationEnd.Stops)
    };

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(StationAnimationDefinitions));

    /// <summary>
    /// Returns at once if Begin declines. Otherwise it registers the enums, the segment and
    /// animation types and the map, then catalogs Animations and Segments through lambdas that read
    /// them.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StationAnimationDefinitions)))
            return;
        __registry.Name(typeof(StationAnimationDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAnimationDefinitions", global::System.Type.EmptyTypes));
        __registry.Enum<StationAnimation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAnimation", global::System.Type.EmptyTypes));
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw", global::System.Type.EmptyTypes));
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", global::System.Type.EmptyTypes));
        AnimationSegments<StationAnimation, StationDraw, NoAnimationCue>.__StateRegister(__registry);
        Animation<StationAnimation>.__StateRegister(__registry);
        __registry.Map<StationAnimation, Animation<StationAnimation>>();
        __registry.Enum<StationAnimation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAnimation", global::System.Type.EmptyTypes));
        Animation<StationAnimation>.__StateRegister(__registry);
        __registry.Map<StationAnimation, Animation<StationAnimation>>();
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw", global::System.Type.EmptyTypes));
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", global::System.Type.EmptyTypes));
        AnimationSegments<StationAnimation, StationDraw, NoAnimationCue>.__StateRegister(__registry);
        __registry.Catalog(typeof(StationAnimationDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAnimationDefinitions", global::System.Type.EmptyTypes),
            new StateGraphCatalogMember("Animations", static () => Animations),
            new StateGraphCatalogMember("Segments", static () => Segments));
    }

    /// <summary>
    /// Wraps the full beat list of one segment as a looping animation. It is used for every entry
    /// except SaveFlash.
    /// </summary>
    private static Animation<StationAnimation> Looping(StationAnimation segment) =>
        Animation<StationAnimation>.Looping([Segments.Whole(segment)]);

    /// <summary>
    /// Every beat in the table is a Frame showing one draw for the given duration.
    /// </summary>
    private static AnimationBeat<StationDraw, NoAnimationCue> Show(StationDraw draw, int duration) =>
        new AnimationBeat<StationDraw, NoAnimationCue>.Frame(draw, duration);
}

public sealed partial record StationCompleted : StationActivationEvent, IStateGraphNode
{
    /// <summary>
    /// Synthesized record equality compares every instance field, so two StationCompleted values
    /// with the same message are equal.
    /// </summary>
    private readonly GameplayMessageId message;

    public StationCompleted(GameplayMessageId message)
    {
        this.message = message;
    }

    public override GameplayMessageId Message => message;

    /// <summary>
    /// Passes messages through Ensure.NotNull, then shows this event's message.
    /// </summary>
    internal override void Open(IStationActivationMessages messages) =>
        Ensure.NotNull(messages).ShowStationMessage(Message);

    /// <summary>
    /// Writes base fields first, then this record's single field, matching the base-then-derived
    /// order of the restore constructors.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(__writer);
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(IStateGraphWriter __writer)
    {
        // Writes one field, tagged by the shared descriptor and written as an enum. The restore
        // constructor reads the same count, tag and enum type in the same order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted_0);
        __writer.WriteEnum(Message);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationActivationEvent(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(__visitor);
    }

    /// <summary>
    /// Chained to the base restore constructor, so base fields are consumed first. message takes
    /// the enum read here, which Message then returns.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private StationCompleted(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted_0);
        message = __reader.ReadEnum<GameplayMessageId>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    /// <summary>
    /// new hides the base's static __StateRegister. It registers a node whose writer and visitor
    /// call the instance methods and whose reader calls the private restore constructor with a
    /// default StateGraphRestore. It then registers the GameplayMessageId enum that the writer
    /// uses.
    /// </summary>
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StationCompleted)))
            return;
        __registry.Node<StationCompleted>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationCompleted", global::System.Type.EmptyTypes),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(__writer),
            static __reader => new StationCompleted(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted(__visitor),
            null);
        __registry.Enum<GameplayMessageId>(new StateGraphName("SuperMetroid.Core.Rooms.GameplayMessageId", global::System.Type.EmptyTypes));
    }

    /// <summary>
    /// One descriptor is shared by the writer and the reader, so the type and field names they use
    /// cannot drift apart.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationCompleted_0 =
        new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.StationCompleted", "Message");
}
