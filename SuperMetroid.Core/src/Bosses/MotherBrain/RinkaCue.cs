#nullable enable
using System;
using System.Collections.Generic;
using System.Text;
namespace SuperMetroid.Core.Bosses.MotherBrain
{
    /// <summary>Represents a Rinka animation cue.</summary>
    internal readonly partial struct RinkaCue : global::SuperMetroid.Core.IStateGraphNode, IEquatable<RinkaCue>
    {
        /// <summary>Initializes a new instance of <see cref="RinkaCue"/>.</summary>
        /// <param name="Kind">The value of <see cref="Kind"/>.</param>
        public RinkaCue(RinkaCueKind Kind)
        {
            this.Kind = Kind;
        }
        /// <summary>Gets the Rinka cue kind.</summary>
        public RinkaCueKind Kind { get; init; }
        /// <summary>Describes the current state of this value.</summary>
        /// <param name="__writer">The state-graph writer supplied by the generated save traversal.</param>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue_0);
            __writer.WriteEnum<RinkaCueKind>(Kind);
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(__writer);
        }
        /// <summary>Describes the own state of this value.</summary>
        /// <param name="__writer">The state-graph writer supplied by the generated save traversal.</param>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue_0);
            __writer.WriteEnum<RinkaCueKind>(Kind);
        }
        /// <summary>Visits the own child references of this value.</summary>
        /// <param name="__visitor">The state-graph visitor supplied by the generated save traversal.</param>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }
        /// <summary>Visits the mutable references reachable through this value.</summary>
        /// <param name="__visitor">The state-graph visitor supplied by the generated save traversal.</param>
        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(__visitor);
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.RinkaCue))) return;
            __registry.Node<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaCue"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(__writer), static (__reader) => new global::SuperMetroid.Core.Bosses.MotherBrain.RinkaCue(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue(__visitor), "SuperMetroid.Core.Bosses.MotherBrain.RinkaCue{(Kind):SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind;Kind:SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind;}");
            __registry.Enum<RinkaCueKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind"), false);
        }
        /// <summary>Returns a string that represents the current value.</summary>
        /// <returns>A string that represents the current value.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("RinkaCue");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>Appends formatted members to the supplied builder.</summary>
        /// <param name="builder">The builder that receives the formatted members.</param>
        /// <returns><see langword="true" /> when members were appended; otherwise, <see langword="false" />.</returns>
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Kind = ");
            builder.Append(Kind);
            return true;
        }
        /// <summary>Indicates whether two values are not equal by value.</summary>
        /// <param name="left">The value on the left side of the comparison.</param>
        /// <param name="right">The value on the right side of the comparison.</param>
        /// <returns><see langword="true" /> when the values are not equal; otherwise, <see langword="false" />.</returns>
        public static bool operator !=(RinkaCue left, RinkaCue right)
        {
            return !(left == right);
        }
        /// <summary>Indicates whether two values are equal by value.</summary>
        /// <param name="left">The value on the left side of the comparison.</param>
        /// <param name="right">The value on the right side of the comparison.</param>
        /// <returns><see langword="true" /> when the values are equal; otherwise, <see langword="false" />.</returns>
        public static bool operator ==(RinkaCue left, RinkaCue right)
        {
            return left.Equals(right);
        }
        /// <summary>Returns a hash code for this value.</summary>
        /// <returns>A hash code for this value.</returns>
        public override int GetHashCode()
        {
            return EqualityComparer<RinkaCueKind>.Default.GetHashCode(Kind);
        }
        /// <summary>Indicates whether this value is equal to the supplied object.</summary>
        /// <param name="obj">The object to compare with this value.</param>
        /// <returns><see langword="true" /> when the objects are equal; otherwise, <see langword="false" />.</returns>
        public override bool Equals(object? obj)
        {
            return obj is RinkaCue other && Equals(other);
        }
        /// <summary>Indicates whether this value is equal to another value.</summary>
        /// <param name="other">The value to compare with this value.</param>
        /// <returns><see langword="true" /> when the values are equal; otherwise, <see langword="false" />.</returns>
        public bool Equals(RinkaCue other)
        {
            return EqualityComparer<RinkaCueKind>.Default.Equals(Kind, other.Kind);
        }
        /// <summary>Deconstructs this value.</summary>
        /// <param name="Kind">The value of <see cref="Kind"/>.</param>
        public void Deconstruct(out RinkaCueKind Kind)
        {
            Kind = this.Kind;
        }
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaCue", "Kind");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_RinkaCue_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaCue", "(Kind)");
    }
    /// <summary>Represents Rinka's private decoded state.</summary>
    public sealed partial class RinkaEnemyState : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>Gets the private animation playback owned by this Rinka.</summary>
        internal SuperMetroid.Core.Animation.AnimationPlayback<RinkaSegment> Playback { get; set; }
        /// <summary>Gets the aim delay.</summary>
        public BossCountdown AimDelay { get; } = new BossCountdown();
        /// <summary>Gets the respawn delay.</summary>
        public BossCountdown RespawnDelay { get; } = new BossCountdown();
        /// <summary>Initializes a Rinka state.</summary>
        /// <param name="action">Current action.</param>
        /// <param name="animation">Initial animation segment.</param>
        /// <param name="spawning">Spawn configuration.</param>
        internal RinkaEnemyState(RinkaAction action, RinkaSegment animation, RinkaSpawnSettings spawning)
        {
            Action = action;
            Playback = Starting(animation);
            SharedSpawn = Ensure.NotNull(spawning, nameof(spawning)) is RinkaSpawnSettings.SharingPoints shared
                ? new RinkaSharedSpawn(shared.Start)
                : null;
        }
        /// <summary>Creates the initial playback.</summary>
        internal static SuperMetroid.Core.Animation.AnimationPlayback<RinkaSegment> Starting(RinkaSegment segment)
        {
            return new SuperMetroid.Core.Animation.AnimationPlayback<RinkaSegment>(RinkaAnimations.StartingWith(segment), SuperMetroid.Core.Animation.AnimationPlace.StartOfAnimation);
        }
        /// <summary>Gets or initializes the action.</summary>
        public RinkaAction Action { get; internal set; }
        /// <summary>Gets or initializes the velocity.</summary>
        public SuperMetroid.Core.Spatial.PixelVelocity<SuperMetroid.Core.Spatial.RoomPixels> Velocity { get; internal set; }
        /// <summary>Gets the shared spawn.</summary>
        public RinkaSharedSpawn? SharedSpawn { get; }
        /// <summary>Describes the current state of this value.</summary>
        /// <param name="__writer">The state-graph writer supplied by the generated save traversal.</param>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(__writer);
        }
        /// <summary>Describes the own state of this value.</summary>
        /// <param name="__writer">The state-graph writer supplied by the generated save traversal.</param>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(6);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_0);
            __writer.WriteValue<SuperMetroid.Core.Animation.AnimationPlayback<RinkaSegment>>(Playback);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_1);
            __writer.WriteEnum<RinkaAction>(Action);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_2);
            __writer.WriteValue<SuperMetroid.Core.Spatial.PixelVelocity<SuperMetroid.Core.Spatial.RoomPixels>>(Velocity);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_3);
            __writer.Write(SharedSpawn);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_4);
            __writer.Write(AimDelay);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_5);
            __writer.Write(RespawnDelay);
        }
        /// <summary>Visits the own child references of this value.</summary>
        /// <param name="__visitor">The state-graph visitor supplied by the generated save traversal.</param>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_0, Playback);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_3, SharedSpawn);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_4, AimDelay);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_5, RespawnDelay);
        }
        /// <summary>Visits the mutable references reachable through this value.</summary>
        /// <param name="__visitor">The state-graph visitor supplied by the generated save traversal.</param>
        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(__visitor);
        }
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private RinkaEnemyState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(6);
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_0);
            Playback = __reader.Read<SuperMetroid.Core.Animation.AnimationPlayback<RinkaSegment>>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_1);
            Action = __reader.ReadEnum<RinkaAction>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_2);
            Velocity = __reader.Read<SuperMetroid.Core.Spatial.PixelVelocity<SuperMetroid.Core.Spatial.RoomPixels>>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_3);
            SharedSpawn = __reader.Read<RinkaSharedSpawn?>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_4);
            AimDelay = __reader.Read<BossCountdown>();
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_5);
            RespawnDelay = __reader.Read<BossCountdown>();
        }
        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState))) return;
            __registry.Node<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(__writer), static (__reader) => new global::SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState(__visitor), null);
            __registry.Enum<RinkaSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaSegment"), false);
            SuperMetroid.Core.Animation.AnimationPlayback<RinkaSegment>.__StateRegister(__registry);
            __registry.Enum<RinkaAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaAction"), false);
            SuperMetroid.Core.Spatial.PixelVelocity<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        }
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState", "Playback");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState", "Action");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState", "Velocity");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState", "SharedSpawn");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState", "AimDelay");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_RinkaEnemyState_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState", "RespawnDelay");
    }
}
