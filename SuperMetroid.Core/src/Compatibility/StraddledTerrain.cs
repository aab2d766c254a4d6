/*
 * Turns a pair of adjoining tiles, each given as a terrain key, into the terrain the pair reads
 * as. StraddledTerrain finds the first key's lead and the second key's tail, and the lead's
 * outcome table, keyed by tail, supplies the answer. The constructor checks that leads and tails
 * cover the same keys and that each distinct lead has an outcome for each tail in use. So on an
 * object built by that constructor, a lookup with listed keys finds an outcome. Each of the three
 * types saves its fields by name through the state graph, and the leads are registered together
 * with the table that holds them.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

// Which terrain a pair of tiles straddling their seam makes: the first tile's lead gives the outcome for the
// second tile's tail, and every lead must make terrain with every tail.
public sealed partial class StraddledTerrain<TTerrain> : IStateGraphNode
{
    /// <summary>
    /// Keyed by terrain block; each value is the lead used when that block is the first tile of the
    /// pair.
    /// </summary>
    private readonly Dictionary<TTerrain, StraddledTerrainLead<TTerrain>> leads;
    private readonly Dictionary<TTerrain, StraddledTerrainTail> tails;

    internal StraddledTerrain(
        IReadOnlyDictionary<TTerrain, StraddledTerrainLead<TTerrain>> leads,
        IReadOnlyDictionary<TTerrain, StraddledTerrainTail> tails)
    {
        // The entries are copied into new dictionaries, so adding or removing entries in the
        // caller's tables later does not change these.
        this.leads = new(Ensure.NotNull(leads, nameof(leads)));
        this.tails = new(Ensure.NotNull(tails, nameof(tails)));
        // With equal counts, every lead key also being a tail key means both tables hold exactly
        // the same keys. An empty table is rejected as well.
        if (this.leads.Count == 0 || this.leads.Count != this.tails.Count ||
            this.leads.Keys.Any(block => !this.tails.ContainsKey(block)))
            throw new ArgumentException("Straddled terrain needs a lead and a tail for the same blocks.", nameof(tails));
        // Gathers the tails in use; several blocks may share one tail, and the set holds it once.
        HashSet<StraddledTerrainTail> tailClasses = [];
        foreach (StraddledTerrainTail tail in this.tails.Values)
            tailClasses.Add(tail);
        // Each distinct lead is checked against each tail. For example, leads {A: L1, B: L1} with
        // tails {A: T1, B: T2} pass only if L1 has outcomes for both T1 and T2.
        if (this.leads.Values.Distinct().Any(lead => tailClasses.Any(tail => !lead.MakesTerrainWith(tail))))
            throw new ArgumentException("Straddled terrain has a lead that makes no terrain with a tail.", nameof(leads));
    }

    /// <summary>
    /// With the tables above, Straddling(A, B) finds L1 and T2 and returns L1's outcome for T2. A
    /// key missing from either table makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    public TTerrain Straddling(TTerrain first, TTerrain second) => leads[first].With(tails[second]);

    #region State graph

    [SetsRequiredMembers]
    private StraddledTerrain(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Fields are read in the order they are written below, leads and then tails. This path
        // does not repeat the public constructor's coverage checks.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_0);
        leads = __reader.Read<Dictionary<TTerrain, StraddledTerrainLead<TTerrain>>>();
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_1);
        tails = __reader.Read<Dictionary<TTerrain, StraddledTerrainTail>>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StraddledTerrain_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_StraddledTerrain_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_StraddledTerrain_1(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_0);
        __writer.Write(leads);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_1);
        __writer.Write(tails);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_StraddledTerrain_1(IStateGraphVisitor __visitor)
    {
        // Both tables are reported to the visitor as children, in the same order they are written.
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_0, leads);
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_1, tails);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_StraddledTerrain_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_StraddledTerrain_1(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StraddledTerrain<TTerrain>))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.StraddledTerrain`1", typeof(TTerrain)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StraddledTerrain_1(__writer), static (__reader) => new StraddledTerrain<TTerrain>(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_StraddledTerrain_1(__visitor), null);
        // The lead type is registered here as well, since the values of the lead table are leads.
        StraddledTerrainLead<TTerrain>.__StateRegister(__registry);
        __registry.Dictionary<TTerrain, StraddledTerrainLead<TTerrain>>();
        __registry.Dictionary<TTerrain, StraddledTerrainTail>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_0 = new StateGraphField("SuperMetroid.Core.Compatibility.StraddledTerrain`1", "leads");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StraddledTerrain_1_1 = new StateGraphField("SuperMetroid.Core.Compatibility.StraddledTerrain`1", "tails");

    #endregion
}

// The first tile's half: it makes terrain with a tail or not, and its outcome is what the pair reads as.
public sealed partial class StraddledTerrainLead<TTerrain> : IStateGraphNode
{
    /// <summary>
    /// Keyed by tail. A lead makes terrain only with the tails present here, and it may hold
    /// outcomes for tails no block uses.
    /// </summary>
    private readonly Dictionary<StraddledTerrainTail, TTerrain> outcomes;

    /// <summary>
    /// Copies the entries but checks no coverage itself; the StraddledTerrain constructor does that
    /// through MakesTerrainWith.
    /// </summary>
    public StraddledTerrainLead(IReadOnlyDictionary<StraddledTerrainTail, TTerrain> outcomes) =>
        this.outcomes = new(Ensure.NotNull(outcomes, nameof(outcomes)));

    /// <summary>
    /// Called only from the StraddledTerrain constructor, to prove coverage before any lookup can
    /// happen.
    /// </summary>
    internal bool MakesTerrainWith(StraddledTerrainTail tail) => outcomes.ContainsKey(tail);

    /// <summary>
    /// Throws KeyNotFoundException for a tail with no outcome here; StraddledTerrain's checks keep
    /// its own tails from reaching that case.
    /// </summary>
    internal TTerrain With(StraddledTerrainTail tail) => outcomes[tail];

    #region State graph

    [SetsRequiredMembers]
    private StraddledTerrainLead(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1_0);
        // The field order matches the writer below: one field, outcomes.
        outcomes = __reader.Read<Dictionary<StraddledTerrainTail, TTerrain>>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1_0);
        __writer.Write(outcomes);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1_0, outcomes);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StraddledTerrainLead<TTerrain>))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.StraddledTerrainLead`1", typeof(TTerrain)), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(__writer), static (__reader) => new StraddledTerrainLead<TTerrain>(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1(__visitor), null);
        // Registers the dictionary shape of the outcome table.
        __registry.Dictionary<StraddledTerrainTail, TTerrain>();
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StraddledTerrainLead_1_0 = new StateGraphField("SuperMetroid.Core.Compatibility.StraddledTerrainLead`1", "outcomes");

    #endregion
}

// The second tile's half.
public sealed partial class StraddledTerrainTail : IStateGraphNode
{
    /// <summary>
    /// A tail carries only a name. It serves as the key in lead outcome tables and in the tail set
    /// built by StraddledTerrain.
    /// </summary>
    public StraddledTerrainTail(string name) => Name = Ensure.NotNull(name, nameof(name));

    public string Name { get; }

    public override string ToString() => Name;

    #region State graph

    /// <summary>
    /// First writes a one-field block holding Name under the constructor-argument label (name),
    /// then the object's own one-field block with Name again. A reader must take both blocks in
    /// that order.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StraddledTerrainTail(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Compatibility_StraddledTerrainTail_0);
        __writer.Write(Name);
        __StateWriteOwn_SuperMetroid_Core_Compatibility_StraddledTerrainTail(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_StraddledTerrainTail(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrainTail_0);
        __writer.Write(Name);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_StraddledTerrainTail(IStateGraphVisitor __visitor)
    {
        // Name is the only child reported.
        __visitor.Child(__StateField_SuperMetroid_Core_Compatibility_StraddledTerrainTail_0, Name);
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_StraddledTerrainTail(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_StraddledTerrainTail(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StraddledTerrainTail))) return;
        // Tails are registered as a node of their own, with the write path above used to save
        // them.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.StraddledTerrainTail", Array.Empty<Type>()), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_StraddledTerrainTail(__writer), static (__reader) => new StraddledTerrainTail(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_StraddledTerrainTail(__visitor), null);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_StraddledTerrainTail_0 = new StateGraphField("SuperMetroid.Core.Compatibility.StraddledTerrainTail", "Name");

    /// <summary>
    /// Labels the constructor argument, kept apart from the label used for the Name field.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Compatibility_StraddledTerrainTail_0 = new StateGraphField("SuperMetroid.Core.Compatibility.StraddledTerrainTail", "(name)");

    #endregion
}
