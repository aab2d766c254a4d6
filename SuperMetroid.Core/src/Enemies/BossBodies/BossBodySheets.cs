/*
 * Gathers exactly one body sheet for every declared BossBodyOwner value and looks sheets up by
 * owner. The public constructor fails on a second sheet for an owner and on any declared owner
 * left without one, so Of never returns null. The single owner-keyed lookup is written to the
 * state graph, and a private constructor reads it back without repeating either check.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// Every module's body sheet, one per module.
/// </summary>
public sealed partial class BossBodySheets : IStateGraphNode
{
    /// <summary>Builds the lookup from every module's sheet; a sheet is missing none.</summary>
    /// <param name="sheets">One body sheet per module.</param>
    public BossBodySheets(System.Collections.Generic.IEnumerable<BossBodySheet> sheets)
    {
        // Default enum equality keys the lookup by owner value.
        var byOwner = new System.Collections.Generic.Dictionary<BossBodyOwner, BossBodySheet>();
        foreach (var sheet in Ensure.NotNull(sheets, nameof(sheets)))
        {
            // A second sheet for an owner already seen is an error, not a replacement.
            if (!byOwner.TryAdd(sheet.Owner, sheet))
            {
                throw new System.IO.InvalidDataException($"{sheet.Owner} has two body sheets.");
            }
        }

        // Completeness is checked after the duplicate pass: with three declared owners and sheets
        // for only the first and last, the first loop stores two entries and this loop throws on
        // the middle owner.
        foreach (var owner in System.Enum.GetValues<BossBodyOwner>())
        {
            if (!byOwner.ContainsKey(owner))
            {
                throw new System.IO.InvalidDataException($"{owner} has no body sheet.");
            }
        }

        // Assigned only once both passes succeed, so a half-filled lookup is never kept.
        this.sheets = byOwner;
    }

    /// <summary>One module's sheet.</summary>
    /// <param name="owner">The module.</param>
    /// <returns>The module's sheet.</returns>
    public BossBodySheet Of(BossBodyOwner owner) => this.sheets[owner];

#pragma warning disable SA1600, SA1623, SA1611, SA1615
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BossBodySheets)))
        {
            return;
        }

        // The read callback builds the lookup through the private reading constructor with a
        // default restore argument.
        __registry.Node<BossBodySheets>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodySheets"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(__writer),
            static (__reader) => new BossBodySheets(__reader, default!),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(__visitor));
        // The owner enum and the owner-to-sheet dictionary shape are registered alongside the
        // node, matching the one field written below.
        __registry.Enum<BossBodyOwner>(new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyOwner"));
        __registry.Dictionary<BossBodyOwner, BossBodySheet>();
    }

    /// <summary>
    /// Restore order and own order are the same single field.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(IStateGraphWriter __writer)
    {
        // One field, the whole owner-to-sheet lookup; each sheet inside it is written as its own
        // node.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets_0);
        __writer.Write(sheets);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets_0, sheets);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets(__visitor);
    }

    /// <summary>
    /// Reads the lookup back as it was written; the duplicate and completeness checks of the public
    /// constructor do not run here.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private BossBodySheets(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The object is handed to the reader before its one field is read, and the count and label
        // match the writer's.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets_0);
        sheets = __reader.Read<System.Collections.Generic.Dictionary<BossBodyOwner, BossBodySheet>>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodySheets_0 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodySheets", "sheets");
#pragma warning restore SA1600, SA1623, SA1611, SA1615

    /// <summary>
    /// Owner to sheet; after the public constructor it holds a key for every declared owner. Of
    /// indexes it directly, so an owner value with no entry throws KeyNotFoundException.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<BossBodyOwner, BossBodySheet> sheets;
}
