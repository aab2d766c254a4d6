/*
 * Spawn settings record for follower pipe bugs that adds nothing to its base except its own record
 * type, so it carries only the inherited Speed. It plugs into the state graph through
 * registration, which supplies a writer, a factory that builds from a reader, and a visitor. The
 * writer lists Speed as the one constructor argument, then writes the own-field sections of this
 * type and its two ancestors. The visitor runs the base traversal before its own empty step.
 */
using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.PipeBugs;
internal sealed partial record NorfairPipeBugFollowerSpawnSettings : global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugSpawnSettings, global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings>
{
    public NorfairPipeBugFollowerSpawnSettings(global::SuperMetroid.Core.Spatial.SignedSixteenSixteen Speed) : base(Speed)
    {
    }

    /// <summary>
    /// Overriding the contract means a follower never equals a leader or other sibling settings
    /// record with the same Speed, because record equality compares this type first.
    /// </summary>
    protected override Type EqualityContract => typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings);

    /// <summary>
    /// Writes the constructor-argument section first, then the own-field sections from this type up
    /// through NorfairPipeBugSpawnSettings and EnemySpawnSettings.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count of one matches the single Field/Write pair below; adding a constructor
        // parameter means raising it and adding a pair in parameter order.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings_0);
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.SignedSixteenSixteen>(Speed);
        // This type declares no own fields, so its section is just a count of zero.
        __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }
    /// <summary>
    /// Base first, then own: visitors see ancestor children before anything this type adds, which
    /// here is nothing.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugSpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(__visitor);
    }
    /// <summary>
    /// The explicit interface entry point routes to the static registration, so registering through
    /// an instance or through the type takes one path.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Nothing is registered unless Begin returns true for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings))) return;
        // Registers the node under its full type name with the writer, a factory that builds from
        // the reader with a default second argument, the visitor, and null for the final slot.
        __registry.Node<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(__writer), __reader => new global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings(__visitor), null);
    }

    public void Deconstruct(out global::SuperMetroid.Core.Spatial.SignedSixteenSixteen Speed)
    {
        Speed = this.Speed;
    }

    /// <summary>
    /// Label for the Speed constructor argument; the parenthesised name keeps argument entries
    /// apart from own-field labels.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFollowerSpawnSettings_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings", "(Speed)");
}
