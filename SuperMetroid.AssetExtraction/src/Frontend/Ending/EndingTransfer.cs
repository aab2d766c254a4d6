/*
 * Abstract base record for ending transfers that carries no data of its own. Its state graph hooks
 * register the type name, restore by announcing the new instance and reading a field count of
 * zero, and write that same empty field block. Printing, hashing and equality depend only on the
 * runtime type.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal abstract partial record EndingTransfer : IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    internal new static void __StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer))) return;
        registry.Name(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer"));
    }

    protected EndingTransfer()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected EndingTransfer(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before the field count is read, and the count of
        // zero matches the zero written by both write methods.
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Write entry point. With no constructor arguments to emit, it writes only the empty own-field
    /// block.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(IStateGraphWriter __writer)
    {
        __writer.Fields(0);

    }

    /// <summary>
    /// Emits the same zero-field block as the own write, since the record declares no fields.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(IStateGraphWriter __writer)
    {
        __writer.Fields(0);

    }

    /// <summary>
    /// Nothing to visit: the record holds no child values.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransfer(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }



    /// <summary>
    /// PrintMembers returns false here, so no separating space is added and the result is
    /// "EndingTransfer { }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder __stateStringBuilder = new StringBuilder();
        __stateStringBuilder.Append("EndingTransfer");
        __stateStringBuilder.Append(" { ");
        if (PrintMembers(__stateStringBuilder))
        {
            __stateStringBuilder.Append(' ');
        }
        __stateStringBuilder.Append('}');
        return __stateStringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder) => false;

    /// <summary>
    /// Hashes only EqualityContract, so every instance of one runtime type shares a hash code,
    /// which stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() => global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract);

    /// <summary>
    /// Two instances are equal when they are the same reference or have the same EqualityContract.
    /// There are no members to compare.
    /// </summary>
    public virtual bool Equals(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransfer other) => ReferenceEquals(this, other) || ((object)other is not null && (this.EqualityContract == other.EqualityContract));

}
