#nullable enable
#pragma warning disable CS0067

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal abstract partial record MagdolliteOverlayCue : IStateGraphNode
{
    protected virtual System.Type EqualityContract => typeof(MagdolliteOverlayCue);

    private MagdolliteOverlayCue() { }

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteOverlayCue(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    [SetsRequiredMembers]
    protected MagdolliteOverlayCue(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue", global::System.Array.Empty<global::System.Type>()));
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.PlaySoundIfOnScreen.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.ShiftFromThrowOrigin.__StateRegister(__registry);
        global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.Signal.__StateRegister(__registry);
    }

    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append("MagdolliteOverlayCue");
        builder.Append(" { ");
        if (PrintMembers(builder)) builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected virtual bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return false;
    }

    public override int GetHashCode()
    {
        return global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract);
    }

    public virtual bool Equals(MagdolliteOverlayCue? other)
    {
        return (object)this == other || (other is not null && EqualityContract == other.EqualityContract);
    }

    protected MagdolliteOverlayCue(MagdolliteOverlayCue original)
    {
    }
}
