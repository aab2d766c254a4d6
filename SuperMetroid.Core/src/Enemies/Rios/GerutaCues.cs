/*
 * Models the one-shot cues that Geruta's behavior emits as a closed set of two record cases:
 * PlaceFlames, which carries an int Below and a GerutaFlames value, and SwoopStartFinished, which
 * carries nothing. A receiver handles a cue by calling React with a GerutaCueReactions bundle.
 * Each case then forwards itself and the context to its own delegate, giving a typed switch
 * without casts. The private base constructor keeps the set of cases closed to the nested records.
 * Every type also takes part in the state graph: registering the base names it and registers both
 * cases. Each case writes and reads its data as a base block plus its own block, in a fixed order.
 */
using System.Numerics;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// One-shot outcomes produced by Geruta's authored behavior transitions.
/// </summary>
internal abstract partial record GerutaCue : IStateGraphNode
{
    internal sealed partial record PlaceFlames : GerutaCue, global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Descriptors for Below and Flames. The parenthesized pair labels the values when they are
        /// written as constructor arguments; the plain pair labels them when they are written as
        /// own fields.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_0 =
            new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCue+PlaceFlames", "Below");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_1 =
            new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCue+PlaceFlames", "Flames");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_0 =
            new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCue+PlaceFlames", "(Below)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_1 =
            new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaCue+PlaceFlames", "(Flames)");

        /// <summary>
        /// Init properties plus the matching Deconstruct below let `var (below, flames) = cue;`
        /// work as it would for a positional record.
        /// </summary>
        public PlaceFlames(int Below, GerutaFlames Flames)
        {
            this.Below = Below;
            this.Flames = Flames;
        }

        public int Below { get; init; }
        public GerutaFlames Flames { get; init; }

        public void Deconstruct(out int Below, out GerutaFlames Flames)
        {
            Below = this.Below;
            Flames = this.Flames;
        }

        /// <summary>
        /// Dispatches to the PlaceFlames handler; Ensure.NotNull checks the reactions argument by
        /// name before the delegate is invoked.
        /// </summary>
        internal override void React<TContext>(GerutaCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, "reactions").PlaceFlames(this, context);

        /// <summary>
        /// Writes Below as an int scalar and Flames as an enum under the argument labels, then the
        /// same two values as own fields, then the base's zero-field block. A matching reader must
        /// consume the blocks in this order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_0);
            __writer.WriteScalar<int>(Below);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_1);
            __writer.WriteEnum<GerutaFlames>(Flames);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Rios_GerutaCue(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_0);
            __writer.WriteScalar<int>(Below);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames_1);
            __writer.WriteEnum<GerutaFlames>(Flames);
        }

        /// <summary>
        /// No children, because Below and Flames are written as a scalar and an enum rather than as
        /// nodes.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// The base part is visited before the case's own part, mirroring the base-then-own layout.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(PlaceFlames)))
            {
                return;
            }

            __registry.Node<PlaceFlames>(
                new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaCue+PlaceFlames", global::System.Array.Empty<global::System.Type>()),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(__writer),
                __reader => new PlaceFlames(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue_PlaceFlames(__visitor),
                null);
            // Registered alongside the case because Flames is written with WriteEnum, so the enum
            // has a registered name wherever PlaceFlames is registered.
            __registry.Enum<GerutaFlames>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaFlames", global::System.Array.Empty<global::System.Type>()), false);
        }
    }

    internal sealed partial record SwoopStartFinished : GerutaCue, global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>
        /// Carries no data: the cue's type alone is the signal, so any two instances compare equal
        /// under record equality.
        /// </summary>
        public SwoopStartFinished()
        {
        }

        /// <summary>
        /// Restore constructor. The base constructor first records the object with Created and
        /// reads its zero-field block, then this body does the same for the case's own block,
        /// matching the base-then-own write order.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private SwoopStartFinished(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        /// <summary>
        /// Routes to the SwoopStartFinished handler after the null check on reactions.
        /// </summary>
        internal override void React<TContext>(GerutaCueReactions<TContext> reactions, TContext context) =>
            Ensure.NotNull(reactions, "reactions").SwoopStartFinished(this, context);

        /// <summary>
        /// Writes the base block first, then the case's own block; both declare zero fields, so the
        /// saved form is two empty blocks.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCue(__writer);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SwoopStartFinished)))
            {
                return;
            }

            // Registered with an empty type-argument array since the case is not generic; the
            // reader factory uses the private restore constructor above.
            __registry.Node<SwoopStartFinished>(
                new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaCue+SwoopStartFinished", global::System.Array.Empty<global::System.Type>()),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(__writer),
                __reader => new SwoopStartFinished(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue_SwoopStartFinished(__visitor),
                null);
        }
    }

    /// <summary>
    /// Private, so only the nested case records can derive, and React's cases stay limited to
    /// PlaceFlames and SwoopStartFinished.
    /// </summary>
    private GerutaCue()
    {
    }

    /// <summary>
    /// Double-dispatch entry point: callers hand over the reactions bundle and the context, and
    /// each case chooses its own delegate, so the call site needs no type test.
    /// </summary>
    internal abstract void React<TContext>(GerutaCueReactions<TContext> reactions, TContext context);

    /// <summary>
    /// Names the abstract base for the registry, then registers each case, so describing the base
    /// describes the whole hierarchy. Begin returning false stops this early.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(GerutaCue)))
        {
            return;
        }

        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Rios.GerutaCue), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaCue", global::System.Array.Empty<global::System.Type>()));
        global::SuperMetroid.Core.Enemies.Rios.GerutaCue.PlaceFlames.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Rios.GerutaCue.SwoopStartFinished.__StateRegister(__registry);
    }

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Written at the end of PlaceFlames' restore order; like the other base blocks it declares
    /// zero fields, since the base record has no state.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Rios_GerutaCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue(__visitor);
    }

    /// <summary>
    /// Reads the base's empty own-field block; the count must stay in step with the Fields(0)
    /// written by the base write methods.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Rios_GerutaCue(global::SuperMetroid.Core.IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Called by the case restore constructors through base(...). It records the new object with
    /// the reader and consumes the base's zero-field block before the case reads its own.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected GerutaCue(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
}
