/*
 * Describes ShinesparkCrashEcho and its nested Carrier record to a state graph registry, so that
 * values of both can be written, walked and rebuilt. For each type, registration hands the
 * registry three delegates: one writes the value, one rebuilds it from a reader through a
 * constructor taking the reader, and one visits its child nodes. Writing puts the
 * constructor-argument block first and the own-field block after it, and each block opens with a
 * Fields count. Registration then moves on to the release enum, the position type and Carrier, so
 * every type the echo reaches gets described.
 */
namespace SuperMetroid.Core.Samus.Abilities;

public sealed partial class ShinesparkCrashEcho : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho", "Release");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho", "_position");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_2 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho", "_carrier");

    /// <summary>
    /// The parenthesised name tags the constructor argument, which keeps it distinct from the
    /// member descriptors above even though both name the release.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho", "(release)");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(IStateGraphWriter __writer)
    {
        // Fields(1) announces the single argument pair that follows, so adding an argument means
        // changing this count along with the pairs.
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_0);
        __writer.WriteEnum<ShinesparkCrashEchoRelease>(Release);
        // The own-field block comes after the argument, so the stream holds the release first,
        // then the position, then the carrier.
        __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_1);
        // The position goes in as a plain value. The carrier goes through Write and is null before
        // Depart and after Forget, so a save taken in those states writes null here.
        __writer.WriteValue<SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>>(_position);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_2);
        __writer.Write(_carrier);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(IStateGraphVisitor __visitor)
    {
        // Only the carrier is a child node. The position is a value and the release an enum, so
        // neither is visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_2, _carrier);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returns false once this type has been started, which ends the call early and keeps
        // repeated or mutual registrations from running twice.
        if (!__registry.Begin(typeof(ShinesparkCrashEcho))) return;
        // The reader delegate calls a constructor taking the reader and a default second argument.
        // The trailing null leaves out the shape text that ShinesparkDepartureAngles passes in the
        // same position.
        __registry.Node<ShinesparkCrashEcho>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(__writer), __reader => new ShinesparkCrashEcho(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho(__visitor), null);
        __registry.Enum<ShinesparkCrashEchoRelease>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEchoRelease"), false);
        global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        // Carrier registers last, and its own Begin check returns early if it is already known.
        Carrier.__StateRegister(__registry);
    }

    private sealed partial record Carrier : IStateGraphNode
    {
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho+Carrier", "Shot");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho+Carrier", "Flight");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho+Carrier", "(Shot)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho+Carrier", "(Flight)");

        /// <summary>
        /// Shot and Flight are each written twice: once under the parenthesised argument names
        /// here, and again under their member names in the own-field block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_0);
            // Shot and Flight go through Write rather than WriteValue, the same call the outer
            // class uses for its carrier node.
            __writer.Write(Shot);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_1);
            __writer.Write(Flight);
            __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(IStateGraphWriter __writer)
        {
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_0);
            __writer.Write(Shot);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_1);
            __writer.Write(Flight);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_0, Shot);
            // Both members are nodes, so both are visited, Shot before Flight.
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier_1, Flight);
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Only the Carrier type itself is registered here; the types of Shot and Flight are
            // not registered from this method.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho.Carrier))) return;
            __registry.Node<global::SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho.Carrier>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho+Carrier"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(__writer), __reader => new global::SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEcho.Carrier(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_ShinesparkCrashEcho_Carrier(__visitor), null);
        }
    }
}
