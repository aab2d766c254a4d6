/*
 * Pairs a slime drop's horizontal drift per update with its fall curve, as a readonly value struct
 * that can be saved and restored through the state graph. Drift is written as a plain value and
 * Fall through Write, and only Fall is reported to visitors as a child. The restore-order writer
 * records both members first under "(Drift)" and "(Fall)" argument names and then again under
 * their own names.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal readonly partial record struct IntroEggSlimeLaunch(
    SignedSixteenSixteen Drift,
    IntroEggFallCurve Fall) : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_0 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch", @"Drift");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_1 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch", @"Fall");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_0 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch", @"(Drift)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_1 =
        new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch", @"(Fall)");

    /// <summary>
    /// Arguments come first so the reader can build the struct from them, and then the same two
    /// members follow under their property names. That makes four values in total, which any reader
    /// has to match.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_0);
        __writer.WriteValue(Drift);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_1);
        __writer.Write(Fall);
        __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_0);
        __writer.WriteValue(Drift);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_1);
        __writer.Write(Fall);
    }

    /// <summary>
    /// Drift is left out because it is written as a plain value, not as a node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch_1, Fall);
    }

    private void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returning false stops here, so registering an already-begun type adds nothing.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch)))
        {
            return;
        }
        // The final string lists the four recorded fields in write order. It gives Drift as
        // SignedSixteenSixteen with an int RawValue and marks Fall with "&" as a reference to
        // IntroEggFallCurve.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch"), static (IStateGraphWriter __writer, global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(__writer), static (IStateGraphReader __reader) => new global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch(__reader, default), static (global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroEggSlimeLaunch(__visitor), "SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch{(Drift):SuperMetroid.Core.Spatial.SignedSixteenSixteen{RawValue:int;};(Fall):&SuperMetroid.Core.Frontend.Intro.IntroEggFallCurve;Drift:SuperMetroid.Core.Spatial.SignedSixteenSixteen{RawValue:int;};Fall:&SuperMetroid.Core.Frontend.Intro.IntroEggFallCurve;}");
    }
}
