#nullable enable
#pragma warning disable CS0067

using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal abstract partial record MagdolliteOverlayCue
{
    internal sealed partial record Signal : MagdolliteOverlayCue, IStateGraphNode
    {
        public Signal(MagdolliteOverlayCueKind Kind)
        {
            this.Kind = Kind;
        }

        protected override global::System.Type EqualityContract => typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal);

        public MagdolliteOverlayCueKind Kind { get; init; }

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+Signal", "Kind");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+Signal", "(Kind)");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal_0); __writer.WriteEnum(Kind);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal_0); __writer.WriteEnum(Kind);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal))) return;
            __registry.Node<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+Signal", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(__writer);
            }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_Signal(__visitor);
            }, null);
            __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind", global::System.Array.Empty<global::System.Type>()), false);
        }

        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Signal");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) builder.Append(", ");
            builder.Append("Kind = "); builder.Append(Kind.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind>.Default.GetHashCode(Kind);
        }

        public bool Equals(MagdolliteOverlayCue.Signal? other)
        {
            return (object)this == other || (other is not null && base.Equals(other)
                && global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind>.Default.Equals(Kind, other.Kind));
        }

        private Signal(MagdolliteOverlayCue.Signal original) : base(original)
        {
            Kind = original.Kind;
        }

        public void Deconstruct(out SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCueKind Kind)
        {
            Kind = this.Kind;
        }
    }
}
