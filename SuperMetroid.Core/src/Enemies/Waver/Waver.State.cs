/*
 * Describes four Waver types to the state graph registry and gives each a matching write, visit
 * and read path. For WaverAnimations it registers the types behind Segments and StartingAt and
 * publishes those two properties as catalog members. WaverBehavior, WaverCue and WaverEnemyState
 * are each registered as nodes. Each node's writer callback writes a field count followed by
 * labelled values, and its reader callback rebuilds the object through a private constructor that
 * reads the same labels in the same order. Every __StateRegister starts with a Begin call and
 * stops when that returns false. WaverAnimations also holds the beat-building helpers its
 * animation tables use.
 */
namespace SuperMetroid.Core.Enemies.Waver
{
    internal static partial class WaverAnimations
    {
        /// <summary>
        /// Set once, in the static constructor below, to whatever
        /// StateGraphCatalogInitializations.Mark returns for this type.
        /// </summary>
        private static readonly bool __StateCatalogInitialized;
        /// <summary>
        /// C# runs all static field and property initializers before the static constructor body,
        /// so Segments and StartingAt are already built when the type is marked here.
        /// </summary>
        static WaverAnimations()
        {
            __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverAnimations));
        }
        /// <summary>
        /// Builds one spin segment: four frames of 8 each, 32 in total, followed by a FinishSpin
        /// cue. The cue must stay last, because when playback reaches it
        /// WaverBehavior.ApplyWaverCue sets Action to SpinFinished, and the next RunWaverMain then
        /// switches back to a steady segment.
        /// </summary>
        private static SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>[] Spinning(SuperMetroid.Core.Enemies.Artwork.EnemyFrameId edgeOn, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId tilted, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId underside, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId turningBack)
        {
            return new SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>[]
            {
                Show(edgeOn, 8),
                Show(tilted, 8),
                Show(underside, 8),
                Show(turningBack, 8),
                Cue(new WaverCue(WaverCueKind.FinishSpin)),
            };
        }
        /// <summary>
        /// Wraps a frame with a fixed duration; the spin segments use it for every frame.
        /// </summary>
        private static SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue> Show(SuperMetroid.Core.Enemies.Artwork.EnemyFrameId frame, int duration)
        {
            return new SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>.Frame(frame, duration);
        }
        /// <summary>
        /// Wraps a frame as a held frame with no duration; the steady segments consist of one such
        /// beat.
        /// </summary>
        private static SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue> Hold(SuperMetroid.Core.Enemies.Artwork.EnemyFrameId frame)
        {
            return new SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>.HeldFrame(frame);
        }
        /// <summary>
        /// Makes an event beat that carries a cue instead of a frame, so the animation player can
        /// hand it to the cue callback.
        /// </summary>
        private static SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue> Cue(WaverCue cue)
        {
            return new SuperMetroid.Core.Animation.AnimationBeat<SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>.Event(cue);
        }
        /// <summary>
        /// Registers this static class as a catalog rather than a node, since it has no instances.
        /// Its dependencies are registered ahead of the Catalog call at the end.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, nothing else below is registered for this type.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverAnimations)))
            {
                return;
            }
            __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverAnimations"));
            // The enums and generic animation types that make up the values of Segments and
            // StartingAt, including the segment-to-animation dictionary type.
            __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverSegment"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            SuperMetroid.Core.Animation.AnimationSegments<WaverSegment, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>.__StateRegister(__registry);
            SuperMetroid.Core.Animation.Animation<WaverSegment>.__StateRegister(__registry);
            __registry.Dictionary<global::SuperMetroid.Core.Enemies.Waver.WaverSegment, SuperMetroid.Core.Animation.Animation<WaverSegment>>();
            __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverSegment"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
            SuperMetroid.Core.Animation.AnimationSegments<WaverSegment, SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, WaverCue>.__StateRegister(__registry);
            SuperMetroid.Core.Animation.Animation<WaverSegment>.__StateRegister(__registry);
            __registry.Dictionary<global::SuperMetroid.Core.Enemies.Waver.WaverSegment, SuperMetroid.Core.Animation.Animation<WaverSegment>>();
            // The members are given as lambdas, so Segments and StartingAt are read only when the
            // registry invokes them, not while this call runs.
            __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverAnimations"), new StateGraphCatalogMember[]
            {
                new StateGraphCatalogMember("Segments", () => Segments),
                new StateGraphCatalogMember("StartingAt", () => StartingAt),
            });
        }
    }
}

