/*
 * Holds the ordered group of pipe bugs that move together, each paired with its role, and builds
 * that group from a leader's room place. LedBy walks the formation definition's listed roles and
 * resolves every non-leader role through the composite listing, so member order matches the
 * definition. In the state graph, its writer emits Members as a constructor argument and again as
 * an own field. Its visitor exposes Members as a child, and registration declares the member
 * sequence type.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.Json;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.PipeBugs;
internal sealed partial record NorfairPipeBugFormation : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation>
{
    /// <summary>
    /// Backing field for Members; record equality compares this field.
    /// </summary>
    private readonly global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember> members;

    public NorfairPipeBugFormation(global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember> Members) : base()
    {
        members = Members;
    }


    /// <summary>
    /// This is private rather than a protected override because the record is sealed and has no
    /// base record; equality uses it to require the same runtime type.
    /// </summary>
    private Type EqualityContract => typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation);

    public global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember> Members
    {
        get => members;
        init => members = value;
    }

    internal static global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation LedBy(EnemyPlaces places, global::SuperMetroid.Core.Enemies.RoomEnemyPlace leader)
    {
        // The spread into a collection expression enumerates the Select at once, so each role is
        // resolved a single time here and not on every later read. Example: with listed roles
        // leader, A, B the list is (leader place, leader role), (place for A, A), (place for B,
        // B). Any role equal to LeaderRole takes the given leader without a lookup, and an empty
        // role list yields no members.
        return new global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation([.. PipeBugDefinitions.Formation.ListedRoles.Select(role => new global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember(role == PipeBugDefinitions.LeaderRole ? leader : EnemyCompositeListing.Member<NorfairPipeBugRole>(places, leader, PipeBugDefinitions.Formation, PipeBugDefinitions.LeaderRole, role), role))]);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // One argument entry, labelled "(Members)", holding the list passed to the constructor.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation_0);
        __writer.Write(Members);
        // The own-field section writes the same list again under the plain "Members" label; no
        // ancestor sections follow because the record derives from no other record type.
        __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation_0);
        __writer.Write(Members);
    }
    /// <summary>
    /// Members is the only child, so a traversal reaches every member through this one call.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation_0, Members);
    }
    private void __StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(__visitor);
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation))) return;
        __registry.Node<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(__writer), __reader => new global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation(__visitor), null);
        // Declares the sequence of NorfairPipeBugMember, the element type of Members, along with
        // the node itself; like the node, it is skipped when Begin returns false.
        __registry.Sequence<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember>();
    }

    public void Deconstruct(out global::System.Collections.Generic.IReadOnlyList<global::SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember> Members)
    {
        Members = this.Members;
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation", "Members");
    /// <summary>
    /// This argument label is kept apart from the own-field label above, so the two Members entries
    /// in the written output stay distinguishable.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_PipeBugs_NorfairPipeBugFormation_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation", "(Members)");
}
