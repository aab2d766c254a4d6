/*
 * Counts the samples since the last sound step, from 0 up to 64, as an immutable value that the
 * clock replaces after each stride. Strided advances the count by as much of the available sample
 * budget as fits before the next step, and reports how much it used. StepDue says when the count
 * is full; the caller must then reset it to default. The state-graph members write and read the
 * single count.
 */
namespace SuperMetroid.Core.Compatibility;

using System;

partial class SoundAcceptanceClock<TLibrary, TSound>
{
    private readonly partial record struct SoundStepPhase : IStateGraphNode
    {
        /// <summary>
        /// This is the number of samples between steps; a phase that reaches it makes StepDue true.
        /// </summary>
        private const int StepSamples = 64;

        private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStepPhase", "Samples");

        private SoundStepPhase(int samples)
        {
            Samples = samples;
        }

        private int Samples { get; }

        /// <summary>
        /// True only at exactly 64, because Strided never moves the count past that value.
        /// </summary>
        internal bool StepDue => Samples == StepSamples;

        /// <summary>
        /// Takes the smaller of the budget and what remains before the step. With 40 counted and
        /// 100 available it takes 24 and reaches 64; with 10 available it takes 10 and reaches 50.
        /// At 64 it takes 0, so the caller must reset first.
        /// </summary>
        internal SoundStride Strided(int available)
        {
            var taken = Math.Min(available, StepSamples - Samples);
            return new SoundStride(new SoundStepPhase(Samples + taken), taken);
        }

#pragma warning disable CS0169
        private void __StateWriteRestoreOrder(IStateGraphWriter writer)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStepPhase(writer);
#pragma warning restore CS0612, CS0618
        }

        private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStepPhase(IStateGraphWriter writer)
        {
            writer.Fields(1);
            writer.Field(__StateField_0);
            writer.WriteScalar(Samples);
        }

#pragma warning disable CS0169
        private void __StateVisit(IStateGraphVisitor visitor)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStepPhase(visitor);
#pragma warning restore CS0612, CS0618
        }

        /// <summary>
        /// Samples is a scalar, so there are no children to visit.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_SoundStepPhase(IStateGraphVisitor visitor)
        {
        }

        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private SoundStepPhase(
            IStateGraphReader __reader,
            StateGraphRestore __restore)
        {
            __reader.Fields(1);
            __reader.Field(__StateField_0);
            Samples = __reader.ReadScalar<int>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
#pragma warning disable CS0612, CS0618
            __StateRegister(__registry);
#pragma warning restore CS0612, CS0618
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SoundAcceptanceClock<TLibrary, TSound>.SoundStepPhase))) return;
            __registry.Node<SoundAcceptanceClock<TLibrary, TSound>.SoundStepPhase>(
                new StateGraphName("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+SoundStepPhase", typeof(TLibrary), typeof(TSound)),
                (writer, value) => value.__StateWriteRestoreOrder(writer),
                reader => new SoundAcceptanceClock<TLibrary, TSound>.SoundStepPhase(reader, default),
                (value, visitor) => value.__StateVisit(visitor),
                null);
        }
    }
}
