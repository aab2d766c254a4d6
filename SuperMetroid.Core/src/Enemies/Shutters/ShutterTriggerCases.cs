/*
 * Holds one handler per shutter trigger kind (Timer, HorizontalProximity, and a Plain fallback
 * over the base ShutterTrigger), each taking a context and returning a result, and makes the
 * record a node of the state graph. __StateRegister registers the closed generic type and connects
 * a writer, a restore factory and a visitor to the private methods below. Writing and visiting
 * both walk the three delegates in one fixed order (Timer, HorizontalProximity, Plain), using the
 * static field descriptors declared at the end.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

internal sealed partial record ShutterTriggerCases<TContext, TResult>(
    Func<ShutterTrigger.Timer, TContext, TResult> Timer,
    Func<ShutterTrigger.HorizontalProximity, TContext, TResult> HorizontalProximity,
    Func<ShutterTrigger, TContext, TResult> Plain) : IStateGraphNode
{
    /// <summary>
    /// Forwards to the static registration, which can also be reached from the type alone, without
    /// an instance.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this closed type, registration stops here and Node is never
        // called.
        if (!__registry.Begin(typeof(ShutterTriggerCases<TContext, TResult>)))
        {
            return;
        }

        // The name is the open generic name with its arity suffix plus both type arguments, so
        // ShutterTriggerCases<int, bool> and ShutterTriggerCases<int, string> get distinct names.
        __registry.Node<ShutterTriggerCases<TContext, TResult>>(
            new StateGraphName(
                @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
                [
                    typeof(TContext),
                    typeof(TResult)
                ]),
            (__writer, __value) => 
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(__writer);
            }
        , __reader =>
        {
            // Restoring builds a new record through the constructor overload that takes the
            // reader, passing a default StateGraphRestore.
            return new ShutterTriggerCases<TContext, TResult>(
                __reader, default);
        }
        ,
            (__value, __visitor) => 
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(__visitor);
            }
        , null);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(
        IStateGraphWriter __writer)
    {
        // Declares three fields, then writes each delegate under its parenthesized argument
        // descriptor before the own-field pass writes the same three delegates again under the
        // plain names, so the stream holds both passes in this order.
        __writer.Fields(3);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_0);
        __writer.Write(Timer);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_1);
        __writer.Write(HorizontalProximity);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_2);
        __writer.Write(Plain);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(
        IStateGraphWriter __writer)
    {
        // The own-field pass writes the same delegates in the same order, keyed by the descriptors
        // without parentheses.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_0);
        __writer.Write(Timer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_1);
        __writer.Write(HorizontalProximity);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_2);
        __writer.Write(Plain);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(IStateGraphVisitor __visitor)
    {
        // Each delegate is reported under its plain descriptor, and the parenthesized argument
        // descriptors appear only when writing.
        __visitor.Child(
            __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_0,
            Timer);
        __visitor.Child(
            __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_1,
            HorizontalProximity);
        __visitor.Child(
            __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_2,
            Plain);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2(__visitor);
    }

    /// <summary>
    /// Each descriptor pairs the open generic type name with a member name, and the _0, _1, _2
    /// suffixes follow the Timer, HorizontalProximity, Plain order used above.
    /// </summary>
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_0 = new(
            @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
            "Timer");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_1 = new(
            @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
            "HorizontalProximity");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_2 = new(
            @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
            "Plain");
    /// <summary>
    /// Argument descriptors differ from the plain ones only by the parentheses around the member
    /// name.
    /// </summary>
    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_0 = new(
            @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
            "(Timer)");
    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_1 = new(
            @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
            "(HorizontalProximity)");
    private static readonly StateGraphField
        __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTriggerCases_2_2 = new(
            @"SuperMetroid.Core.Enemies.Shutters.ShutterTriggerCases`2",
            "(Plain)");
}
