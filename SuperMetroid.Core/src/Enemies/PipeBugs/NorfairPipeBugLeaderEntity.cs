/*
 * Room entity for the leading pipe bug. It keeps its spawn settings and the formation it heads,
 * and hands each frame's main AI to a static routine on PipeBugsBehavior. The short constructor
 * derives the formation and initial state from the room place through the species behavior, while
 * the long one takes them ready-made. State-graph support writes the seven constructor arguments
 * in parameter order, then its empty own fields and the own-field sections of NorfairPipeBugEntity
 * and CommonParticipationEnemyEntity. The visitor walks the base children before Settings and
 * Formation.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.PipeBugs;
internal sealed partial class NorfairPipeBugLeaderEntity : global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugEntity, global::SuperMetroid.Core.IStateGraphNode
{
    /// <summary>
    /// Full constructor: species, occupant, place, common and state go to the base, while settings
    /// and formation are kept here; the writer below uses this parameter order.
    /// </summary>
    public NorfairPipeBugLeaderEntity(global::SuperMetroid.Core.Enemies.PipeBugs.PipeBugsBehavior species, global::SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant, global::SuperMetroid.Core.Enemies.RoomEnemyPlace place, global::SuperMetroid.Core.Enemies.EnemyCommonParticipation common, global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings settings, global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation formation, global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugState state) : base(species, occupant, place, common, state)
    {
        Settings = settings;
        Formation = formation;
    }

    /// <summary>
    /// Arguments are evaluated left to right, so species.LeadFormation(place) runs before
    /// species.InitializeNorfairPipeBug(place); both read the same place the base receives.
    /// </summary>
    internal NorfairPipeBugLeaderEntity(global::SuperMetroid.Core.Enemies.PipeBugs.PipeBugsBehavior species, global::SuperMetroid.Core.Enemies.RoomEnemyOccupant occupant, global::SuperMetroid.Core.Enemies.RoomEnemyPlace place, global::SuperMetroid.Core.Enemies.EnemyCommonParticipation common, global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings settings) : this(species, occupant, place, common, settings, species.LeadFormation(place), species.InitializeNorfairPipeBug(place))
    {
    }

    internal global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings Settings { get; }
    /// <summary>
    /// Private, so the formation reaches the AI only through RunMainAi and reaches the state graph
    /// only through the writer and visitor.
    /// </summary>
    private global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation Formation { get; }

    /// <summary>
    /// Each frame, the static leader routine receives the settings, the formation, the base's Place
    /// and State, and the frame, so the leader logic lives in PipeBugsBehavior and this class only
    /// holds its inputs.
    /// </summary>
    public override void RunMainAi(global::SuperMetroid.Core.Enemies.IEnemyAiFrame frame)
    { global::SuperMetroid.Core.Enemies.PipeBugs.PipeBugsBehavior.RunNorfairPipeBugLeaderMainAi(Settings, Formation, Place, State, frame); }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Seven entries, one per constructor parameter; changing the full constructor signature
        // means updating this count, the pairs below and the argument labels together.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_0);
        // The first four arguments come from base accessors numbered 0 to 3, matching species,
        // occupant, place and common.
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity_3());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_4);
        // Settings and Formation are this class's own values and are written directly, between the
        // base-supplied arguments.
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_5);
        __writer.Write(Formation);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_6);
        // Base accessor 4 supplies state, the last parameter, under label 6; the two numberings
        // differ here because the labels also count settings and formation.
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity_4());
        // After the arguments come the own-field sections: this class's first (empty, count zero),
        // then each ancestor's.
        __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_1, Formation);
    }
    /// <summary>
    /// Base children are visited before Settings and Formation, so a traversal reaches base state
    /// first.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(__visitor);
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Nothing is registered unless Begin returns true for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity))) return;
        // The reader factory calls a two-argument constructor with a default second argument, not
        // either constructor above; null fills the last slot of Node.
        __registry.Node<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(__writer), __reader => new global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity(__visitor), null);
    }

    /// <summary>
    /// Child labels for Settings and Formation used by the visitor; unlike the argument labels
    /// below, they carry no parentheses.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "Settings");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "Formation");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(species)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(occupant)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(place)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(common)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(settings)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(formation)");
    /// <summary>
    /// Label for the state argument, the seventh entry written, paired with base accessor 4.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderEntity_6 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity", "(state)");
}
