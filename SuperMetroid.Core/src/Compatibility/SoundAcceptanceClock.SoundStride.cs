/*
 * Pairs the phase reached by a stride with the number of samples that stride used, as returned by
 * SoundStepPhase.Strided. Its state-graph writer emits the two positional arguments first, then
 * the same values again as properties. A reader therefore sees both forms, in that order. The
 * visitor reports no children, and __StateRegister also registers SoundStepPhase, since Phase has
 * that type.
 */
namespace SuperMetroid.Core.Compatibility;

partial class SoundAcceptanceClock<TLibrary, TSound>
{
    private readonly partial record struct SoundStride(SoundStepPhase Phase, int Taken) : IStateGraphNode
    {
        private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStride", "Phase");
        private static readonly StateGraphField __StateField_1 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStride", "Taken");
        /// <summary>
        /// Argument fields are named in parentheses to keep them apart from the property fields of
        /// the same names.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStride", "(Phase)");
        private static readonly StateGraphField __StateArgumentField_1 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStride", "(Taken)");

#pragma warning disable CS0169
        private void __StateWriteRestoreOrder(IStateGraphWriter writer)
#pragma warning restore CS0169
        {
            // The first block writes the positional constructor arguments under a field count of
            // its own.
            writer.Fields(2);
            writer.Field(__StateArgumentField_0);
            writer.WriteValue(Phase);
            writer.Field(__StateArgumentField_1);
            writer.WriteScalar(Taken);
#pragma warning disable CS0612, CS0618
            // The second block writes the same values again as properties, under their own field
            // descriptors.
            __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStride(writer);
#pragma warning restore CS0612, CS0618
        }

        private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStride(IStateGraphWriter writer)
        {
            writer.Fields(2);
            writer.Field(__StateField_0);
            writer.WriteValue(Phase);
            writer.Field(__StateField_1);
            writer.WriteScalar(Taken);
        }

#pragma warning disable CS0169
        private void __StateVisit(IStateGraphVisitor visitor)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStride(visitor);
#pragma warning restore CS0612, CS0618
        }

        /// <summary>
        /// Visits nothing, so Phase is not reported as a child even though it is written as a
        /// value.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStride(IStateGraphVisitor visitor)
        {
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
#pragma warning disable CS0612, CS0618
            __StateRegister(__registry);
#pragma warning restore CS0612, CS0618
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SoundAcceptanceClock<TLibrary, TSound>.SoundStride))) return;
            __registry.Node<SoundAcceptanceClock<TLibrary, TSound>.SoundStride>(
                new StateGraphName("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStride", typeof(TLibrary), typeof(TSound)),
                (writer, value) => value.__StateWriteRestoreOrder(writer),
                reader => new SoundAcceptanceClock<TLibrary, TSound>.SoundStride(reader, default),
                (value, visitor) => value.__StateVisit(visitor),
                null);
            // Registers the phase type so the Phase field can be written and read.
            SoundStepPhase.__StateRegister(__registry);
        }
    }
}
