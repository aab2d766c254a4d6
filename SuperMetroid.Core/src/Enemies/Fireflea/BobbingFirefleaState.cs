/*
 * Models a fireflea's bobbing flight state: its definition, a lower and upper Y bound and the
 * current vertical direction, with React letting a reaction table pick its handler by this
 * concrete state. Velocity is computed from the definition's speed and the direction each time it
 * is read, so it is never stored or saved. For the state graph, writing runs the base class's
 * fields first and then these four, the reader constructor restores them in that same order after
 * the base, and visiting reports only the definition as a child node.
 */
#nullable enable
namespace SuperMetroid.Core.Enemies.Fireflea;

public sealed partial class BobbingFirefleaState : FirefleaFlightState, IStateGraphNode
{
    /// <summary>
    /// Double dispatch: passes this instance to the reactions' BobbingFirefleaState handler, so
    /// behaviour is chosen by concrete state without type tests; Ensure.NotNull rejects a null
    /// reactions before any handler runs.
    /// </summary>
    internal override void React<TContext>(FirefleaFlightStateReactions<TContext> reactions, TContext context)
    {
        Ensure.NotNull(reactions).BobbingFirefleaState(this, context);
    }

    /// <summary>
    /// This constructor sets only the definition, so MinimumY, MaximumY and Direction keep their
    /// default values until assigned elsewhere in the assembly.
    /// </summary>
    internal BobbingFirefleaState(FirefleaFlight.Bobbing definition)
    {
        Definition = Ensure.NotNull(definition);
    }

    internal FirefleaFlight.Bobbing Definition { get; }

    public int MinimumY { get; internal set; }

    public int MaximumY { get; internal set; }

    internal global::SuperMetroid.Core.Spatial.VerticalDirection Direction { get; set; }

    /// <summary>
    /// Recomputed on every read from Definition.Speed and Direction, so setting Direction changes
    /// the velocity at once with no separate update.
    /// </summary>
    internal global::SuperMetroid.Core.Spatial.SignedSixteenSixteen Velocity
        => global::SuperMetroid.Core.Spatial.TowardDirection.Toward<global::SuperMetroid.Core.Spatial.SignedSixteenSixteen>(Definition.Speed, Direction);

    /// <summary>
    /// Base fields go first because the reader constructor runs base(__reader, __restore) before
    /// reading its own fields; changing the order on one side only would misalign every value that
    /// follows.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Fireflea_FirefleaFlightState(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The declared count must match the four Field/Write pairs below and the Fields(4) in the
        // reader constructor; a new property needs a pair at the same position on both sides.
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_0);
        __writer.Write(this.Definition);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_1);
        __writer.WriteScalar<int>(this.MinimumY);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_2);
        __writer.WriteScalar<int>(this.MaximumY);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_3);
        __writer.WriteEnum<global::SuperMetroid.Core.Spatial.VerticalDirection>(this.Direction);
    }

    /// <summary>
    /// Only Definition is visited as a child node; the bounds and direction are plain values
    /// written as scalars and an enum.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_0, this.Definition);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Fireflea_FirefleaFlightState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private BobbingFirefleaState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Reports the new instance to the reader before any of its own fields are read.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_0);
        this.Definition = __reader.Read<global::SuperMetroid.Core.Enemies.Fireflea.FirefleaFlight.Bobbing>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_1);
        this.MinimumY = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_2);
        this.MaximumY = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_3);
        this.Direction = __reader.ReadEnum<global::SuperMetroid.Core.Spatial.VerticalDirection>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered for this type, including the enum
        // below.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState)))
        {
            return;
        }

        __registry.Node<global::SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(__writer);
            },
            (__reader) => new global::SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState(__visitor);
            },
            default);
        // VerticalDirection is registered here because Direction is written and read with
        // WriteEnum and ReadEnum.
        __registry.Enum<global::SuperMetroid.Core.Spatial.VerticalDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.VerticalDirection"));
    }

    /// <summary>
    /// Each key pairs the full type name with a member name, and the writer and reader constructor
    /// use the same key for each value.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState", "Definition");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState", "MinimumY");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState", "MaximumY");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Fireflea_BobbingFirefleaState_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Fireflea.BobbingFirefleaState", "Direction");
}
