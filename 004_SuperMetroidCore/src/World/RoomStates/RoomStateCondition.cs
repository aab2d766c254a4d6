namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;


internal abstract partial record RoomStateCondition: IStateGraphNode
{
    /// <summary>
    /// Answers whether this condition holds for the given progress. Select returns the state of the
    /// first branch whose condition answers true.
    /// </summary>
    internal abstract bool IsMet(RoomStateSelectionContext selection);

    private sealed partial record EventSet(StoryEvent StoryEvent): RoomStateCondition, IStateGraphNode
    {
        internal override bool IsMet(RoomStateSelectionContext selection) => selection.IsEventSet(StoryEvent);

        /// <summary>
        /// Written first, as the constructor argument that restore rebuilds the record from. The
        /// name in parentheses keeps it apart from the property field below.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet_0 = new StateGraphField("SuperMetroid.Core.World.RoomStates.RoomStateCondition+EventSet", "(StoryEvent)");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet_0 = new StateGraphField("SuperMetroid.Core.World.RoomStates.RoomStateCondition+EventSet", "StoryEvent");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(IStateGraphWriter __writer)
        {
            // The count announced here must equal the Field calls that follow. StoryEvent is then
            // written a second time, as the record's own field.
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet_0);
            __writer.WriteEnum(StoryEvent);
            __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet_0);
            __writer.WriteEnum(StoryEvent);
        }

        /// <summary>
        /// Nothing to visit, because the only field is an enum and refers to no other nodes.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__visitor);
            __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Registration ends here whenever Begin returns false. That lets the base register
            // each nested case without checking first.
            if (!__registry.Begin(typeof(EventSet))) return;
            __registry.Node(new("SuperMetroid.Core.World.RoomStates.RoomStateCondition+EventSet"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(__writer), __reader => new EventSet(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_EventSet(__visitor));
            // Registered as a plain enum, unlike DefeatedBosses.
            __registry.Enum(new("SuperMetroid.Core.Progression.StoryEvent"), isFlags: false);
        }
    }

    private sealed partial record BossesDead(DefeatedBosses Bosses): RoomStateCondition, IStateGraphNode
    {
        internal override bool IsMet(RoomStateSelectionContext selection) => selection.IsBossDead(Bosses);

        /// <summary>
        /// Same split as in EventSet: the constructor argument is written first, then the property
        /// again as the record's own field.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead_0 = new StateGraphField("SuperMetroid.Core.World.RoomStates.RoomStateCondition+BossesDead", "(Bosses)");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead_0 = new StateGraphField("SuperMetroid.Core.World.RoomStates.RoomStateCondition+BossesDead", "Bosses");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead_0);
            __writer.WriteEnum(this.Bosses);
            __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead_0);
            __writer.WriteEnum(this.Bosses);
        }

        private void __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__visitor);
            __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(BossesDead))) return;
            __registry.Node(new("SuperMetroid.Core.World.RoomStates.RoomStateCondition+BossesDead"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(__writer), __reader => new BossesDead(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_BossesDead(__visitor));
            // Registered as flags, so a stored value may hold several flags combined.
            __registry.Enum(new("SuperMetroid.Core.Progression.DefeatedBosses"), isFlags: true);
        }
    }

    /// <summary>
    /// This condition carries no data. One shared instance, exposed through PowerBombs, serves
    /// every use.
    /// </summary>
    private sealed partial record PowerBombsCarried: RoomStateCondition, IStateGraphNode
    {
        internal override bool IsMet(RoomStateSelectionContext selection) => selection.HasPowerBombs;

        private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(IStateGraphWriter __writer)
        {
            // The base is written first, then this type's fields. The restoring constructor reads
            // in that order: base(__reader, __restore) runs its Fields(0) before this type's
            // Fields(0).
            __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__writer);
            __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__visitor);
            __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(__visitor);
        }

        public PowerBombsCarried()
        {
        }

        /// <summary>
        /// Lets restore build the record without the compiler demanding initializers for required
        /// members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private PowerBombsCarried(IStateGraphReader __reader, StateGraphRestore __restore): base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(PowerBombsCarried))) return;
            __registry.Node(new("SuperMetroid.Core.World.RoomStates.RoomStateCondition+PowerBombsCarried"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(__writer), __reader => new PowerBombsCarried(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_PowerBombsCarried(__visitor));
        }
    }

    /// <summary>
    /// This condition carries no data. One shared instance, exposed through MorphBallAndMissiles,
    /// serves every use.
    /// </summary>
    private sealed partial record MorphBallAndMissilesCarried: RoomStateCondition, IStateGraphNode
    {
        internal override bool IsMet(RoomStateSelectionContext selection) => selection.HasMorphBallAndMissiles;

        private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(IStateGraphWriter __writer)
        {
            // Same order as PowerBombsCarried: base fields first, then own, to match the
            // base-then-derived reads in the restoring constructor.
            __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__writer);
            __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__visitor);
            __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(__visitor);
        }

        public MorphBallAndMissilesCarried()
        {
        }

        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private MorphBallAndMissilesCarried(IStateGraphReader __reader, StateGraphRestore __restore): base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(MorphBallAndMissilesCarried))) return;
            __registry.Node(new("SuperMetroid.Core.World.RoomStates.RoomStateCondition+MorphBallAndMissilesCarried"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(__writer), __reader => new MorphBallAndMissilesCarried(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition_MorphBallAndMissilesCarried(__visitor));
        }
    }
    /// <summary>
    /// Each call returns a new record. Value equality still makes two conditions on the same event
    /// compare equal.
    /// </summary>
    internal static RoomStateCondition Event(StoryEvent storyEvent) => new EventSet(storyEvent);
    internal static RoomStateCondition BossDead(DefeatedBosses bosses) => new BossesDead(bosses);
    /// <summary>
    /// Static initializers run in textual order, so both shared instances exist before the catalog
    /// mark below runs.
    /// </summary>
    internal static RoomStateCondition PowerBombs { get; } = new PowerBombsCarried();
    internal static RoomStateCondition MorphBallAndMissiles { get; } = new MorphBallAndMissilesCarried();

    /// <summary>
    /// Runs during static initialization, after PowerBombs and MorphBallAndMissiles have been set.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomStateCondition));

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomStates_RoomStateCondition(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__writer);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_World_RoomStates_RoomStateCondition(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_World_RoomStates_RoomStateCondition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition(__visitor);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_World_RoomStates_RoomStateCondition(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    protected RoomStateCondition()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected RoomStateCondition(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomStateCondition))) return;
        __registry.Name(typeof(RoomStateCondition), new("SuperMetroid.Core.World.RoomStates.RoomStateCondition"));
        // Registers all four cases, so a stored condition of any kind can be rebuilt.
        EventSet.__StateRegister(__registry);
        BossesDead.__StateRegister(__registry);
        PowerBombsCarried.__StateRegister(__registry);
        MorphBallAndMissilesCarried.__StateRegister(__registry);
        // Only the two shared instances are catalog members, listed by name. Event and boss
        // conditions are made per call and carry their enum value instead.
        __registry.Catalog(typeof(RoomStateCondition), new("SuperMetroid.Core.World.RoomStates.RoomStateCondition"), new StateGraphCatalogMember("MorphBallAndMissiles", () => MorphBallAndMissiles), new StateGraphCatalogMember("PowerBombs", () => PowerBombs));
    }
}
