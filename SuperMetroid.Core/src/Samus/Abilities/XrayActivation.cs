using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Numerics;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace SuperMetroid.Core.Samus.Abilities
{
#nullable enable
internal readonly partial record struct XrayActivation(global::SuperMetroid.Core.Samus.Poses.SamusPoseId? Pose)
    : global::SuperMetroid.Core.IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_XrayActivation_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.XrayActivation", "Pose");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_XrayActivation_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.XrayActivation", "(Pose)");

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_XrayActivation(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_XrayActivation_0);
        __writer.Write(this.Pose);
        __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_XrayActivation(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_XrayActivation(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_XrayActivation_0);
        __writer.Write(this.Pose);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_XrayActivation(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Abilities_XrayActivation(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_XrayActivation(__visitor);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Abilities.XrayActivation))) return;
        __registry.Node<global::SuperMetroid.Core.Samus.Abilities.XrayActivation>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayActivation"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_XrayActivation(__writer), __reader => new global::SuperMetroid.Core.Samus.Abilities.XrayActivation(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_XrayActivation(__visitor), "SuperMetroid.Core.Samus.Abilities.XrayActivation{(Pose):SuperMetroid.Core.Samus.Poses.SamusPoseId?;Pose:SuperMetroid.Core.Samus.Poses.SamusPoseId?;}");
        __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
    }
}
#nullable restore
#nullable enable
internal readonly partial record struct XrayAimBand(global::SuperMetroid.Core.Spatial.RotationAngle Below, global::SuperMetroid.Core.Samus.Poses.SamusAnimationFrame Aim)
    : global::SuperMetroid.Core.IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.XrayAimBand", "Below");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.XrayAimBand", "Aim");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.XrayAimBand", "(Below)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.XrayAimBand", "(Aim)");

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_XrayAimBand(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_0);
        __writer.WriteValue(this.Below);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_1);
        __writer.WriteValue(this.Aim);
        __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_XrayAimBand(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_XrayAimBand(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_0);
        __writer.WriteValue(this.Below);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_XrayAimBand_1);
        __writer.WriteValue(this.Aim);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_XrayAimBand(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Abilities_XrayAimBand(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_XrayAimBand(__visitor);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Abilities.XrayAimBand))) return;
        __registry.Node<global::SuperMetroid.Core.Samus.Abilities.XrayAimBand>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayAimBand"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_XrayAimBand(__writer), __reader => new global::SuperMetroid.Core.Samus.Abilities.XrayAimBand(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_XrayAimBand(__visitor), "SuperMetroid.Core.Samus.Abilities.XrayAimBand{(Below):SuperMetroid.Core.Spatial.RotationAngle{RawValue:ushort;};(Aim):SuperMetroid.Core.Samus.Poses.SamusAnimationFrame{(Segment):SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName;(Frame):int;Segment:SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName;Frame:int;};Below:SuperMetroid.Core.Spatial.RotationAngle{RawValue:ushort;};Aim:SuperMetroid.Core.Samus.Poses.SamusAnimationFrame{(Segment):SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName;(Frame):int;Segment:SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentName;Frame:int;};}");
    }
}
#nullable restore
}
