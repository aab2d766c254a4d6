
/*
 * Models what a minimap square holds, as an abstract record with no fields of its own, so equality
 * and hashing here rest only on the runtime type reported by EqualityContract. It also takes part
 * in the state graph: it registers under its name, writes and reads an empty field block, and
 * visits no children. The derived cell records call these protected writers, visitors and the
 * reader constructor, so their own fields come alongside this empty base block.
 */
namespace SuperMetroid.Core.Hud;

/// <summary>What a minimap grid square holds: a <see cref="MinimapMapCell"/> where a room's map
/// cell lies on it, or <see cref="MinimapHiddenCell"/> where the grid reaches a square that holds
/// nothing.</summary>
public abstract partial record MinimapCell : IStateGraphNode
{
    public override string ToString()
    {
        var __builder = new global::System.Text.StringBuilder();
        __builder.Append(nameof(MinimapCell));
        __builder.Append(" { ");
        // This returns false here, so a print of only the base reads "MinimapCell { }"; the extra
        // space is added only when a derived record prints members.
        if (PrintMembers(__builder))
        {
            __builder.Append(' ');
        }

        __builder.Append('}');
        return __builder.ToString();
    }

    protected virtual bool PrintMembers(global::System.Text.StringBuilder builder) { return false; }

    public override int GetHashCode()
    {
        // Only the type feeds the hash, so two field-less cells of the same derived type always
        // hash alike.
        return global::System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

    protected virtual Type EqualityContract => typeof(MinimapCell);

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Hud.MinimapCell))) {
            return;
        }

        // Only a name is registered, with no node factory, since an abstract record cannot be
        // created from a reader.
        __registry.Name(typeof(SuperMetroid.Core.Hud.MinimapCell), new StateGraphName("SuperMetroid.Core.Hud.MinimapCell"));
    }

    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapCell(
        IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Hud_MinimapCell(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Hud_MinimapCell(
        IStateGraphWriter __writer)
    {
        // The count of 0 must match the Fields(0) the reader constructor expects, or restoring
        // falls out of step.
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Hud_MinimapCell(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Hud_MinimapCell(
        IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Hud_MinimapCell(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Hud_MinimapCell(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Hud_MinimapCell(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Derived records built in code start here; nothing is set.
    /// </summary>
    protected MinimapCell()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected MinimapCell(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The object is handed to the reader before its empty field block is read.
        __reader.Created(this);
        __reader.Fields(0);
    }

}
