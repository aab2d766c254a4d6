/*
 * Lets the state graph save, restore and walk a PowampBodyState. Saving writes six properties in a
 * fixed order (Playback, YVelocity, Wiggle, WiggleTimer, ActionTimer, Action), and the reader
 * constructor reads them back in that same order, each after its field tag. Visiting reaches only
 * Playback and the two timers. Registration records the node once together with the two enums and
 * the AnimationPlayback type that this state's fields use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Powamp;

partial class PowampBodyState : SuperMetroid.Core.IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // No base class is involved, so the restore order is just this class's own block.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Declares six fields, one for each Field/Write pair below.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_0);
        // Struct-typed values go through WriteValue, the two timers through Write and Action
        // through WriteEnum; the reader constructor pairs these with Read<T> and ReadEnum.
        __writer.WriteValue<SuperMetroid.Core.Animation.AnimationPlayback<PowampBodySegment>>(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_1);
        __writer.WriteValue<SuperMetroid.Core.Spatial.SignedSixteenSixteen>(YVelocity);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_2);
        __writer.WriteValue<PowampWiggle>(Wiggle);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_3);
        __writer.Write(WiggleTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_4);
        __writer.Write(ActionTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_5);
        __writer.WriteEnum<PowampAction>(Action);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Playback is boxed to object here; YVelocity, Wiggle and Action are not visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_0, (object)Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_3, WiggleTimer);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_4, ActionTimer);
    }
    private void __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(__visitor);
    }
    /// <summary>
    /// SetsRequiredMembers marks this constructor as setting all required members, because it
    /// assigns every property from the reader.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private PowampBodyState(SuperMetroid.Core.IStateGraphReader __reader, SuperMetroid.Core.StateGraphRestore __restore)
    {
        // Reports the new instance to the reader before any field is read.
        __reader.Created(this);
        // The count and the order of the Field/Read pairs below mirror the writer exactly, so
        // moving one side alone would desynchronize the two.
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_0);
        Playback = __reader.Read<SuperMetroid.Core.Animation.AnimationPlayback<PowampBodySegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_1);
        YVelocity = __reader.Read<SuperMetroid.Core.Spatial.SignedSixteenSixteen>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_2);
        Wiggle = __reader.Read<PowampWiggle>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_3);
        WiggleTimer = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_4);
        ActionTimer = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_5);
        // Action is read last, matching the WriteEnum call at the end of the writer.
        Action = __reader.ReadEnum<PowampAction>();
    }
    void SuperMetroid.Core.IStateGraphNode.Describe(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PowampBodyState)))
        {
            return;
        }
        __registry.Node<PowampBodyState>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodyState"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(__writer), (__reader) => new PowampBodyState(__reader, default(SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampBodyState(__visitor));
        // The segment enum is registered ahead of the AnimationPlayback<PowampBodySegment> node
        // that uses it, and the PowampAction enum follows.
        __registry.Enum<PowampBodySegment>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodySegment"));
        SuperMetroid.Core.Animation.AnimationPlayback<PowampBodySegment>.__StateRegister(__registry);
        __registry.Enum<PowampAction>(new SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampAction"));
    }
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_0 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyState", "Playback");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_1 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyState", "YVelocity");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_2 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyState", "Wiggle");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_3 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyState", "WiggleTimer");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_4 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyState", "ActionTimer");
    private static readonly SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampBodyState_5 = new SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampBodyState", "Action");
}
