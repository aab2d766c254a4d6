/*
 * Turns a room collision type, plus the behavior that may carry a reaction, into one immutable
 * record that says what kind of block a level-data tile is. Callers then answer through a reader
 * interface instead of testing types. TryOf is the entry point. It returns a shared instance for
 * kinds that carry no data and builds a record holding the behavior's reaction for the others.
 * Whole groups every kind except the two extensions, and AsWholeBlock tells them apart. Each
 * record also writes itself to a state graph, is rebuilt from one, is visited, and registers its
 * name, writer, factory and enums with a registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
///     Maps the unwraped result of <see cref="RoomCollisionType"/> and <see cref="RoomBlockBehavior"/> to a facit result.
/// </summary>
public abstract partial record RoomBlockKind : IStateGraphNode
{
    /// <summary>
    ///     Answers according to the block kind.
    /// </summary>
    public abstract TAnswer Read<TAnswer>(IRoomBlockReader<TAnswer> reader);

    /// <summary>
    ///     This block as a whole block, or null if it is an extension.
    /// </summary>
    internal abstract Whole? AsWholeBlock { get; }

    /// <summary>
    /// Only derived types in this assembly can call this constructor, so the set of block kinds
    /// cannot be extended from outside it.
    /// </summary>
    private protected RoomBlockKind()
    {
    }

    /// <summary>
    ///     Attempts to map the block-level routing data to a block kind.
    ///     Collision types without a reaction map to a single instance; the others take their reaction from
    ///     <paramref name="behavior"/>.
    /// </summary>
    /// <param name="collision">The obtainable collision type.</param>
    /// <param name="behavior">The obtainable behavior.</param>
    /// <param name="kind">A concrete result.</param>
    /// <returns>True if the block got a concretised answer; false if the behavior lacks the reaction the collision type needs.</returns>
    /// <exception cref="InvalidOperationException">The collision type is undefined.</exception>
    public static bool TryOf(RoomCollisionType collision, RoomBlockBehavior behavior, [NotNullWhen(true)] out RoomBlockKind? kind)
    {
        // Kinds without data ignore behavior and resolve to their shared Instance. Kinds with a
        // reaction read the matching nullable member of behavior and yield null when it is absent,
        // which is how TryOf reports failure. For example, SpikeBlock with behavior.Spike null
        // leaves kind null, and the method returns false. ShootableAir and ShootableBlock pass
        // behavior.Shootable straight to the constructor, so those two arms never yield null. Any
        // value outside the listed cases, such as a number cast to RoomCollisionType, throws
        // instead of returning false.
        kind = collision switch
            {
                RoomCollisionType.Air => RoomBlockKind.Air.Instance,
                RoomCollisionType.Slope => RoomBlockKind.Slope.Instance,
                RoomCollisionType.HorizontalExtension => RoomBlockKind.HorizontalExtension.Instance,
                RoomCollisionType.VerticalExtension => RoomBlockKind.VerticalExtension.Instance,
                RoomCollisionType.UnrevealedAir => RoomBlockKind.UnrevealedAir.Instance,
                RoomCollisionType.SolidBlock => RoomBlockKind.SolidBlock.Instance,
                RoomCollisionType.DoorBlock => RoomBlockKind.DoorBlock.Instance,
                RoomCollisionType.SpikeAir => behavior.Spike is {} spike
                    ? new SpikeAir(spike)
                    : null,
                RoomCollisionType.SpikeBlock => behavior.Spike is {} spike
                    ? new SpikeBlock(spike)
                    : null,
                RoomCollisionType.SpecialAir => behavior.SpecialAir is {} specialAir
                    ? new SpecialAir(specialAir)
                    : null,
                RoomCollisionType.SpecialBlock => behavior.Special is {} special
                    ? new SpecialBlock(special)
                    : null,
                RoomCollisionType.ShootableAir => new ShootableAir(behavior.Shootable),
                RoomCollisionType.ShootableBlock => new ShootableBlock(behavior.Shootable),
                RoomCollisionType.BombableAir => behavior.Bombable is {} bombable
                    ? new BombableAir(bombable)
                    : null,
                RoomCollisionType.BombableBlock => behavior.Bombable is {} bombable
                    ? new BombableBlock(bombable)
                    : null,
                RoomCollisionType.GrappleBlock => behavior.Grapple is {} grapple
                    ? new GrappleBlock(grapple)
                    : null,
                _ => throw new InvalidOperationException($"Undefined collision kind {collision}."),
            };
        // The result and the out value always agree: true exactly when a record was produced,
        // which is the promise NotNullWhen(true) makes to callers about kind.
        return kind is not null;
    }

    /// <summary>
    ///     Unspeakably internal. Seriously.
    /// </summary>
    /// <param name="__writer">Unspeakably internal. Seriously.</param>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(IStateGraphWriter __writer)
    {
        // At the root, restore order consists only of the root's own empty block. Parameterless
        // kinds reach this through their restore-order chain, so the root block comes first for
        // them. Reaction-carrying kinds do not call it and append the root block last instead.
        __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
    }

    /// <summary>
    ///     Unspeakably internal. Seriously.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(IStateGraphWriter __writer)
    {
        // The root declares no serialized members, so its block is announced with a field count of
        // zero and nothing follows it.
        __writer.Fields(0);
    }

    /// <summary>
    ///     Unspeakably internal. Seriously.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(IStateGraphWriter __writer)
    {
        // Writes the same empty block as the own-only method. Kinds whose restore order starts
        // with their constructor argument call this last, to close out the root level after their
        // own and Whole's blocks.
        __writer.Fields(0);
    }

    /// <summary>
    ///     Unspeakably internal. Seriously.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    ///     Unspeakably internal. Seriously.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(IStateGraphVisitor __visitor)
    {
        // Visiting runs from the root level downward. The root holds no references, so this step
        // only forwards to its empty own-visit.
        __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__visitor);
    }

    /// <summary>
    ///     Unspeakably internal. Seriously.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(IStateGraphReader __reader)
    {
        // Consumes the root's empty block, a zero field count, mirroring what the own-write method
        // emits.
        __reader.Fields(0);
    }

    /// <summary>
    ///     Property-setting restore entry point.
    /// </summary>
    [SetsRequiredMembers]
    protected RoomBlockKind(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the new object to the reader before any field is read. Each level of the
        // constructor chain repeats this with the same object: restoring an Air reaches the reader
        // three times, from this constructor, then Whole's, then Air's.
        __reader.Created(this);
        // Reads the root's zero-count block. Base constructors run first, so reads go root, then
        // Whole, then the concrete kind. This matches the root-first order in which the
        // parameterless kinds' restore-order writers emit their three blocks.
        __reader.Fields(0);
    }

    /// <summary>
    /// Calls the created registration method for the type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        // Each nested record re-lists IStateGraphNode with its own explicit Describe. Through the
        // interface, a concrete instance therefore runs its own type's registration. This root
        // version calls the root registration, which also covers every nested type.
        __StateRegister(__registry);
    }

    /// <summary>
    ///     Register the type and its derived types. Run once.
    /// </summary>
    /// <param name="__registry"></param>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Everything below runs only when Begin answers true for the root type. A false answer
        // returns before anything is named or registered.
        if (!__registry.Begin(typeof(RoomBlockKind))) return;
        // The root is abstract, so it is only named, using its full nested-type name and no
        // generic arguments. It gets no write, create or visit entry like the concrete kinds.
        __registry.Name(typeof(RoomBlockKind), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind", Array.Empty<Type>()));
        // Registers the abstract Whole first and then the 16 concrete kinds, in the same order as
        // TryOf's switch. Each call is guarded by that type's own Begin check, so one already
        // begun is skipped without stopping the rest.
        Whole.__StateRegister(__registry);
        Air.__StateRegister(__registry);
        Slope.__StateRegister(__registry);
        HorizontalExtension.__StateRegister(__registry);
        VerticalExtension.__StateRegister(__registry);
        UnrevealedAir.__StateRegister(__registry);
        SolidBlock.__StateRegister(__registry);
        DoorBlock.__StateRegister(__registry);
        SpikeAir.__StateRegister(__registry);
        SpikeBlock.__StateRegister(__registry);
        SpecialAir.__StateRegister(__registry);
        SpecialBlock.__StateRegister(__registry);
        ShootableAir.__StateRegister(__registry);
        ShootableBlock.__StateRegister(__registry);
        BombableAir.__StateRegister(__registry);
        BombableBlock.__StateRegister(__registry);
        GrappleBlock.__StateRegister(__registry);
    }

    /// <summary>
    /// Builds record-style text. When PrintMembers adds nothing, the result is "RoomBlockKind { }",
    /// because no extra space is inserted before the closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(RoomBlockKind));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    
    /// <summary>
    /// The root contributes no text and returns false. That tells a derived PrintMembers not to put
    /// a comma before its first member, and tells ToString not to add a space.
    /// </summary>
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        return false;
    }
    
    public override int GetHashCode()
    {
        // The hash depends only on the runtime kind, through EqualityContract. Every instance of
        // one parameterless kind therefore hashes the same, matching Equals below.
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

    public virtual bool Equals(RoomBlockKind? other)
    {
        // The same reference is equal at once. Otherwise, two kinds are equal only when their
        // EqualityContract types match. So Air.Instance equals any Air built by the reader
        // constructor, while an Air and a Slope never compare equal.
        return (object) this == other || ((object?) other != null && EqualityContract == other.EqualityContract);
    }
    
    /// <summary>
    /// Copy constructor used when a with-expression copies a derived record. The root has no state
    /// to copy.
    /// </summary>
    protected RoomBlockKind(RoomBlockKind original)
    {
    }

    /// <summary>
    ///     There will always be full-block behaviour if a valid block is present. <see cref="RoomCollisionType"/> maps 1:1.
    /// </summary>
    /// <remarks>Answer shares parent.</remarks>
    public abstract partial record Whole : RoomBlockKind, IStateGraphNode
    {
        /// <summary>
        ///     Answers uniformly according to the block kind.
        /// </summary>
        /// <param name="reader"></param>
        /// <typeparam name="TAnswer"></typeparam>
        /// <returns></returns>
        public abstract TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader);

        /// <summary>
        /// Every concrete kind overrides this again, so a live instance never reports typeof(Whole)
        /// here. Whole itself is abstract.
        /// </summary>
        protected override Type EqualityContract => typeof(Whole);
        
        /// <summary>
        /// Only derived types in this assembly can call this, so outside code cannot add new
        /// whole-block kinds.
        /// </summary>
        private protected Whole() : base()
        { 
        }

        public sealed override TAnswer Read<TAnswer>(IRoomBlockReader<TAnswer> reader)
        {
            // C# member lookup prefers the Read overload declared on Whole over this override of
            // the root method. A room-block reader is therefore answered by the concrete kind's
            // whole-block Read. Sealing keeps every whole kind from answering the two reader types
            // differently.
            return Read(reader);
        }
        
        /// <summary>
        /// Every whole kind reports itself. Only the two extension records answer null, so a null
        /// result identifies an extension.
        /// </summary>
        internal sealed override Whole AsWholeBlock => this;
        
        /// <summary>
        ///     Unspeakably internal. Seriously.
        /// </summary>
        protected new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(IStateGraphWriter __writer)
        {
            // Supertype fields are emitted before this type's own.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
            // Whole appends its own empty block after the root's. A parameterless concrete kind
            // therefore emits two zero-count blocks before its own.
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
        }
    
        /// <summary>
        ///     Unspeakably internal. Seriously.
        /// </summary>
        protected new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(IStateGraphWriter __writer)
        {
            // Whole declares no serialized members, so its block is a bare zero count.
            __writer.Fields(0);
        }

        /// <summary>
        ///     Unspeakably internal. Seriously.
        /// </summary>
        protected new void __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(IStateGraphWriter __writer)
        {
            // Called by the reaction-carrying kinds, which write their own fields first and then
            // append Whole's empty block and the root's.
            __writer.Fields(0);
        }

        /// <summary>
        ///     Unspeakably internal. Seriously.
        /// </summary>
        protected new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(IStateGraphVisitor __visitor)
        {
        }
    
        /// <summary>
        ///     Unspeakably internal. Seriously.
        /// </summary>
        protected new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(IStateGraphVisitor __visitor)
        {
            // Root level first, then Whole's empty own-visit. Concrete kinds run this before their
            // own visit step.
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
        }

        /// <summary>
        ///     Unspeakably internal. Seriously.
        /// </summary>
        protected new void __StateRestoreOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(IStateGraphReader __reader)
        {
            // Consumes Whole's empty block, the counterpart of its own-write.
            __reader.Fields(0);
        }
        
        /// <summary>
        ///     Property-setting restore entry point — see base.
        /// </summary>
        [SetsRequiredMembers]
        protected Whole(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            // By now the root constructor has passed this object to the reader and read the root
            // block. This is the second Created call and the second zero-count read for the same
            // object.
            __reader.Created(this);
            __reader.Fields(0);
        }
        
        /// <summary>
        /// Calls the created registration method for the type.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            // Registers Whole alone, not its subtypes. The full set is registered from the root
            // registration.
            __StateRegister(__registry);
        }

        /// <summary>
        ///     Register the type. Run once.
        /// </summary>
        /// <param name="__registry"></param>
        internal static new void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Whole))) return;
            // Like the root, Whole is only named. It cannot be instantiated, so it has no create
            // or write entry.
            __registry.Name(typeof(Whole), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+Whole", Array.Empty<Type>()));
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Uses Whole's short name. Each concrete kind overrides ToString again, so its own
            // name is printed instead.
            builder.Append(nameof(Whole));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            // Adds nothing to the root's output, so parameterless kinds still end up with false
            // and print just their name and braces.
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            // Adds nothing to the hash. EqualityContract alone decides it at this level.
            return base.GetHashCode();
        }

        public virtual bool Equals(Whole? other)
        {
            // Defers to the root's type check. EqualityContract is virtual, so an Air and a Slope
            // seen as Whole still compare unequal.
            return (object) this == other || (base.Equals(other));
        }
        
        /// <summary>
        /// Copy constructor chained to the root for with-expressions. Whole holds nothing to copy.
        /// </summary>
        protected Whole(Whole original)
            : base(original)
        {
        }
    }   
    
    /// <summary>
    /// Does nothing at all. Single instance.
    /// </summary>
    public sealed partial record Air : Whole, IStateGraphNode
    {
        /// <summary>
        /// Shared instance that TryOf returns for RoomCollisionType.Air, whatever the behavior. The
        /// parameterless constructor is private, so outside code cannot create an Air. The reader
        /// constructor can still build further Air objects, and they compare equal to this one.
        /// </summary>
        public static Air Instance { get; } = new();

        /// <summary>
        /// Static initializers run in textual order, so Instance is created before Mark is called
        /// with typeof(Air) during the type's static initialization.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(Air));

        /// <summary>
        /// Gives Air its own equality identity. This is all that separates it from the other
        /// parameterless kinds in Equals and GetHashCode.
        /// </summary>
        protected override Type EqualityContract => typeof(Air);
        
        private Air() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Parameterless kinds call the reader method that matches their kind, with no
            // arguments. The reader is passed through Ensure.NotNull first.
            return Ensure.NotNull(reader, nameof(reader)).Air();
        }
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(IStateGraphWriter __writer)
        {
            // Emits root, Whole and Air blocks in that order, three zero counts in total. This is
            // the same order in which the base-first reader constructors read them back.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(IStateGraphWriter __writer)
        {
            // Air declares no serialized members, so its own block is empty.
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(IStateGraphVisitor __visitor)
        {
            // Visits the root and Whole levels first. Air's own visit step is empty.
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(__visitor);
        }

        [SetsRequiredMembers]
        private Air(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            // Third Created call and third zero-count read for the same object, after the root and
            // Whole constructors have done theirs. When the registry's factory builds an Air, the
            // restore argument is default.
            __reader.Created(this);
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            // Reached through the interface on an Air instance. It registers Air alone, not the
            // rest of the hierarchy.
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns before registering anything when Begin answers false for Air.
            if (!__registry.Begin(typeof(Air))) return;
            // The node gets the full nested name and a writer that emits the three zero-count
            // blocks. It also gets a factory that rebuilds through the private reader constructor
            // with a default restore argument, a visitor that walks root to Air, and null as the
            // last argument.
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+Air", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(__writer);
                },
                (__reader) => new Air(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Air(visitor);
                },
                null);
            // Adds a catalog entry for Air that exposes its Instance property by name, with a
            // getter returning the shared object.
            __registry.Catalog(typeof(Air), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+Air", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Prints "Air { }". PrintMembers adds nothing and returns false, so no space goes
            // before the closing brace.
            builder.Append(nameof(Air));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            // Hash of the Air type alone, so Instance and any restored Air hash the same.
            return base.GetHashCode();
        }

        public bool Equals(Air? other)
        {
            // Reference match, or the same EqualityContract. Air carries no data, so any two Air
            // objects are equal.
            return (object) this == other || (base.Equals(other));
        }
        
        /// <summary>
        /// Copy constructor used by with-expressions on Air. There is nothing to copy.
        /// </summary>
        private Air(Air original)
            : base(original)
        {
        }
    }
    
    /// <summary>
    /// All slope blocks (non-special) are generic. Single instance.
    /// </summary>
    public sealed partial record Slope : Whole, IStateGraphNode
    {
        /// <summary>
        /// Shared instance that TryOf returns for every RoomCollisionType.Slope, regardless of
        /// behavior. One object stands for all non-special slopes.
        /// </summary>
        public static Slope Instance { get; } = new();

        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(Slope));

        /// <summary>
        /// Separates slopes from the other data-free kinds in equality and hashing.
        /// </summary>
        protected override Type EqualityContract => typeof(Slope);
        
        private Slope() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Slope carries no data, so a reader cannot tell one slope block from another through
            // this call.
            return Ensure.NotNull(reader, nameof(reader)).Slope();
        }
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(IStateGraphWriter __writer)
        {
            // Emits the same three zero-count blocks as Air: root, Whole, then Slope.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(IStateGraphVisitor __visitor)
        {
            // Root and Whole are visited before Slope's empty own step.
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(__visitor);
        }

        [SetsRequiredMembers]
        private Slope(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            // A restored slope reaches the reader once per level: root, Whole, then here, each
            // followed by a zero-count read.
            __reader.Created(this);
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Slope))) return;
            // Registered with the same shape as Air: the full nested name, a writer for the three
            // empty blocks, a factory through the private reader constructor, and a visitor.
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+Slope", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(__writer);
                },
                (__reader) => new Slope(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Slope(visitor);
                },
                null);
            // Catalog entry exposing Slope.Instance under the member name Instance.
            __registry.Catalog(typeof(Slope), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+Slope", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Prints "Slope { }", since no members follow the name.
            builder.Append(nameof(Slope));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(Slope? other)
        {
            // Any two Slope objects are equal, because only their type is compared.
            return (object) this == other || (base.Equals(other));
        }
        
        private Slope(Slope original)
            : base(original)
        {
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.HorizontalExtension"/>. Single instance.
    /// </summary>
    public sealed partial record HorizontalExtension : RoomBlockKind, IStateGraphNode
    {
        /// <summary>
        /// Shared instance that TryOf returns for RoomCollisionType.HorizontalExtension. Behavior
        /// is ignored.
        /// </summary>
        public static HorizontalExtension Instance { get; } = new();

        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(HorizontalExtension));

        /// <summary>
        /// This record derives from the root directly, not from Whole. It is not a whole block and
        /// offers no whole-block Read.
        /// </summary>
        protected override Type EqualityContract => typeof(HorizontalExtension);
        
        private HorizontalExtension() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IRoomBlockReader<TAnswer> reader)
        {
            // Only the room-block reader is offered here, and it is asked for the horizontal
            // extension answer with no arguments.
            return Ensure.NotNull(reader, nameof(reader)).HorizontalExtension();
        }
        
        /// <summary>
        /// Null because an extension is not a whole block. This and VerticalExtension are the two
        /// kinds that answer null.
        /// </summary>
        internal override Whole? AsWholeBlock => null;
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(IStateGraphWriter __writer)
        {
            // Emits only two zero-count blocks, root then this type, because there is no Whole
            // level in between.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(IStateGraphVisitor __visitor)
        {
            // Visits the root level and then the empty own level, with no Whole step.
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(__visitor);
        }

        [SetsRequiredMembers]
        private HorizontalExtension(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            // Second Created call and second zero-count read, after the root constructor's, since
            // this chain has only two levels.
            __reader.Created(this);
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false. Otherwise it registers a node and catalog
            // entry in the same way as Air.
            if (!__registry.Begin(typeof(HorizontalExtension))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+HorizontalExtension", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(__writer);
                },
                (__reader) => new HorizontalExtension(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_HorizontalExtension(visitor);
                },
                null);
            // Catalog entry exposing HorizontalExtension.Instance by name.
            __registry.Catalog(typeof(HorizontalExtension), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+HorizontalExtension", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Prints "HorizontalExtension { }".
            builder.Append(nameof(HorizontalExtension));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(HorizontalExtension? other)
        {
            // Every HorizontalExtension equals every other. It never equals VerticalExtension,
            // whose EqualityContract differs.
            return (object) this == other || (base.Equals(other));
        }
        
        private HorizontalExtension(HorizontalExtension original)
            : base(original)
        {
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.VerticalExtension"/>. Single instance.
    /// </summary>
    public sealed partial record VerticalExtension : RoomBlockKind, IStateGraphNode
    {
        /// <summary>
        /// Shared instance for RoomCollisionType.VerticalExtension. Like its horizontal
        /// counterpart, it sits directly under the root rather than under Whole.
        /// </summary>
        public static VerticalExtension Instance { get; } = new();

        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(VerticalExtension));

        protected override Type EqualityContract => typeof(VerticalExtension);
        
        private VerticalExtension() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IRoomBlockReader<TAnswer> reader)
        {
            // Answers through the room-block reader's vertical extension method with no arguments.
            return Ensure.NotNull(reader, nameof(reader)).VerticalExtension();
        }
        
        /// <summary>
        /// Null, as for HorizontalExtension: this kind has no whole-block view.
        /// </summary>
        internal override Whole? AsWholeBlock => null;
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(IStateGraphWriter __writer)
        {
            // Root block, then own block: two zero counts.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(IStateGraphVisitor __visitor)
        {
            // Visits the root and then its own empty level.
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(__visitor);
        }

        [SetsRequiredMembers]
        private VerticalExtension(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            __reader.Created(this);
            // Two-level restore: the root constructor, then this one, each passing the object to
            // the reader and reading a zero count.
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for VerticalExtension.
            if (!__registry.Begin(typeof(VerticalExtension))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+VerticalExtension", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(__writer);
                },
                (__reader) => new VerticalExtension(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_VerticalExtension(visitor);
                },
                null);
            // Catalog entry exposing VerticalExtension.Instance by name.
            __registry.Catalog(typeof(VerticalExtension), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+VerticalExtension", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(VerticalExtension));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(VerticalExtension? other)
        {
            // Reference match or the same type. The kind carries no data.
            return (object) this == other || (base.Equals(other));
        }
        
        private VerticalExtension(VerticalExtension original)
            : base(original)
        {
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.UnrevealedAir"/>. Single instance.
    /// </summary>
    public sealed partial record UnrevealedAir : Whole, IStateGraphNode
    {
        /// <summary>
        /// Shared instance that TryOf returns for RoomCollisionType.UnrevealedAir. Behavior is not
        /// consulted.
        /// </summary>
        public static new UnrevealedAir Instance { get; } = new();

        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(UnrevealedAir));

        /// <summary>
        /// Distinct from Air's contract, so UnrevealedAir and Air never compare equal even though
        /// neither carries data.
        /// </summary>
        protected override Type EqualityContract => typeof(UnrevealedAir);
        
        private UnrevealedAir() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Answers through the reader's UnrevealedAir method, separately from the Air answer.
            return Ensure.NotNull(reader, nameof(reader)).UnrevealedAir();
        }
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(IStateGraphWriter __writer)
        {
            // Root, Whole, then its own zero-count block.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(__visitor);
        }

        [SetsRequiredMembers]
        private UnrevealedAir(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            __reader.Created(this);
            // Third zero-count read in the chain: root, Whole, then UnrevealedAir.
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for UnrevealedAir.
            if (!__registry.Begin(typeof(UnrevealedAir))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+UnrevealedAir", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(__writer);
                },
                (__reader) => new UnrevealedAir(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_UnrevealedAir(visitor);
                },
                null);
            // Catalog entry exposing UnrevealedAir.Instance by name.
            __registry.Catalog(typeof(UnrevealedAir), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+UnrevealedAir", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Prints "UnrevealedAir { }".
            builder.Append(nameof(UnrevealedAir));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(UnrevealedAir? other)
        {
            // Any two UnrevealedAir objects are equal, since only the type is compared.
            return (object) this == other || (base.Equals(other));
        }
        
        private UnrevealedAir(UnrevealedAir original)
            : base(original)
        {
        }
    }

    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.SolidBlock"/>. Single instance.
    /// </summary>
    public sealed partial record SolidBlock : Whole, IStateGraphNode
    {
        /// <summary>
        /// Shared instance for RoomCollisionType.SolidBlock. TryOf ignores behavior for it.
        /// </summary>
        public static SolidBlock Instance { get; } = new();

        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SolidBlock));

        /// <summary>
        /// Identity used by equality and hashing to tell solid blocks from the other data-free
        /// kinds.
        /// </summary>
        protected override Type EqualityContract => typeof(SolidBlock);
        
        private SolidBlock() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Answers through the reader's SolidBlock method with no arguments.
            return Ensure.NotNull(reader, nameof(reader)).SolidBlock();
        }
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(IStateGraphWriter __writer)
        {
            // Root, Whole, then its own zero-count block, in the order the reader constructors
            // consume them.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(__visitor);
        }

        [SetsRequiredMembers]
        private SolidBlock(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            __reader.Created(this);
            // Last of three zero-count reads for a restored SolidBlock.
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for SolidBlock.
            if (!__registry.Begin(typeof(SolidBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SolidBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(__writer);
                },
                (__reader) => new SolidBlock(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SolidBlock(visitor);
                },
                null);
            // Catalog entry exposing SolidBlock.Instance by name.
            __registry.Catalog(typeof(SolidBlock), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SolidBlock", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Prints "SolidBlock { }".
            builder.Append(nameof(SolidBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(SolidBlock? other)
        {
            // Any two SolidBlock objects are equal.
            return (object) this == other || (base.Equals(other));
        }
        
        private SolidBlock(SolidBlock original)
            : base(original)
        {
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.DoorBlock"/>. Single instance.
    /// </summary>
    public sealed partial record DoorBlock : Whole, IStateGraphNode
    {
        /// <summary>
        /// Shared instance for RoomCollisionType.DoorBlock. The record has no members, so nothing
        /// about a particular door is stored in this kind.
        /// </summary>
        public static DoorBlock Instance { get; } = new();

        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DoorBlock));

        protected override Type EqualityContract => typeof(DoorBlock);
        
        private DoorBlock() : base()
        {            
        }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Answers through the reader's DoorBlock method with no arguments.
            return Ensure.NotNull(reader, nameof(reader)).DoorBlock();
        }
        
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(IStateGraphWriter __writer)
        {
            // Root, Whole, then its own zero-count block.
            __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(__visitor);
        }

        [SetsRequiredMembers]
        private DoorBlock(IStateGraphReader __reader, StateGraphRestore __restore)
            : base(__reader, __restore)
        {
            __reader.Created(this);
            // Last of three zero-count reads for a restored DoorBlock.
            __reader.Fields(0);
        }
        
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for DoorBlock.
            if (!__registry.Begin(typeof(DoorBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+DoorBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(__writer);
                },
                (__reader) => new DoorBlock(__reader, default),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_DoorBlock(visitor);
                },
                null);
            // Catalog entry exposing DoorBlock.Instance by name.
            __registry.Catalog(typeof(DoorBlock), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+DoorBlock", Array.Empty<Type>()), [new StateGraphCatalogMember(nameof(Instance), () => Instance)]);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Prints "DoorBlock { }".
            builder.Append(nameof(DoorBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(DoorBlock? other)
        {
            // Any two DoorBlock objects are equal.
            return (object) this == other || (base.Equals(other));
        }
        
        private DoorBlock(DoorBlock original)
            : base(original)
        {
        }
    }

    
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.SpikeAir"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record SpikeAir : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a spike air block with the given reaction to spikes.
        /// </summary>
        public SpikeAir(SpikeReaction Reaction)
            {
                // Stores the reaction through the init accessor. TryOf calls this with
                // behavior.Spike when the collision type is SpikeAir.
                this.Reaction = Reaction;
            }

        /// <summary>
        /// Gives SpikeAir its own identity, so a SpikeAir and a SpikeBlock holding the same
        /// reaction still compare unequal.
        /// </summary>
        protected override Type EqualityContract => typeof(SpikeAir);
        
        /// <summary>
        ///     Reaction to spikes.
        /// </summary>
        public SpikeReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Passes Reaction to the reader, so the answer can depend on the spike reaction as
            // well as on the kind.
            return Ensure.NotNull(reader, nameof(reader)).SpikeAir(Reaction);
        }
        
        /// <summary>
        /// Field descriptor for the Reaction member in this type's own block.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpikeAir", "Reaction");
        /// <summary>
        /// Field descriptor for the same value written as a constructor argument. Its name is
        /// Reaction in parentheses, which sets it apart from the member descriptor above.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpikeAir", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(IStateGraphWriter __writer)
        {
            // Opens the argument block with a count of one. Unlike the parameterless kinds, this
            // writer starts with the most derived level instead of the root.
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir_0);
            // Reaction is written here as the argument and again in the own block below, so each
            // SpikeAir carries the value twice in the stream.
            __writer.WriteEnum(Reaction);
            // Own block: a count of one, the member descriptor, then the same enum value.
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(__writer);
            // Whole's empty block follows the own block.
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            // The root's empty block comes last. The full sequence is argument, SpikeAir own,
            // Whole, root.
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(IStateGraphVisitor __visitor)
        {
            // Visiting still runs root, Whole, then own. The own step is empty because Reaction is
            // an enum value.
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for SpikeAir.
            if (!__registry.Begin(typeof(SpikeAir))) return;
            // Registers a node whose factory rebuilds through a reader constructor given a default
            // restore argument. There is no catalog entry, because SpikeAir has no shared
            // instance.
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpikeAir", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(__writer);
                },
                (__reader) => new SpikeAir(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeAir(visitor);
                },
                null);
            // Registers the SpikeReaction enum under its full name, passing false for the flag.
            // SpikeBlock registers the same enum under the same name.
            __registry.Enum<SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(SpikeAir));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            // Root and Whole print nothing and return false, so no comma is added. The text
            // becomes "SpikeAir { Reaction = ", then the enum's name, then " }".
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            // Returning true makes ToString insert a space before the closing brace.
            return true;
        }
        
        public override int GetHashCode()
        {
            // Combines the type hash with the reaction's hash. With base hash h and reaction hash
            // r, the result is h * -1521134295 + r. Two SpikeAir records with equal reactions
            // therefore hash the same.
            return base.GetHashCode() * -1521134295 + EqualityComparer<SpikeReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(SpikeAir? other)
        {
            // Needs both the same EqualityContract and equal reactions. New SpikeAir(r) equals
            // another new SpikeAir(r) but not new SpikeBlock(r). The base check returning true
            // also guarantees that other is not null before other.Reaction is read.
            return (object) this == other || (base.Equals(other) && EqualityComparer<SpikeReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private SpikeAir(SpikeAir original)
            : base(original)
        {
            // Copies Reaction for with-expressions. Any init assignment in the with-expression
            // then replaces it.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out SpikeReaction Reaction)
        {
            // Lets positional patterns such as SpikeAir(var reaction) pull out the reaction.
            Reaction = this.Reaction;
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.SpikeBlock"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record SpikeBlock : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a spike block with the given reaction to spikes.
        /// </summary>
        public SpikeBlock(SpikeReaction Reaction)
            {
                // TryOf calls this with behavior.Spike when the collision type is SpikeBlock. The
                // same Spike member feeds SpikeAir.
                this.Reaction = Reaction;
            }

        /// <summary>
        /// Separate from SpikeAir's contract, so the air and block forms never compare equal.
        /// </summary>
        protected override Type EqualityContract => typeof(SpikeBlock);
        
        /// <summary>
        ///     Reaction to spikes.
        /// </summary>
        public SpikeReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // Whole-block readers receive the reaction along with the SpikeBlock kind.
            return Ensure.NotNull(reader, nameof(reader)).SpikeBlock(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpikeBlock", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpikeBlock", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock_0);
            // Same sequence as SpikeAir: argument, own block with the value again, then Whole's
            // and the root's empty blocks.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            // Root and Whole are visited first. The own step has nothing to visit.
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for SpikeBlock.
            if (!__registry.Begin(typeof(SpikeBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpikeBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(__writer);
                },
                (__reader) => new SpikeBlock(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpikeBlock(visitor);
                },
                null);
            // Registers SpikeReaction again under the same name that SpikeAir uses.
            __registry.Enum<SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(SpikeBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            // Returning true after "Reaction = " and the enum name gives "SpikeBlock { Reaction =
            // ", the name, then " }".
            return true;
        }
        
        public override int GetHashCode()
        {
            // Same formula as SpikeAir. Only the EqualityContract part of the hash differs between
            // the two.
            return base.GetHashCode() * -1521134295 + EqualityComparer<SpikeReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(SpikeBlock? other)
        {
            // Equal only to another SpikeBlock whose reaction matches.
            return (object) this == other || (base.Equals(other) && EqualityComparer<SpikeReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private SpikeBlock(SpikeBlock original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out SpikeReaction Reaction)
        {
            // Positional deconstruction of the single reaction.
            Reaction = this.Reaction;
        }
    }
    
    /// <summary>
    /// Represents <see cref="RoomCollisionType.SpecialAir"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record SpecialAir : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a special air block with the given reaction.
        /// </summary>
        public SpecialAir(SpecialAirReaction Reaction)
            {
                // TryOf passes behavior.SpecialAir here. When that value is missing, TryOf returns
                // false instead of constructing this record.
                this.Reaction = Reaction;
            }

        /// <summary>
        /// Keeps SpecialAir apart from SpecialBlock and the other reaction kinds in equality.
        /// </summary>
        protected override Type EqualityContract => typeof(SpecialAir);
        
        /// <summary>
        ///     The intrinsic reaction of the block.
        /// </summary>
        public SpecialAirReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives a SpecialAirReaction, a different enum type from the one
            // SpecialBlock carries.
            return Ensure.NotNull(reader, nameof(reader)).SpecialAir(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpecialAir", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpecialAir", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir_0);
            // Writes the reaction as the argument, then again in the own block, followed by
            // Whole's and the root's empty blocks.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            // Own visit is empty, since the only member is an enum value.
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for SpecialAir.
            if (!__registry.Begin(typeof(SpecialAir))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpecialAir", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(__writer);
                },
                (__reader) => new SpecialAir(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialAir(visitor);
                },
                null);
            // Registers SpecialAirReaction. Within these records, SpecialAir is the only one that
            // registers it.
            __registry.Enum<SpecialAirReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(SpecialAir));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            // The text comes from the enum's ToString, so a value with no declared name prints as
            // its number.
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // Type hash times -1521134295, plus the reaction's hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<SpecialAirReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(SpecialAir? other)
        {
            // Equal only to another SpecialAir whose reaction matches.
            return (object) this == other || (base.Equals(other) && EqualityComparer<SpecialAirReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private SpecialAir(SpecialAir original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out SpecialAirReaction Reaction)
        {
            Reaction = this.Reaction;
        }
    }
    
    /// <summary>
    /// Represents <see cref="RoomCollisionType.SpecialBlock"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record SpecialBlock : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a special block with the given reaction.
        /// </summary>
        public SpecialBlock(SpecialBlockReaction Reaction)
            {
                // Built by TryOf from behavior.Special, not from behavior.SpecialAir, and only
                // when that member is present.
                this.Reaction = Reaction;
            }

        /// <summary>
        /// Keeps SpecialBlock apart from SpecialAir in equality even where their reaction values
        /// have the same number.
        /// </summary>
        protected override Type EqualityContract => typeof(SpecialBlock);
        
        /// <summary>
        ///     The intrinsic reaction of the block.
        /// </summary>
        public SpecialBlockReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives the SpecialBlockReaction together with the kind.
            return Ensure.NotNull(reader, nameof(reader)).SpecialBlock(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpecialBlock", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpecialBlock", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock_0);
            // Argument block first, then own, Whole and root blocks, as in the other
            // reaction-carrying kinds.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for SpecialBlock.
            if (!__registry.Begin(typeof(SpecialBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+SpecialBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(__writer);
                },
                (__reader) => new SpecialBlock(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_SpecialBlock(visitor);
                },
                null);
            // Registers SpecialBlockReaction under its full name.
            __registry.Enum<SpecialBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(SpecialBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // Type hash times -1521134295, plus the reaction's hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<SpecialBlockReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(SpecialBlock? other)
        {
            // Equal only to another SpecialBlock with an equal reaction.
            return (object) this == other || (base.Equals(other) && EqualityComparer<SpecialBlockReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private SpecialBlock(SpecialBlock original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out SpecialBlockReaction Reaction)
        {
            Reaction = this.Reaction;
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.ShootableAir"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record ShootableAir : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a shootable air block with the given reaction.
        /// </summary>
        public ShootableAir(ShootableReaction Reaction)
            {
                // TryOf always reaches this for ShootableAir, because behavior.Shootable is passed
                // without a presence check.
                this.Reaction = Reaction;
            }

        protected override Type EqualityContract => typeof(ShootableAir);
        
        /// <summary>
        ///     The intrinsic reaction of the block.
        /// </summary>
        public ShootableReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives the ShootableReaction together with the air kind.
            return Ensure.NotNull(reader, nameof(reader)).ShootableAir(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+ShootableAir", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+ShootableAir", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir_0);
            // Argument, own, Whole, root: the same block order as the other reaction-carrying
            // kinds.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for ShootableAir.
            if (!__registry.Begin(typeof(ShootableAir))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+ShootableAir", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(__writer);
                },
                (__reader) => new ShootableAir(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableAir(visitor);
                },
                null);
            // Registers ShootableReaction. ShootableBlock registers it again under the same name.
            __registry.Enum<ShootableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(ShootableAir));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // With base hash h and reaction hash r, the result is h * -1521134295 + r.
            return base.GetHashCode() * -1521134295 + EqualityComparer<ShootableReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(ShootableAir? other)
        {
            // Equal only to another ShootableAir with an equal reaction, never to a
            // ShootableBlock.
            return (object) this == other || (base.Equals(other) && EqualityComparer<ShootableReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private ShootableAir(ShootableAir original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out ShootableReaction Reaction)
        {
            Reaction = this.Reaction;
        }
    }
    
    /// <summary>
    ///     Represents <see cref="RoomCollisionType.ShootableBlock"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record ShootableBlock : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a shootable block with the given reaction.
        /// </summary>
        public ShootableBlock(ShootableReaction Reaction)
            {
                // Like ShootableAir, TryOf always builds this from behavior.Shootable, so this
                // collision type never makes TryOf return false.
                this.Reaction = Reaction;
            }

        protected override Type EqualityContract => typeof(ShootableBlock);
        
        /// <summary>
        ///     The intrinsic reaction of the block.
        /// </summary>
        public ShootableReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives the ShootableReaction together with the block kind.
            return Ensure.NotNull(reader, nameof(reader)).ShootableBlock(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+ShootableBlock", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+ShootableBlock", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock_0);
            // The value is written as the argument and again in the own block, before the Whole
            // and root blocks.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for ShootableBlock.
            if (!__registry.Begin(typeof(ShootableBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+ShootableBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(__writer);
                },
                (__reader) => new ShootableBlock(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_ShootableBlock(visitor);
                },
                null);
            // Second registration of ShootableReaction under the same name.
            __registry.Enum<ShootableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(ShootableBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // Type hash times -1521134295, plus the reaction's hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<ShootableReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(ShootableBlock? other)
        {
            // Equal only to another ShootableBlock with an equal reaction.
            return (object) this == other || (base.Equals(other) && EqualityComparer<ShootableReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private ShootableBlock(ShootableBlock original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out ShootableReaction Reaction)
        {
            Reaction = this.Reaction;
        }
    }

    /// <summary>
    ///     Represents <see cref="RoomCollisionType.BombableAir"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record BombableAir : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a bombable air block with the given reaction.
        /// </summary>
        public BombableAir(BombableReaction Reaction)
            {
                // TryOf passes behavior.Bombable here. BombableBlock is fed from the same member,
                // and a missing value makes TryOf fail for both.
                this.Reaction = Reaction;
            }

        protected override Type EqualityContract => typeof(BombableAir);
        
        /// <summary>
        ///     The intrinsic reaction of the block.
        /// </summary>
        public BombableReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives the BombableReaction together with the air kind.
            return Ensure.NotNull(reader, nameof(reader)).BombableAir(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+BombableAir", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+BombableAir", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir_0);
            // Argument, own, Whole, root block order.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for BombableAir.
            if (!__registry.Begin(typeof(BombableAir))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+BombableAir", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(__writer);
                },
                (__reader) => new BombableAir(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableAir(visitor);
                },
                null);
            // Registers BombableReaction. BombableBlock registers it again under the same name.
            __registry.Enum<BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(BombableAir));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // Type hash times -1521134295, plus the reaction's hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<BombableReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(BombableAir? other)
        {
            // Equal only to another BombableAir with an equal reaction.
            return (object) this == other || (base.Equals(other) && EqualityComparer<BombableReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private BombableAir(BombableAir original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out BombableReaction Reaction)
        {
            Reaction = this.Reaction;
        }
    }

    /// <summary>
    ///     Represents <see cref="RoomCollisionType.BombableBlock"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record BombableBlock : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a bombable block with the given reaction.
        /// </summary>
        public BombableBlock(BombableReaction Reaction)
            {
                // Built by TryOf from behavior.Bombable when the collision type is BombableBlock.
                this.Reaction = Reaction;
            }

        protected override Type EqualityContract => typeof(BombableBlock);
        
        /// <summary>
        ///     The intrinsic reaction of the block.
        /// </summary>
        public BombableReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives the BombableReaction together with the block kind.
            return Ensure.NotNull(reader, nameof(reader)).BombableBlock(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+BombableBlock", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+BombableBlock", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock_0);
            // Argument, own, Whole, root block order, with the reaction written twice.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for BombableBlock.
            if (!__registry.Begin(typeof(BombableBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+BombableBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(__writer);
                },
                (__reader) => new BombableBlock(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_BombableBlock(visitor);
                },
                null);
            // Second registration of BombableReaction under the same name.
            __registry.Enum<BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(BombableBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // Type hash times -1521134295, plus the reaction's hash.
            return base.GetHashCode() * -1521134295 + EqualityComparer<BombableReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(BombableBlock? other)
        {
            // Equal only to another BombableBlock with an equal reaction.
            return (object) this == other || (base.Equals(other) && EqualityComparer<BombableReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private BombableBlock(BombableBlock original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out BombableReaction Reaction)
        {
            // Positional deconstruction of the single reaction.
            Reaction = this.Reaction;
        }
    }

    /// <summary>
    ///     Represents <see cref="RoomCollisionType.GrappleBlock"/>.
    /// </summary>
    /// <see cref="Reaction"/>
    public sealed partial record GrappleBlock : Whole, IStateGraphNode
    {
        /// <summary>
        ///     Constructs a grapple block with the given reaction.
        /// </summary>
        public GrappleBlock(GrappleReaction Reaction)
            {
                // Only a block form exists. TryOf maps RoomCollisionType.GrappleBlock to this
                // record when behavior.Grapple is present, and there is no grapple air kind.
                this.Reaction = Reaction;
            }

        /// <summary>
        /// Distinct identity for grapple blocks in equality and hashing.
        /// </summary>
        protected override Type EqualityContract => typeof(GrappleBlock);
        
        /// <summary>
        /// The intrinsic reaction of the block.
        /// </summary>
        public GrappleReaction Reaction { get; init; }

        public override TAnswer Read<TAnswer>(IWholeBlockReader<TAnswer> reader)
        {
            // The reader receives the GrappleReaction together with the kind.
            return Ensure.NotNull(reader, nameof(reader)).GrappleBlock(Reaction);
        }
        
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+GrappleBlock", "Reaction");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock_0 = new StateGraphField("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+GrappleBlock", "(Reaction)");
        private new void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            // Argument fields are emitted first.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock_0);
            // Writes the reaction as the argument, then again in the own block, before Whole's and
            // the root's empty blocks.
            __writer.WriteEnum(Reaction);
            __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind(__writer);
        }
    
        private new void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock_0);
            __writer.WriteEnum(Reaction);
        }
    
        private new void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(IStateGraphVisitor __visitor)
        {
        }
    
        private new void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_Whole(__visitor);
            // Root and Whole are visited first. The own step has nothing to visit.
            __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal new static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Returns early when Begin answers false for GrappleBlock.
            if (!__registry.Begin(typeof(GrappleBlock))) return;
            __registry.Node(
                new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockKind+GrappleBlock", Array.Empty<Type>()),
                (__writer, value) =>
                {
                    value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(__writer);
                },
                (__reader) => new GrappleBlock(__reader, default(StateGraphRestore)),
                (value, visitor) =>
                {
                    value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomBlockKind_GrappleBlock(visitor);
                },
                null);
            // Registers GrappleReaction under its full name. Within these records, GrappleBlock is
            // the only one that registers it.
            __registry.Enum<GrappleReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.GrappleReaction", Array.Empty<Type>()), false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(GrappleBlock));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(Reaction));
            builder.Append(" = ");
            // With no members from the levels above, the text is "GrappleBlock { Reaction = ",
            // then the enum's name, then " }".
            builder.Append(Reaction.ToString());
            return true;
        }
        
        public override int GetHashCode()
        {
            // With base hash h and reaction hash r, the result is h * -1521134295 + r.
            return base.GetHashCode() * -1521134295 + EqualityComparer<GrappleReaction>.Default.GetHashCode(Reaction);
        }

        public bool Equals(GrappleBlock? other)
        {
            // Equal only to another GrappleBlock with an equal reaction. The base check rules out
            // null before other.Reaction is read.
            return (object) this == other || (base.Equals(other) && EqualityComparer<GrappleReaction>.Default.Equals(Reaction, other.Reaction));
        }
        
        private GrappleBlock(GrappleBlock original)
            : base(original)
        {
            // Copies the reaction for with-expressions.
            Reaction = original.Reaction;
        }

        public void Deconstruct(out GrappleReaction Reaction)
        {
            // Lets patterns such as GrappleBlock(var reaction) extract the reaction.
            Reaction = this.Reaction;
        }
    }   
}
