/*
 * Holds the saved state of the dragon enemy and its fireball animation, plus the state-graph code
 * that writes, restores and walks each part. DragonEntity is the live enemy. It owns one
 * DragonEnemyState, and on RunMainAi it passes that state, the state's wing data and Samus to
 * DragonBehavior; typed animation goes through a static DragonBehavior helper. Each node writes in
 * restore order: constructor arguments or the base part come first, then its own field block.
 * DragonEnemyState's reader constructor reads its fields back in that same order, so the two lists
 * must change together. Every __StateRegister returns early when registry.Begin refuses the type;
 * otherwise it registers the node and the enums and generic types it uses. The two static fireball
 * classes hold the shared animation tables and launch constants that the animation constructor and
 * the registry read.
 */
#region SuperMetroid.Core.Enemies.Dragon.DragonCue
namespace SuperMetroid.Core.Enemies.Dragon {
    internal readonly partial record struct DragonCue : IStateGraphNode, System.IEquatable<DragonCue> {
        private readonly DragonCueKind _Kind;
        public DragonCue(DragonCueKind Kind) {
            _Kind = Kind;
        }
        /// <summary>
        /// The init accessor lets a with-expression replace Kind. Both this path and the
        /// constructor assign the value directly, with no check on its range.
        /// </summary>
        public DragonCueKind Kind { get => _Kind; init => _Kind = value; }

        /// <summary>
        /// Supports positional patterns such as DragonCue(var kind), which hand back the stored
        /// Kind.
        /// </summary>
        public void Deconstruct(out DragonCueKind Kind) {
            Kind = this.Kind;
        }

        /// <summary>
        /// Writes in restore order. First comes the one constructor argument under the "(Kind)"
        /// key, which a reader needs to rebuild the struct. Then comes the own-field block, so Kind
        /// is written twice, once in each block. Each block starts with Fields(n), here 1.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonCue(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonCue_0);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Dragon.DragonCueKind>(this.Kind);
            this.__StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonCue(__writer);
        }

        /// <summary>
        /// The own-field block holds one entry: Kind under the plain "Kind" key, written as an
        /// enum.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonCue(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonCue_0);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Dragon.DragonCueKind>(this.Kind);
        }

        /// <summary>
        /// Kind is an enum written inline rather than a child node, so there is nothing to report
        /// to a visitor.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        }

        /// <summary>
        /// Visiting goes through the own-visit step so this struct has the same visit shape as the
        /// classes that also visit a base part.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            this.__StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonCue(__visitor);
        }

        /// <summary>
        /// Forwards to the static registration, so the registry can be filled from an instance as
        /// well as from the type.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            // A false from Begin means the registry will not take this type again. Returning here
            // stops a second registration when the same type is reached through another path.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonCue))) {
                return;
            }
            // Registers the name, a writer that emits restore order, a reader factory that calls
            // the reader constructor with a default StateGraphRestore, and a visitor. The trailing
            // string lists the constructor argument in parentheses and then the own field, each
            // with its enum type, which matches the two blocks the writer emits.
            __registry.Node<global::SuperMetroid.Core.Enemies.Dragon.DragonCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonCue"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonCue(__writer);
            }, (__reader) => {
                return new global::SuperMetroid.Core.Enemies.Dragon.DragonCue(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonCue(__visitor);
            }, "SuperMetroid.Core.Enemies.Dragon.DragonCue{(Kind):SuperMetroid.Core.Enemies.Dragon.DragonCueKind;Kind:SuperMetroid.Core.Enemies.Dragon.DragonCueKind;}");
            // The enum type of Kind is registered next to the node so a reader can resolve the
            // values it writes.
            __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonCueKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonCueKind"), false);
        }

        /// <summary>
        /// Field keys pair the owning type's full name with a member name. This one names the own
        /// field Kind.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonCue_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonCue", "Kind");
        /// <summary>
        /// The argument key wraps the parameter name in parentheses, which keeps it apart from the
        /// own field that has the same name.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonCue_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonCue", "(Kind)");
    }
}
#endregion
#region SuperMetroid.Core.Enemies.Dragon.DragonEnemyState
namespace SuperMetroid.Core.Enemies.Dragon {
    public sealed partial class DragonEnemyState : DragonPartState, IStateGraphNode {
        /// <summary>
        /// Mutable state of the dragon body. DragonEntity exposes it as State and passes it to the
        /// behaviour code, which changes it in place. ActionTimer starts out ended, so a freshly
        /// built state has no countdown running until something sets one.
        /// </summary>
        public SuperMetroid.Core.UpdateCountdown ActionTimer { get; internal set; } = SuperMetroid.Core.UpdateCountdown.Ended();

