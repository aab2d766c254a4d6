
/*
 * Represents a minimap square with nothing on it, as a record with no fields derived from
 * MinimapCell. Instance offers one shared value, and because equality and hashing depend only on
 * the type, any two hidden cells compare equal. For the state graph it registers a node whose
 * writer emits the base's empty block and then its own, whose factory goes through the reader
 * constructor, and it lists Instance in the catalog by name.
 */
namespace SuperMetroid.Core.Hud;

/// <summary>A square of <see cref="MinimapGrid"/>'s reach that holds no room's map cell.</summary>
public sealed partial record MinimapHiddenCell : MinimapCell, IStateGraphNode
{
    /// <summary>The one value this type needs — it carries no fields, so every one is the same value.</summary>
    public static MinimapHiddenCell Instance { get; } = new MinimapHiddenCell();

    public override string ToString()
    {
        var __builder = new global::System.Text.StringBuilder();
        __builder.Append(nameof(MinimapHiddenCell));
        __builder.Append(" { ");
        // The base returns false, so this always prints "MinimapHiddenCell { }".
        if (PrintMembers(__builder))
        {
            __builder.Append(' ');
        }

        __builder.Append('}');
        return __builder.ToString();
    }

    protected override bool PrintMembers(global::System.Text.StringBuilder builder) { return base.PrintMembers(builder); }

    public override int GetHashCode()
    {
        // This hashes typeof(MinimapHiddenCell) through the EqualityContract override, so every
        // hidden cell gets the same hash.
        return base.GetHashCode();
    }

    public bool Equals(MinimapHiddenCell? other)
    {
        // When the two references differ, the answer comes from the base record's Equals.
        return (object)this == (object?)other || base.Equals((MinimapCell?)other);
    }

    protected override Type EqualityContract => typeof(MinimapHiddenCell);

    /// <summary>
    /// A with expression copies through here; there is nothing to copy beyond the base.
    /// </summary>
    private MinimapHiddenCell(MinimapHiddenCell original) : base((MinimapCell)original)
    {
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Hud.MinimapHiddenCell))) {
            return;
        }

        __registry.Node(new StateGraphName("SuperMetroid.Core.Hud.MinimapHiddenCell"), static (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapHiddenCell(__writer);
        }, static __reader =>
        {
            return new SuperMetroid.Core.Hud.MinimapHiddenCell(__reader, default);
        }, static (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Hud_MinimapHiddenCell(__visitor);
        });
        // Instance is listed in the catalog under "Instance", so it can be looked up by that name.
        __registry.Catalog(typeof(SuperMetroid.Core.Hud.MinimapHiddenCell), new StateGraphName("SuperMetroid.Core.Hud.MinimapHiddenCell"), new StateGraphCatalogMember("Instance", () => SuperMetroid.Core.Hud.MinimapHiddenCell.Instance));
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapHiddenCell(
        IStateGraphWriter __writer)
    {
        // The base block goes first and the own block second, the same order the reader
        // constructor reads them: base(__reader, __restore) reads its Fields(0) before this
        // constructor reads its own.
        __StateWriteRestoreOrder_SuperMetroid_Core_Hud_MinimapCell(__writer);
        __StateWriteOwn_SuperMetroid_Core_Hud_MinimapHiddenCell(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Hud_MinimapHiddenCell(
        IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Hud_MinimapHiddenCell(
        IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Hud_MinimapHiddenCell(
        IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Hud_MinimapCell(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Hud_MinimapHiddenCell(__visitor);
    }

    /// <summary>
    /// Other instances can still be made here; they compare equal to Instance.
    /// </summary>
    public MinimapHiddenCell()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private MinimapHiddenCell(IStateGraphReader __reader, StateGraphRestore __restore) :
        base(__reader, __restore)
    {
        // The base constructor has already passed this object to Created and read the base block,
        // so this reads only the hidden cell's own empty block.
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// The initializer calls Mark for this type during static initialization; the stored flag is
    /// not read in this class.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SuperMetroid.Core.Hud.MinimapHiddenCell));
}