namespace SuperMetroid.Core.Enemies.Waver
{
    internal sealed partial class WaverBehavior : IStateGraphNode
    {
        /// <summary>
        /// Explicit interface member that forwards to the static registration, so a caller holding
        /// only an IStateGraphNode can describe this type.
        /// </summary>
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers WaverBehavior as a node, followed by the types its fields and its cue table
        /// refer to.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverBehavior)))
            {
                return;
            }
            // Supplies three callbacks: the writer, the factory that rebuilds from a reader, and
            // the child visitor; null means no shape string, unlike WaverCue.
            __registry.Node<global::SuperMetroid.Core.Enemies.Waver.WaverBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverBehavior"), static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Waver_WaverBehavior(__writer);
            }, static (__reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Waver.WaverBehavior(__reader, default);
            }, static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Waver_WaverBehavior(__visitor);
            }, null);
            // EnemyDefinitionId and a sequence of it cover the Definitions list.
            __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
            __registry.Sequence<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>();
            __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverCueKind"), false);
            // The cue table's key and table types are registered even though the table is static
            // and is not among the written fields.
            IdentityTable<WaverCueKind, System.Action<WaverEnemyState>>.__StateRegister(__registry);
        }

        /// <summary>
        /// Writes only this type's own fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Waver_WaverBehavior(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_Waver_WaverBehavior(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Waver_WaverBehavior(IStateGraphWriter __writer)
        {
            // The count of 2 must match the Field/Write pairs that follow and the Fields(2) in the
            // reader constructor, or reading falls out of step.
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_0);
            __writer.Write(Definitions);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_1);
            __writer.Write(_terrain);
        }

        /// <summary>
        /// Each descriptor pairs the type name with a member name and is shared by the writer, the
        /// visitor and the reader constructor, so all three label a field the same way.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_0 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverBehavior",
            "Definitions");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_1 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverBehavior",
            "_terrain");

        private void __StateVisit_SuperMetroid_Core_Enemies_Waver_WaverBehavior(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Waver_WaverBehavior(__visitor);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Waver_WaverBehavior(IStateGraphVisitor __visitor)
        {
            // Both written fields are passed to the visitor as children.
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_0, Definitions);
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_1, _terrain);
        }

        /// <summary>
        /// SetsRequiredMembers lets this constructor stand in for an object initializer that would
        /// otherwise have to set required members. Fields are read in the order the writer wrote
        /// them.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private WaverBehavior(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Hands the new instance to the reader before any field is read.
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_0);
            // Definitions is a getter-only auto-property with an initializer; that initializer
            // runs first and this assignment then replaces its value with the one that was read.
            Definitions = __reader.Read<global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverBehavior_1);
            _terrain = __reader.Read<global::SuperMetroid.Core.Enemies.EnemyTerrain>();
        }
    }
}