        /// <summary>
        /// Build-time constructor. Facing and AttackCounter keep their defaults: the enum's zero
        /// value and 0. wing and wingState go through Ensure.NotNull, and its result is what gets
        /// stored.
        /// </summary>
        internal DragonEnemyState(
            DragonAction action,
            RoomEnemyPlace wing,
            DragonWingState wingState
        ) {
            Action = action;
            Wing = Ensure.NotNull(wing);
            WingState = Ensure.NotNull(wingState);
        }

        /// <summary>
        /// Wing and WingState are get-only. They are fixed once this constructor or the reader
        /// constructor has run. Facing, AttackCounter and Action stay settable inside the assembly.
        /// </summary>
        internal RoomEnemyPlace Wing { get; }
        internal DragonWingState WingState { get; }
        public SuperMetroid.Core.Spatial.HorizontalDirection Facing { get; internal set; }
        public int AttackCounter { get; internal set; }
        public DragonAction Action { get; internal set; }

        /// <summary>
        /// The DragonPartState part is written first and this class's own block second. The reader
        /// constructor runs in the same order, because its base constructor call reads the base
        /// part before its body runs.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            this.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonPartState(__writer);
            this.__StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            // Six own fields in a fixed order: Wing, WingState, Facing, ActionTimer,
            // AttackCounter, Action. The reader constructor reads the same six in the same order.
            // Adding, removing or reordering one here needs the same change there and in the field
            // keys.
            __writer.Fields(6);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_0);
            __writer.Write(this.Wing);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_1);
            __writer.Write(this.WingState);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_2);
            __writer.WriteEnum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(this.Facing);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_3);
            __writer.Write(this.ActionTimer);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_4);
            __writer.WriteScalar<int>(this.AttackCounter);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_5);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Dragon.DragonAction>(this.Action);
        }

        /// <summary>
        /// Only Wing, WingState and ActionTimer are reported as children. Facing and Action are
        /// enums and AttackCounter is an int, and all three are written inline.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_0, this.Wing);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_1, this.WingState);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_3, this.ActionTimer);
        }

        /// <summary>
        /// The base part is visited before this class's own children, the same order used for
        /// writing.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            this.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonPartState(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(__visitor);
        }

        /// <summary>
        /// Restore path. The base constructor has already read the DragonPartState part by the time
        /// this body runs. Created(this) then hands the instance to the reader before any own field
        /// is read. SetsRequiredMembers tells the compiler that this constructor counts as setting
        /// required members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private DragonEnemyState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore) {
            __reader.Created(this);
            // The expected count and each Field key must match what the writer emitted. They are
            // checked in sequence, so any mismatch in order shows up here.
            __reader.Fields(6);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_0);
            this.Wing = __reader.Read<global::SuperMetroid.Core.Enemies.RoomEnemyPlace>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_1);
            this.WingState = __reader.Read<global::SuperMetroid.Core.Enemies.Dragon.DragonWingState>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_2);
            this.Facing = __reader.ReadEnum<global::SuperMetroid.Core.Spatial.HorizontalDirection>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_3);
            this.ActionTimer = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_4);
            this.AttackCounter = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_5);
            this.Action = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Dragon.DragonAction>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registration for the body state: Begin guard, then the node, then the two enums its own
        /// fields use.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonEnemyState))) {
                return;
            }
            // Unlike DragonCue, no signature string is passed here. The node is registered with
            // its name, writer, reader factory and visitor only.
            __registry.Node<global::SuperMetroid.Core.Enemies.Dragon.DragonEnemyState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(__writer);
            }, (__reader) => {
                return new global::SuperMetroid.Core.Enemies.Dragon.DragonEnemyState(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState(__visitor);
            });
            // Facing and Action are written with WriteEnum, so both of their enum types are
            // registered here.
            __registry.Enum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonAction"), false);
        }

        /// <summary>
        /// One key per own field, numbered 0 to 5 in write order. The visitor reuses keys 0, 1 and
        /// 3.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState", "Wing");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState", "WingState");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState", "Facing");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState", "ActionTimer");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState", "AttackCounter");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEnemyState_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEnemyState", "Action");
    }
}
#endregion
#region SuperMetroid.Core.Enemies.Dragon.DragonEntity
namespace SuperMetroid.Core.Enemies.Dragon {
    internal sealed partial class DragonEntity : DragonPartEntity, IEnemyAi, IEnemyTypedAnimation, IStateGraphNode {
        /// <summary>
        /// Full constructor, used when the body state and follow-up recipient already exist.
        /// Species, occupant, place, common and followUpRecipient go to DragonPartEntity. Only
        /// state is kept by this class.
        /// </summary>
        public DragonEntity(
            DragonBehavior species,
            RoomEnemyOccupant occupant,
            RoomEnemyPlace place,
            EnemyCommonParticipation common,
            DragonEnemyState state,
            RoomEnemyPlace followUpRecipient
        ) : base(species, occupant, place, common, followUpRecipient) {
            State = state;
        }

