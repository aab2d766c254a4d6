/*
 * Describes one walk of Botwoon along a path as an immutable value: the path definition, the
 * direction it is traversed, the step it starts at and the hole it ends at. It also lets the state
 * graph save, visit and restore that value. Saving writes the four constructor arguments first
 * under parenthesized field names, then the same four values again as the struct's own fields, so
 * each value appears twice. Only Path is visited as a child node, because the direction, step and
 * hole are plain enum or scalar values. Two small enums for traversal direction and holes are
 * declared alongside.
 */
using System;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal readonly partial record struct BotwoonPathWalk(
    BotwoonPathDefinition Path,
    BotwoonPathTraversal Traversal,
    int FirstStep,
    BotwoonHole Destination
) : IStateGraphNode
{
    /// <summary>
    /// Writes the constructor arguments first so a reader can rebuild the struct through its
    /// constructor before it meets the plain field values. Their labels carry parentheses, for
    /// example "(Path)", which keeps them apart from the property entries written afterwards.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(IStateGraphWriter __writer)
    {
        // The announced count must match the number of Field/Write pairs that follow. Adding a
        // record parameter means raising it here and in the own-field writer.
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_0);
        __writer.Write(Path);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_1);
        __writer.WriteEnum<BotwoonPathTraversal>(Traversal);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_2);
        __writer.WriteScalar<int>(FirstStep);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_3);
        __writer.WriteEnum<BotwoonHole>(Destination);
        // Repeats the same four values under the unparenthesized names, so a saved walk holds
        // eight entries in two groups of four.
        __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_0);
        __writer.Write(Path);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_1);
        __writer.WriteEnum<BotwoonPathTraversal>(Traversal);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_2);
        __writer.WriteScalar<int>(FirstStep);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_3);
        __writer.WriteEnum<BotwoonHole>(Destination);
    }

    /// <summary>
    /// Path is the only member handed to the visitor, since it is the only one written with Write
    /// rather than WriteEnum or WriteScalar.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_0, Path);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Returns without registering anything when Begin returns false. Otherwise it registers the
    /// struct with its name, a writer, a reader factory that calls the reader-taking constructor, a
    /// visitor, and a layout string listing the argument entries and then the property entries. It
    /// ends by registering both enum types this struct writes.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk)))
        {
            return;
        }
        __registry.Node<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk>(
            new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", global::System.Array.Empty<global::System.Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(__writer),
            __reader => new BotwoonPathWalk(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk(__visitor),
            "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk{(Path):&SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinition;(Traversal):SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal;(FirstStep):int;(Destination):SuperMetroid.Core.Bosses.Botwoon.BotwoonHole;Path:&SuperMetroid.Core.Bosses.Botwoon.BotwoonPathDefinition;Traversal:SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal;FirstStep:int;Destination:SuperMetroid.Core.Bosses.Botwoon.BotwoonHole;}");
        __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal", global::System.Array.Empty<global::System.Type>()), false);
        __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHole>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHole", global::System.Array.Empty<global::System.Type>()), false);
    }

    /// <summary>
    /// Labels for the property entries; the four below, with names in parentheses, label the
    /// constructor-argument entries that are written first.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_0 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "Path");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_1 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "Traversal");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_2 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "FirstStep");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_3 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "Destination");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_0 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "(Path)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_1 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "(Traversal)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_2 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "(FirstStep)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Botwoon_BotwoonPathWalk_3 = new StateGraphField("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathWalk", "(Destination)");
}
/// <summary>
/// Stored in one byte. Forward and Backward are aliases with the same values as Up and Down (0 and
/// 1), so only two distinct values exist and a switch cannot list both Up and Forward as separate
/// cases.
/// </summary>
public enum BotwoonPathTraversal : byte
{
    Up,
    Down,
    Forward = Up,
    Backward = Down,
}

/// <summary>
/// Each hole shares its value with the matching CompassDirection member, so a hole converts
/// straight to a facing. Those CompassDirection values must fit in a byte.
/// </summary>
public enum BotwoonHole : byte
{
    Left = CompassDirection.Left,
    Right = CompassDirection.Right,
    Top = CompassDirection.Up,
    Bottom = CompassDirection.Down,
}
