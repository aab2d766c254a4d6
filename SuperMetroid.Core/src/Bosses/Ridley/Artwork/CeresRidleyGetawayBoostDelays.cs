/*
 * Holds, for each of the two Ceres getaway wing beats, Raised and Lowered, a list of the frames
 * Ridley still has to climb, and hands that list out through LeftBy. The internal constructor
 * fills the table once, and the class never changes it afterwards. The rest of the class saves and
 * restores the table in a state graph. Its registry entry writes the single table field, rebuilds
 * an instance through the private reader constructor, and visits the table as its only child.
 */
using SuperMetroid.Core.Areas.Ceres;

namespace SuperMetroid.Core.Bosses.Ridley.Artwork
{
    /// <summary>
    /// Frames Ridley still has to fly for each wing beat while the Ceres getaway airlift is
    /// happening.
    /// </summary>
    public sealed partial class CeresRidleyGetawayBoostDelays : IStateGraphNode
    {
        /// <summary>
        /// Keyed by wing beat, with exactly the two entries built in the constructor; it is the
        /// only state the class keeps and persists.
        /// </summary>
        private readonly IdentityTable<CeresGetawayWingBeat, IReadOnlyList<int>> leftByWings;

        /// <summary>
        /// Each list goes through Ensure.NotNull before the table is built, so a null list fails
        /// here rather than later at lookup.
        /// </summary>
        internal CeresRidleyGetawayBoostDelays(IReadOnlyList<int> leftByWingsRaised, IReadOnlyList<int> leftByWingsLowered)
        {
            leftByWings = new IdentityTable<CeresGetawayWingBeat, IReadOnlyList<int>>(new Dictionary<CeresGetawayWingBeat, IReadOnlyList<int>>
            {
                [CeresGetawayWingBeat.Raised] = Ensure.NotNull(leftByWingsRaised, nameof(leftByWingsRaised)),
                [CeresGetawayWingBeat.Lowered] = Ensure.NotNull(leftByWingsLowered, nameof(leftByWingsLowered))
            });
        }

        /// <summary>
        /// Frames of Ridley's remaining climb on his <paramref name="beat"/> wing beat while
        /// getaway-boosted.
        /// </summary>
        public IReadOnlyList<int> LeftBy(CeresGetawayWingBeat beat) => leftByWings[beat];

        /// <summary>
        /// Names the persisted field leftByWings. The writer and the reader constructor each
        /// declare a count of one and then announce this same field, so the two must change
        /// together.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays_0 = new("SuperMetroid.Core.Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelays", "leftByWings");
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays_0);
            __writer.Write(leftByWings);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(IStateGraphVisitor __visitor)
        {
            // Reports the table as the only child, under the leftByWings field.
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays_0, leftByWings);
        }

        private void __StateVisit_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(__visitor);
        }

        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private CeresRidleyGetawayBoostDelays(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Hands the new instance to the reader before its field is read, then declares the
            // field count and name in the same order the writer used.
            __reader.Created(this);
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays_0);
            leftByWings = __reader.Read<IdentityTable<CeresGetawayWingBeat, IReadOnlyList<int>>>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, the method stops without registering anything further.
            if (!__registry.Begin(typeof(CeresRidleyGetawayBoostDelays)))
            {
                return;
            }

            __registry.Node<CeresRidleyGetawayBoostDelays>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.CeresRidleyGetawayBoostDelays"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(__writer);
            }, (__reader) =>
            {
                return new CeresRidleyGetawayBoostDelays(__reader, default);
            }, (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Bosses_Ridley_Artwork_CeresRidleyGetawayBoostDelays(__visitor);
            });
            // Registers the types reached from the table field: the wing-beat enum used as keys,
            // the integer lists and the table type itself.
            __registry.Enum<CeresGetawayWingBeat>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat"));
            __registry.Sequence<int>();
            IdentityTable<CeresGetawayWingBeat, IReadOnlyList<int>>.__StateRegister(__registry);
        }
    }
}
