#nullable enable
#pragma warning disable CS0067

using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal abstract partial record MagdolliteOverlayCue
{
    internal sealed partial record PlaySoundIfOnScreen : MagdolliteOverlayCue, IStateGraphNode
    {
        public PlaySoundIfOnScreen(SuperMetroid.Core.Audio.SoundEffectId Sound)
        {
            this.Sound = Sound;
        }

        protected override global::System.Type EqualityContract => typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen);

        public SuperMetroid.Core.Audio.SoundEffectId Sound { get; init; }

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+PlaySoundIfOnScreen", "Sound");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+PlaySoundIfOnScreen", "(Sound)");

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen_0); __writer.Write(Sound);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(__writer);
            __StateWriteOwnAll_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen_0); __writer.Write(Sound);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen_0, Sound);
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(__visitor);
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static new void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen))) return;
            __registry.Node<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue+PlaySoundIfOnScreen", global::System.Array.Empty<global::System.Type>()), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(__writer);
            }, (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue_PlaySoundIfOnScreen(__visitor);
            }, null);
        }

        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("PlaySoundIfOnScreen");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) builder.Append(", ");
            builder.Append("Sound = "); builder.Append(Sound);
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Audio.SoundEffectId>.Default.GetHashCode(Sound);
        }

        public bool Equals(MagdolliteOverlayCue.PlaySoundIfOnScreen? other)
        {
            return (object)this == other || (other is not null && base.Equals(other)
                && global::System.Collections.Generic.EqualityComparer<SuperMetroid.Core.Audio.SoundEffectId>.Default.Equals(Sound, other.Sound));
        }

        private PlaySoundIfOnScreen(MagdolliteOverlayCue.PlaySoundIfOnScreen original) : base(original)
        {
            Sound = original.Sound;
        }

        public void Deconstruct(out SuperMetroid.Core.Audio.SoundEffectId Sound)
        {
            Sound = this.Sound;
        }
    }
}