namespace SuperMetroid.Core.Enemies.Waver
{
    internal readonly partial record struct WaverCue : IStateGraphNode, global::System.IEquatable<WaverCue>
    {
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers WaverCue as a node. Its shape string names both the constructor argument
        /// (Kind) and the member Kind, each of type WaverCueKind.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverCue)))
            {
                return;
            }
            __registry.Node<global::SuperMetroid.Core.Enemies.Waver.WaverCue>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverCue"), static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Waver_WaverCue(__writer);
            }, static (__reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Waver.WaverCue(__reader, default);
            }, static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Waver_WaverCue(__visitor);
            }, "SuperMetroid.Core.Enemies.Waver.WaverCue{(Kind):SuperMetroid.Core.Enemies.Waver.WaverCueKind;Kind:SuperMetroid.Core.Enemies.Waver.WaverCueKind;}");
            __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverCueKind"), false);
        }

        /// <summary>
        /// Writes the constructor-argument group first and the member group second, each with its
        /// own count. Kind appears in both, so a FinishSpin cue writes FinishSpin twice: once
        /// labelled "(Kind)" and once labelled "Kind".
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Waver_WaverCue(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Waver_WaverCue_0);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Waver.WaverCueKind>(Kind);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Waver_WaverCue(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Waver_WaverCue(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverCue_0);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Waver.WaverCueKind>(Kind);
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverCue_0 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverCue",
            "Kind");
        /// <summary>
        /// Label for Kind as a constructor argument, kept distinct from the member label above by
        /// its parentheses.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Waver_WaverCue_0 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverCue",
            "(Kind)");

        private void __StateVisit_SuperMetroid_Core_Enemies_Waver_WaverCue(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Waver_WaverCue(__visitor);
        }

        /// <summary>
        /// Visits nothing; the only member, Kind, is an enum written directly by the writer.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Waver_WaverCue(IStateGraphVisitor __visitor)
        {
        }
    }
}

namespace SuperMetroid.Core.Enemies.Waver
{
    public sealed partial class WaverEnemyState : IStateGraphNode
    {
        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers WaverEnemyState as a node, together with the types of its written members:
        /// WaverSegment and AnimationPlayback for Playback, HorizontalDirection for Facing, and
        /// WaverAction for Action.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Waver.WaverEnemyState)))
            {
                return;
            }
            __registry.Node<global::SuperMetroid.Core.Enemies.Waver.WaverEnemyState>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverEnemyState"), static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(__writer);
            }, static (__reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Waver.WaverEnemyState(__reader, default);
            }, static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(__visitor);
            }, null);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverSegment"), false);
            SuperMetroid.Core.Animation.AnimationPlayback<WaverSegment>.__StateRegister(__registry);
            __registry.Enum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Waver.WaverAction>(new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverAction"), false);
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(IStateGraphWriter __writer)
        {
            // Four fields are written. XVelocity is left out because it is computed from Facing
            // whenever it is read.
            __writer.Fields(4);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_0);
            // Playback and Angle go through WriteValue, while Facing and Action go through
            // WriteEnum.
            __writer.WriteValue(Playback);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_1);
            __writer.WriteEnum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(Facing);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_2);
            __writer.WriteValue(Angle);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_3);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Waver.WaverAction>(Action);
        }

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_0 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverEnemyState",
            "Playback");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_1 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverEnemyState",
            "Facing");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_2 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverEnemyState",
            "Angle");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_3 = new StateGraphField(
            "SuperMetroid.Core.Enemies.Waver.WaverEnemyState",
            "Action");

        private void __StateVisit_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(__visitor);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Waver_WaverEnemyState(IStateGraphVisitor __visitor)
        {
            // Only Playback is given to the visitor as a child; the other three members are
            // written as plain values.
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_0, Playback);
        }

        /// <summary>
        /// Reads Playback, Facing, Angle and Action in the same order and under the same labels
        /// that the writer used.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private WaverEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Hands the instance to the reader before any field is read.
            __reader.Created(this);
            __reader.Fields(4);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_0);
            Playback = __reader.Read<SuperMetroid.Core.Animation.AnimationPlayback<WaverSegment>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_1);
            Facing = __reader.ReadEnum<global::SuperMetroid.Core.Spatial.HorizontalDirection>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_2);
            Angle = __reader.Read<global::SuperMetroid.Core.Spatial.RotationAngle>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Waver_WaverEnemyState_3);
            Action = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Waver.WaverAction>();
        }
    }
}
