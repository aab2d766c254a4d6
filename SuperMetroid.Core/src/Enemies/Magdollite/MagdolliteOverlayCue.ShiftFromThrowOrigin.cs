#nullable enable
#pragma warning disable CS0067

using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal abstract partial record MagdolliteOverlayCue
{
    internal sealed partial record ShiftFromThrowOrigin : MagdolliteOverlayCue, IStateGraphNode
    {
        public ShiftFromThrowOrigin(SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels> Offset)
        {
            this.Offset = Offset;
        }

        protected override global::System.Type EqualityContract => typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin);

        public SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels> Offset { get; init; }

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+ShiftFromThrowOrigin", "Offset");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+ShiftFromThrowOrigin", "(Offset)");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin_0); __writer.WriteValue(Offset);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin_0); __writer.WriteValue(Offset);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin))) return;
            __registry.Node<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+ShiftFromThrowOrigin", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(__writer);
            }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_ShiftFromThrowOrigin(__visitor);
            }, null);
            SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        }

        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("ShiftFromThrowOrigin");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) builder.Append(", ");
            builder.Append("Offset = "); builder.Append(Offset.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>>.Default.GetHashCode(Offset);
        }

        public bool Equals(MagdolliteOverlayCue.ShiftFromThrowOrigin? other)
        {
            return (object)this == other || (other is not null && base.Equals(other)
                && global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels>>.Default.Equals(Offset, other.Offset));
        }

        private ShiftFromThrowOrigin(MagdolliteOverlayCue.ShiftFromThrowOrigin original) : base(original)
        {
            Offset = original.Offset;
        }

        public void Deconstruct(out SuperMetroid.Core.Spatial.Offset16<SuperMetroid.Core.Spatial.RoomPixels> Offset)
        {
            Offset = this.Offset;
        }
    }
}
