/*
 * Declares Shaktool's seven fixed segment definitions and the chain built from them, the mutable
 * state each segment keeps during play, and a spawn-settings record pairing a chain motion with
 * one definition. Each definition is an immutable static giving contact, stacking, starting orbit
 * angle, starting and collision animations, motion role and angular velocity. Segments lists them
 * saw to saw with the head in the middle. Along that list the leading saw starts at angle 0 and
 * the rest descend from 248 to 136 in steps of 16, 24, 32, 24, 16, mirrored around the head. The
 * angular velocities rise from 0 to 15/8, and only the leading saw anchors the chain.
 * ShaktoolSegmentState and ShaktoolSpawnSettings each register a state-graph node with a writer, a
 * reading constructor and a visitor, and the writer and reader walk the same tagged fields in the
 * same order.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shaktool
{
    /// <summary>
    /// Defines the fixed metadata for each saw, arm and head in the cyclic chain.
    /// </summary>
    internal static partial class ShaktoolSegmentDefinitions
    {
        /// <summary>
        /// Describes the definitions class to the registry: its name, the EnemyProcessing enum, the
        /// definition array type and the composite wrapping it, and last a catalog exposing Chain
        /// and Segments. Nothing is registered when Begin returns false.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ShaktoolSegmentDefinitions)))
            {
                return;
            }
            __registry.Name(typeof(ShaktoolSegmentDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinitions"));
            // Only EnemyProcessing receives the extra true argument, and it is also the one enum
            // in this file whose values are combined with |, as in Processing.
            __registry.Enum<EnemyProcessing>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyProcessing"), true);
            __registry.Array<ShaktoolSegmentDefinition>();
            EnemyComposite<ShaktoolSegmentDefinition>.__StateRegister(__registry);
            EnemyComposite<ShaktoolSegmentDefinition>.__StateRegister(__registry);
            __registry.Array<ShaktoolSegmentDefinition>();
            // The static lambdas defer reading Chain and Segments until the catalog calls them.
            // Reading a static field of this class first completes its initialization, so both are
            // built by then.
            __registry.Catalog(typeof(ShaktoolSegmentDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinitions"), new StateGraphCatalogMember("Chain", static () => Chain), new StateGraphCatalogMember("Segments", static () => Segments));
        }

        /// <summary>Defines common Shaktool processing for every segment.</summary>
        internal static readonly EnemyProcessing Processing =
            EnemyProcessing.OffScreen | EnemyProcessing.Animates;

        /// <summary>Defines output and front-hand motion for saw segment zero.</summary>
        internal static readonly ShaktoolSegmentDefinition LeadingSaw = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.None,
            Stacking: EnemyStacking.InFrontOfSamus,
            InitialOrbitAngle: RotationAngle.Zero,
            InitialAnimation: ShaktoolSegment.SawHandPrimaryPiece,
            Motion: ShaktoolSegmentMotion.Idle,
            AngularVelocity: RotationAngle.Zero,
            CollisionAnimation: ShaktoolSegment.SawHandHeadBobPrimaryPiece,
            AnchorsChain: true,
            IsSaw: true);

        /// <summary>Defines output and back-hand motion for arm segment one.</summary>
        internal static readonly ShaktoolSegmentDefinition LeadingOuterArm = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.IgnoresSamus,
            Stacking: EnemyStacking.JustBehindSamus,
            InitialOrbitAngle: RotationAngle.FromSteps(248),
            InitialAnimation: ShaktoolSegment.ArmPieceNormal,
            Motion: ShaktoolSegmentMotion.OrbitPreviousSegment,
            AngularVelocity: RotationAngle.FromStepFraction(1, 8),
            CollisionAnimation: ShaktoolSegment.ArmPieceHeadBobBack,
            AnchorsChain: false,
            IsSaw: false);

        /// <summary>Defines output and back-hand motion for arm segment two.</summary>
        internal static readonly ShaktoolSegmentDefinition LeadingInnerArm = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.IgnoresSamus,
            Stacking: EnemyStacking.JustBehindSamus,
            InitialOrbitAngle: RotationAngle.FromSteps(232),
            InitialAnimation: ShaktoolSegment.ArmPieceNormal,
            Motion: ShaktoolSegmentMotion.OrbitPreviousSegment,
            AngularVelocity: RotationAngle.FromStepFraction(3, 8),
            CollisionAnimation: ShaktoolSegment.ArmPieceHeadBobFront,
            AnchorsChain: false,
            IsSaw: false);

        /// <summary>Defines output and top-hand motion for the center segment.</summary>
        internal static readonly ShaktoolSegmentDefinition Head = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.IgnoresSamus,
            Stacking: EnemyStacking.InFrontOfSamus,
            InitialOrbitAngle: RotationAngle.FromSteps(208),
            InitialAnimation: ShaktoolSegment.HeadAimingDown,
            Motion: ShaktoolSegmentMotion.OrbitAndOrientCenter,
            AngularVelocity: RotationAngle.FromStepFraction(3, 4),
            CollisionAnimation: ShaktoolSegment.HeadHeadBob,
            AnchorsChain: false,
            IsSaw: false);

        /// <summary>Defines output and front-hand motion for arm segment three.</summary>
        internal static readonly ShaktoolSegmentDefinition TrailingInnerArm = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.IgnoresSamus,
            Stacking: EnemyStacking.JustBehindSamus,
            InitialOrbitAngle: RotationAngle.FromSteps(176),
            InitialAnimation: ShaktoolSegment.ArmPieceNormal,
            Motion: ShaktoolSegmentMotion.OrbitPreviousSegment,
            AngularVelocity: RotationAngle.FromStepFraction(5, 4),
            CollisionAnimation: ShaktoolSegment.ArmPieceHeadBobFront,
            AnchorsChain: false,
            IsSaw: false);

        /// <summary>Defines output and back-hand motion for arm segment four.</summary>
        internal static readonly ShaktoolSegmentDefinition TrailingOuterArm = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.IgnoresSamus,
            Stacking: EnemyStacking.JustBehindSamus,
            InitialOrbitAngle: RotationAngle.FromSteps(152),
            InitialAnimation: ShaktoolSegment.ArmPieceNormal,
            Motion: ShaktoolSegmentMotion.OrbitPreviousSegment,
            AngularVelocity: RotationAngle.FromStepFraction(13, 8),
            CollisionAnimation: ShaktoolSegment.ArmPieceHeadBobBack,
            AnchorsChain: false,
            IsSaw: false);

        /// <summary>Defines output and front-hand motion for saw segment six.</summary>
        internal static readonly ShaktoolSegmentDefinition TrailingSaw = new ShaktoolSegmentDefinition(
            Contact: EnemyContact.None,
            Stacking: EnemyStacking.InFrontOfSamus,
            InitialOrbitAngle: RotationAngle.FromSteps(136),
            InitialAnimation: ShaktoolSegment.SawHandPrimaryPiece,
            Motion: ShaktoolSegmentMotion.DriveTailAndReverseAtWalls,
            AngularVelocity: RotationAngle.FromStepFraction(15, 8),
            CollisionAnimation: ShaktoolSegment.SawHandHeadBobFinalPiece,
            AnchorsChain: false,
            IsSaw: true);

        /// <summary>Supplies segment zero through segment six in restore order.</summary>
        internal static readonly ShaktoolSegmentDefinition[] Segments = new[]
        {
            LeadingSaw,
            LeadingOuterArm,
            LeadingInnerArm,
            Head,
            TrailingInnerArm,
            TrailingOuterArm,
            TrailingSaw,
        };

        /// <summary>Supplies the fixed seven-link Shaktool chain.</summary>
        internal static readonly EnemyComposite<ShaktoolSegmentDefinition> Chain =
            new EnemyComposite<ShaktoolSegmentDefinition>(Segments);

        /// <summary>
        /// Last static initializer, so it runs after everything above. The seven definitions come
        /// first, then Segments, which takes each one in order, then Chain, built from Segments.
        /// Moving Segments above any definition would store that definition's unset default value
        /// in its slot.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ShaktoolSegmentDefinitions));
    }

    /// <summary>Persists one independent Shaktool segment body.</summary>
    public sealed partial class ShaktoolSegmentState : IStateGraphNode
    {
        /// <summary>Selects and advances this segment's current artwork.</summary>
        internal AnimationPlayback<ShaktoolSegment> Playback { get; set; }

        /// <summary>
        ///     Stores this segment's current direction around its orbit center.
        ///     Saw halves use this value as their separately rendered screen-space offset.
        /// </summary>
        public RotationAngle OrbitAngle { get; internal set; }

        /// <summary>Stores the direction and step speed of this segment's orbital velocity.</summary>
        public RotationAngle AngularVelocity { get; internal set; }

        /// <summary>Stores the direction whose contact point currently defines this segment's pose.</summary>
        public CompassDirection Orientation { get; internal set; }

        /// <summary>
        ///     Stores whether this segment travels toward its inward side, which
        ///     reverses the angular arithmetic while orientation follows movement.
        /// </summary>
        public bool OrientationReversed { get; internal set; }

        /// <summary>
        ///     Stores the center-head vertical surface progress that should rotate.
        /// </summary>
        public RotationAngle CurlProgress { get; internal set; }

        /// <summary>Stores this segment's current role in chain motion.</summary>
        public ShaktoolSegmentMotion Motion { get; internal set; }

        /// <summary>
        ///     Restores orientation state for a center head before it rejoins an
        ///     ordinary surface cycle.
        /// </summary>
        internal void ResetOrientation()
        {
            // Only the three orientation properties return to their starting values: facing Up,
            // not reversed, no curl. Playback, OrbitAngle, AngularVelocity and Motion keep
            // whatever the segment already has.
            Orientation = CompassDirection.Up;
            OrientationReversed = false;
            CurlProgress = RotationAngle.Zero;
        }

        /// <summary>
        /// Explicit implementation, reachable only through IStateGraphNode; it forwards to the
        /// static registration, so describing an instance and describing the type do the same work.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry registry)
        {
            __StateRegister(registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ShaktoolSegmentState)))
            {
                return;
            }
            // Registers the node's three callbacks: the field writer, a reader that builds through
            // the private restoring constructor with a default StateGraphRestore, and the child
            // visitor. The lines after it register the enum types and the playback type that the
            // fields rely on.
            __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(__writer), (__reader) => new ShaktoolSegmentState(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(__visitor));
            __registry.Enum<ShaktoolSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment"));
            AnimationPlayback<ShaktoolSegment>.__StateRegister(__registry);
            __registry.Enum<CompassDirection>(new StateGraphName("SuperMetroid.Core.Spatial.CompassDirection"));
            __registry.Enum<ShaktoolSegmentMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentMotion"));
        }

        /// <summary>
        /// Restore order for this type consists only of its own seven fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(IStateGraphWriter __writer)
        {
            // The count of 7 must equal both the number of Field/Write pairs below and the count
            // the reading constructor passes to Fields. Adding a property means changing both
            // counts and both sequences, and adding a new StateGraphField.
            __writer.Fields(7);
            // Every value follows its field tag. The tag order here, Playback, OrbitAngle,
            // AngularVelocity, Orientation, OrientationReversed, CurlProgress, Motion, is the
            // order the reading constructor consumes.
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_0);
            __writer.WriteValue<AnimationPlayback<ShaktoolSegment>>(Playback);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_1);
            __writer.WriteValue<RotationAngle>(OrbitAngle);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_2);
            __writer.WriteValue<RotationAngle>(AngularVelocity);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_3);
            // Enums go through WriteEnum and the bool through WriteScalar, while the playback and
            // the three RotationAngle values go through WriteValue.
            __writer.WriteEnum<CompassDirection>(Orientation);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_4);
            __writer.WriteScalar<bool>(OrientationReversed);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_5);
            __writer.WriteValue<RotationAngle>(CurlProgress);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_6);
            __writer.WriteEnum<ShaktoolSegmentMotion>(Motion);
        }

        /// <summary>
        /// Only Playback is handed to the visitor as a child; the angles, enums and flag are not
        /// visited.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_0, Playback);
        }

        /// <summary>
        /// Target of the visitor callback registered with the node; it adds nothing beyond this
        /// class's own children.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState(__visitor);
        }

        /// <summary>Creates a segment state with default values.</summary>
        public ShaktoolSegmentState()
        {
        }

        /// <summary>
        /// SetsRequiredMembers tells the compiler this constructor initializes every required
        /// member, so the reader lambda can call it without an object initializer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private ShaktoolSegmentState(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Reported before any field is read, so the reader already holds this object while it
            // reads the nested Playback value.
            __reader.Created(this);
            // Must match the 7 the writer declares, and each Field call below names the same tag
            // the writer put before that value.
            __reader.Fields(7);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_0);
            Playback = __reader.Read<AnimationPlayback<ShaktoolSegment>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_1);
            OrbitAngle = __reader.Read<RotationAngle>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_2);
            AngularVelocity = __reader.Read<RotationAngle>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_3);
            Orientation = __reader.ReadEnum<CompassDirection>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_4);
            OrientationReversed = __reader.ReadScalar<bool>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_5);
            CurlProgress = __reader.Read<RotationAngle>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_6);
            Motion = __reader.ReadEnum<ShaktoolSegmentMotion>();
        }
        /// <summary>
        /// One shared descriptor per property, named by the type's full name and the property name.
        /// The writer and the reading constructor use these same instances, which ties each written
        /// value to the property it restores.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "Playback");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_1 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "OrbitAngle");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_2 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "AngularVelocity");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_3 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "Orientation");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_4 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "OrientationReversed");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_5 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "CurlProgress");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSegmentState_6 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState", "Motion");
    }

    /// <summary>Describes and initializes Shaktool's shared chain.</summary>
    internal sealed partial record ShaktoolSpawnSettings : EnemySpawnSettings, IStateGraphNode
    {
        /// <summary>
        ///     Initializes the Shaktool-specific object settings.
        /// </summary>
        /// <param name="Motion">Selects contact and patrol behavior.</param>
        /// <param name="Segment">Selects body appearance and chain shape.</param>
        public ShaktoolSpawnSettings(ShaktoolChainMotion Motion, ShaktoolSegmentDefinition Segment)
        {
            // Copies the positional values into the init-only properties; inherited
            // EnemySpawnSettings state comes from the base's parameterless constructor.
            this.Motion = Motion;
            this.Segment = Segment;
        }

        /// <summary>Provides the motion of the Shaktool chain.</summary>
        public ShaktoolChainMotion Motion { get; init; }

        /// <summary>Provides the metadata for this Shaktool segment.</summary>
        public ShaktoolSegmentDefinition Segment { get; init; }

        /// <summary>
        /// Explicit IStateGraphNode entry that forwards to the static registration.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry registry)
        {
            __StateRegister(registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ShaktoolSpawnSettings)))
            {
                return;
            }
            // Registers the node with its writer, with the private reading constructor called with
            // a default StateGraphRestore, and with its visitor.
            __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(__writer), (__reader) => new ShaktoolSpawnSettings(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(__visitor));
        }

        /// <summary>Gets the runtime type used for equality.</summary>
        protected override System.Type EqualityContract => typeof(ShaktoolSpawnSettings);

        /// <inheritdoc />
        public override string ToString()
        {
            // Produces text of the form "ShaktoolSpawnSettings { <inherited members>, Motion = …,
            // Segment = … }". Because PrintMembers here always returns true, the space before the
            // closing brace is always added.
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(nameof(ShaktoolSpawnSettings));
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>Prints inherited request metadata followed by Shaktool settings.</summary>
        /// <param name="builder">Receives the property listing.</param>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // The comma goes in only when the base printed something; with no inherited output the
            // listing begins directly with "Motion = ".
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Motion = ");
            builder.Append(this.Motion.ToString());
            builder.Append(", Segment = ");
            builder.Append(this.Segment.ToString());
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Folds the base hash, then Motion's, then Segment's, multiplying by -1521134295
            // between steps. In the default unchecked context the products wrap rather than throw.
            // Records that are equal under Equals give the same hash because the same three parts
            // are combined.
            return (base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<ShaktoolChainMotion>.Default.GetHashCode(this.Motion)) * -1521134295 + System.Collections.Generic.EqualityComparer<ShaktoolSegmentDefinition>.Default.GetHashCode(this.Segment);
        }

        /// <summary>Compares type-specific settings with inherited request metadata.</summary>
        /// <param name="other">Receives the comparison.</param>
        public bool Equals(ShaktoolSpawnSettings other)
        {
            // A same-reference check returns true first. Otherwise inherited data must match
            // through base.Equals before Motion and Segment are compared with their default
            // equality comparers.
            return (object)this == other || (base.Equals(other) && System.Collections.Generic.EqualityComparer<ShaktoolChainMotion>.Default.Equals(this.Motion, other.Motion) && System.Collections.Generic.EqualityComparer<ShaktoolSegmentDefinition>.Default.Equals(this.Segment, other.Segment));
        }
        /// <summary>Copies another instance's settings.</summary>
        /// <param name="original">Supplies the settings to copy.</param>
        private ShaktoolSpawnSettings(ShaktoolSpawnSettings original) : base(original)
        {
            // Used by with-expressions: the base copy constructor copies the inherited settings,
            // then the two Shaktool properties are assigned from the original.
            this.Motion = original.Motion;
            this.Segment = original.Segment;
        }
        /// <summary>Splits the settings into motion and segment.</summary>
        /// <param name="Motion">Receives the chain motion.</param>
        /// <param name="Segment">Receives the segment definition.</param>
        public void Deconstruct(out ShaktoolChainMotion Motion, out ShaktoolSegmentDefinition Segment)
        {
            // Lets callers write var (motion, segment) = settings; it yields only the two Shaktool
            // properties, never inherited ones.
            Motion = this.Motion;
            Segment = this.Segment;
        }
        /// <summary>
        /// Plain names tag Motion and Segment as this record's own fields; the parenthesized
        /// variants below tag the same values when they are written as constructor arguments.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings", "Motion");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_1 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings", "Segment");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings", "(Motion)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_1 = new StateGraphField("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings", "(Segment)");

        /// <summary>
        /// Writes in order: a two-field argument block of Motion and Segment under the
        /// parenthesized tags, the same two properties again under their plain tags, then the
        /// inherited EnemySpawnSettings fields. One record therefore emits Motion and Segment twice
        /// before any base data.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_0);
            __writer.WriteValue<ShaktoolChainMotion>(this.Motion);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_1);
            __writer.WriteValue<ShaktoolSegmentDefinition>(this.Segment);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(__writer);
            // Inherited fields come last in the restore order, after both Shaktool blocks.
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_0);
            __writer.WriteValue<ShaktoolChainMotion>(this.Motion);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings_1);
            __writer.WriteValue<ShaktoolSegmentDefinition>(this.Segment);
        }

        /// <summary>
        /// Reports no children: neither Motion nor Segment is handed to the visitor.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(IStateGraphVisitor __visitor)
        {
            // Inherited children are visited before this record's own, of which there are none.
            __StateVisit_SuperMetroid_Core_Enemies_EnemySpawnSettings(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Shaktool_ShaktoolSpawnSettings(__visitor);
        }
    }
}