        /// <summary>
        /// Spawn-time constructor. The species builds a fresh body state for place and looks up the
        /// follow-up recipient for place. Both are computed as argument expressions, so they exist
        /// before any base construction starts.
        /// </summary>
        internal DragonEntity(
            DragonBehavior species,
            RoomEnemyOccupant occupant,
            RoomEnemyPlace place,
            EnemyCommonParticipation common
        ) : this(
            species,
            occupant,
            place,
            common,
            species.InitializeDragonBody(place),
            species.FollowUpRecipientOf(place)
        ) { }

        /// <summary>
        /// The same state object lives for the whole life of the entity. Frame-to-frame changes
        /// happen inside it, not by replacing it.
        /// </summary>
        internal DragonEnemyState State { get; }

        /// <summary>
        /// Hands the whole main AI step to the species. It passes occupant, place, the body state
        /// and that state's wing state, so the body and wing data always go in together. Only Samus
        /// is taken from the frame.
        /// </summary>
        public void RunMainAi(IEnemyAiFrame frame) {
            Species.RunDragonMain(Occupant, Place, State, State.WingState, frame.Samus);
        }

        /// <summary>
        /// Advances the body's typed animation through a static DragonBehavior helper that works
        /// from Place and State.
        /// </summary>
        public void AdvanceTypedAnimation(EnemyAnimationCueContext context) {
            DragonBehavior.AdvanceDragonBodyTypedAnimation(Place, State);
        }

        /// <summary>
        /// Writes the six constructor arguments in parameter order so a reader can rebuild through
        /// the matching constructor. Species, occupant, place and common come from
        /// DragonPartEntity's argument accessors 0 to 3. State is written directly.
        /// followUpRecipient comes from accessor 4. After that come this class's empty own block,
        /// then the own blocks of DragonPartEntity and CommonParticipationEnemyEntity.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonEntity(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(6);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_0);
            __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_0());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_1);
            __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_1());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_2);
            __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_2());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_3);
            __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_3());
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_4);
            __writer.Write(this.State);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_5);
            __writer.Write(this.__StateArgument_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity_4());
            this.__StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonEntity(__writer);
            this.__StateWriteOwnAll_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(__writer);
            this.__StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
        }

        /// <summary>
        /// State travels as the "(state)" constructor argument, so this class has no own fields to
        /// write. An empty block is still emitted to keep the layout uniform.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonEntity(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            // State is still reported to visitors, but under the "State" field key even though it
            // was written under "(state)".
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_0, this.State);
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            // The DragonPartEntity part is visited first, then State.
            this.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonPartEntity(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonEntity(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers only the entity node itself, behind the usual Begin guard. No enums are
        /// registered here.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonEntity))) {
                return;
            }
            __registry.Node<global::SuperMetroid.Core.Enemies.Dragon.DragonEntity>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonEntity"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonEntity(__writer);
            }, (__reader) => {
                return new global::SuperMetroid.Core.Enemies.Dragon.DragonEntity(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonEntity(__visitor);
            });
        }

        /// <summary>
        /// The plain "State" key is used only by the visitor. The "(...)" keys below label the six
        /// constructor arguments in the writer.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "State");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "(species)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "(occupant)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "(place)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "(common)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "(state)");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonEntity_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Dragon.DragonEntity", "(followUpRecipient)");
    }
}
#endregion
#region SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation
namespace SuperMetroid.Core.Enemies.Dragon {
    internal sealed partial class DragonFireballAnimation : global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameAnimation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>, IStateGraphNode {
        /// <summary>
        /// The animation starts at the entry that StartingAt holds for segment. The
        /// IReadOnlyDictionary indexer throws KeyNotFoundException when segment has no entry. Cues
        /// are run by the common enemy projectile cue runner, built for this segment type.
        /// </summary>
        public DragonFireballAnimation(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment segment) : base(segment, global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations.StartingAt[segment], global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueRunners.Common<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>()) { }


        /// <summary>
        /// Every instance plays from the same static segment table. The table is not written with
        /// an instance; only what the base class writes is saved.
        /// </summary>
        private protected override global::SuperMetroid.Core.Animation.IUnpausedAnimationPlay<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue> Segments => global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations.Segments;

