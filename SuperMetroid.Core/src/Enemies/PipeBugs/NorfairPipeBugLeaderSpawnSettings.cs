/*
 * Spawn settings record for a leading pipe bug, adding an integer TriggerWidth to the inherited
 * Speed. Record equality covers both values and the runtime type. In the state graph, the writer
 * emits TriggerWidth and Speed as constructor arguments in parameter order, then TriggerWidth
 * again as this type's own field. It follows these with the own-field sections of
 * NorfairPipeBugSpawnSettings and EnemySpawnSettings, while the visitor defers to the base and
 * adds no children.
 */
using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.PipeBugs;
internal sealed partial record NorfairPipeBugLeaderSpawnSettings : global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugSpawnSettings, global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings>
{
    /// <summary>
    /// Backing field for TriggerWidth; the code applies no range check, so any int, including zero
    /// or a negative value, is stored as given.
    /// </summary>
    private readonly int triggerWidth;

    /// <summary>
    /// TriggerWidth comes first in the parameter list, but Speed goes to the base, whose
    /// constructor runs before triggerWidth is assigned.
    /// </summary>
    public NorfairPipeBugLeaderSpawnSettings(int TriggerWidth, global::SuperMetroid.Core.Spatial.SignedSixteenSixteen Speed) : base(Speed)
    {
        triggerWidth = TriggerWidth;
    }


    /// <summary>
    /// Example: settings (16, s) and (32, s) are unequal through triggerWidth, and a follower with
    /// the same Speed s is unequal to either because the contracts differ.
    /// </summary>
    protected override Type EqualityContract => typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings);

    public int TriggerWidth
    {
        get => triggerWidth;
        // The init accessor lets a with-expression such as settings with { TriggerWidth = 24 }
        // produce a copy with only this value changed.
        init => triggerWidth = value;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Two entries in constructor order, "(TriggerWidth)" then "(Speed)"; swapping the writes
        // would break the match with the parameter order.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings_0);
        // WriteScalar handles the plain int, and WriteValue handles the SignedSixteenSixteen
        // below.
        __writer.WriteScalar<int>(TriggerWidth);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings_1);
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.SignedSixteenSixteen>(Speed);
        // The own section repeats TriggerWidth under the plain label, and the ancestor sections
        // add whatever NorfairPipeBugSpawnSettings and EnemySpawnSettings own.
        __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // One own field, since TriggerWidth is the only value this type declares.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings_0);
        __writer.WriteScalar<int>(TriggerWidth);
    }
    /// <summary>
    /// Empty because TriggerWidth is an int with no child nodes to visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }
    /// <summary>
    /// The base traversal runs before this type's empty own step, so the children a visitor sees
    /// come only from the ancestors.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugSpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(__visitor);
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings))) return;
        __registry.Node<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(__writer), __reader => new global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings(__visitor), null);
    }

    /// <summary>
    /// Outputs follow constructor order, so var (width, speed) = settings matches the positional
    /// parameters.
    /// </summary>
    public void Deconstruct(out int TriggerWidth, out global::SuperMetroid.Core.Spatial.SignedSixteenSixteen Speed)
    {
        TriggerWidth = this.TriggerWidth;
        Speed = this.Speed;
    }

    /// <summary>
    /// Own-field label without parentheses, kept distinct from the "(TriggerWidth)" argument label
    /// below it.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings", "TriggerWidth");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings", "(TriggerWidth)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugLeaderSpawnSettings_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings", "(Speed)");
}