        /// <summary>
        /// The base projectile animation part is written first, then this class's empty own block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            this.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__writer);
            this.__StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(global::SuperMetroid.Core.IStateGraphWriter __writer) {
            // This class adds no fields of its own, but still writes a count of 0 so the stream
            // has a block per class level.
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        }

        /// <summary>
        /// Visiting reaches the base animation's children. This class adds none.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
            this.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameAnimation_2(__visitor);
            this.__StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(__visitor);
        }

        /// <summary>
        /// Reader constructor. The base constructor reads the inherited part. Reading Fields(0)
        /// keeps the reader in step with the empty own block the writer emitted.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private DragonFireballAnimation(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) : base(__reader, __restore) {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers the fireball animation node, its segment enum and the closed generic base
        /// type. Registering the base type here means its nodes exist whenever this type is
        /// registered.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation))) {
                return;
            }
            __registry.Node<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation"), (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(__writer);
            }, (__reader) => {
                return new global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonFireballAnimation(__visitor);
            });
            __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment"), false);
            global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameAnimation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.__StateRegister(__registry);
        }
    }
}
#endregion
#region SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations
namespace SuperMetroid.Core.Enemies.Dragon {
    internal static partial class DragonFireballAnimations {
        /// <summary>
        /// Shared table of animation segments keyed by DragonFireballSegment. It yields projectile
        /// frame ids and common cues, and every DragonFireballAnimation instance reads it.
        /// </summary>
        internal static global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue> Segments { get; }

        /// <summary>
        /// Maps each segment to the Animation that an instance begins with.
        /// DragonFireballAnimation's constructor looks up its starting point here.
        /// </summary>
        internal static global::System.Collections.Generic.IReadOnlyDictionary<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>> StartingAt { get; }

        /// <summary>
        /// Shorthand for one beat that shows frame for duration. It builds the Frame case and
        /// returns it as the Unpaused beat type.
        /// </summary>
        private static global::SuperMetroid.Core.Animation.AnimationBeat<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.Unpaused Show(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId frame, int duration) => new global::SuperMetroid.Core.Animation.AnimationBeat<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.Frame(frame, duration);

        /// <summary>
        /// Registers the static tables: a name for the class, the enum and generic types they use,
        /// and the dictionary map. Catalog then lists Segments and StartingAt as lambdas, so their
        /// values are read when the registry calls them, not at registration time.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations))) {
                return;
            }
            __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations"));
            __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
            global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.__StateRegister(__registry);
            global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>.__StateRegister(__registry);
            __registry.Map<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>>();
            __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
            global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue>.__StateRegister(__registry);
            global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>.__StateRegister(__registry);
            __registry.Map<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>>();
            __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations"), new global::SuperMetroid.Core.StateGraphCatalogMember[] {
                new global::SuperMetroid.Core.StateGraphCatalogMember("Segments", () => Segments),
                new global::SuperMetroid.Core.StateGraphCatalogMember("StartingAt", () => StartingAt)
            });
        }

        private static readonly bool __StateCatalogInitialized;
    }
}
#endregion
#region SuperMetroid.Core.Enemies.Dragon.DragonFireballDefinitions
namespace SuperMetroid.Core.Enemies.Dragon {
    internal static partial class DragonFireballDefinitions {
        /// <summary>
        /// Offset of 12 along x and -28 along y, in room pixels, for the right-facing case.
        /// </summary>
        internal static global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels> MuzzleFacingRight { get; } = new global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>(12, -28);

        /// <summary>
        /// 961/256 is 3 + 193/256, about 3.754 pixels. The unary minus makes the stored value
        /// negative.
        /// </summary>
        internal static global::SuperMetroid.Core.Spatial.SignedEightEight LaunchRise { get; } = -global::SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(961, 256);

        /// <summary>
        /// 11/4 is 2.75 pixels.
        /// </summary>
        internal static global::SuperMetroid.Core.Spatial.SignedEightEight SidewaysSpeed { get; } = global::SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(11, 4);

        /// <summary>
        /// 1/8 is 0.125 pixels.
        /// </summary>
        internal static global::SuperMetroid.Core.Spatial.SignedEightEight Gravity { get; } = global::SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(1, 8);

        /// <summary>
        /// Gives the class a registry name and registers the Offset16 type that MuzzleFacingRight
        /// uses. No catalog is built here.
        /// </summary>
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballDefinitions))) {
                return;
            }
            __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Dragon.DragonFireballDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballDefinitions"));
            global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        }
    }
}
#endregion
