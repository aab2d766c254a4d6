/*
 * Holds the four-stage state that one library's sound request passes through, as a mutable class
 * that the clock updates on each check, and serializes it through the state graph. As
 * SoundAcceptanceClock.Check uses it, a request moves from Requested to Taken on one check and
 * from Taken to ActedOn on the next. At that second check, Acknowledged is rebuilt from the
 * request now acted on. The writer, reader constructor and visitor cover the four properties in
 * one fixed order, and __StateRegister also registers the request and acknowledgement types they
 * hold.
 */
namespace SuperMetroid.Core.Compatibility;

using System.Diagnostics.CodeAnalysis;

partial class SoundAcceptanceClock<TLibrary, TSound>
{
    private sealed partial class LibraryRequests : IStateGraphNode
    {
        private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+LibraryRequests", "Requested");
        private static readonly StateGraphField __StateField_1 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+LibraryRequests", "Acknowledged");
        private static readonly StateGraphField __StateField_2 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+LibraryRequests", "Taken");
        private static readonly StateGraphField __StateField_3 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+LibraryRequests", "ActedOn");

        /// <summary>
        /// Holds the latest request from the caller; Check copies it into Taken without clearing
        /// it, so it stays until Request replaces it or a music-load pause clears it.
        /// </summary>
        internal RequestedSound<TSound>? Requested { get; set; }

        /// <summary>
        /// Each check sets this from the request it acts on; a music-load pause sets the reporter's
        /// entry to MusicLoading, which lasts until that library's next check.
        /// </summary>
        internal SoundAcknowledgement<TSound> Acknowledged { get; set; }

        /// <summary>
        /// Holds the request picked up at the previous check, which the next check acts on.
        /// </summary>
        internal RequestedSound<TSound>? Taken { get; set; }

        /// <summary>
        /// Holds the request acted on at the last check; Check compares the next one against it to
        /// report whether it changed.
        /// </summary>
        internal RequestedSound<TSound>? ActedOn { get; set; }

#pragma warning disable CS0169
        private void __StateWriteRestoreOrder(IStateGraphWriter writer)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_LibraryRequests(writer);
#pragma warning restore CS0612, CS0618
        }

        /// <summary>
        /// Writes a field count of four, then each labelled property; the reader constructor reads
        /// them back in this same order.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_LibraryRequests(IStateGraphWriter writer)
        {
            writer.Fields(4);
            writer.Field(__StateField_0);
            writer.Write(Requested);
            writer.Field(__StateField_1);
            writer.WriteValue(Acknowledged);
            writer.Field(__StateField_2);
            writer.Write(Taken);
            writer.Field(__StateField_3);
            writer.Write(ActedOn);
        }

#pragma warning disable CS0169
        private void __StateVisit(IStateGraphVisitor visitor)
#pragma warning restore CS0169
        {
#pragma warning disable CS0612, CS0618
            __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_LibraryRequests(visitor);
#pragma warning restore CS0612, CS0618
        }

        private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2_LibraryRequests(IStateGraphVisitor visitor)
        {
            visitor.Child(__StateField_0, Requested);
            visitor.Child(__StateField_1, Acknowledged);
            visitor.Child(__StateField_2, Taken);
            visitor.Child(__StateField_3, ActedOn);
        }

        /// <summary>
        /// Starts with no request at any stage and a default acknowledgement.
        /// </summary>
        public LibraryRequests() { }

        [SetsRequiredMembers]
        private LibraryRequests(
            IStateGraphReader __reader,
            StateGraphRestore __restore)
        {
            // Hands the instance to the reader before any field is read, which the struct readers
            // here do not do; this call must stay first.
            __reader.Created(this);
            __reader.Fields(4);
            __reader.Field(__StateField_0);
            Requested = __reader.Read<RequestedSound<TSound>?>();
            __reader.Field(__StateField_1);
            Acknowledged = __reader.Read<SoundAcknowledgement<TSound>>();
            __reader.Field(__StateField_2);
            Taken = __reader.Read<RequestedSound<TSound>?>();
            __reader.Field(__StateField_3);
            ActedOn = __reader.Read<RequestedSound<TSound>?>();
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
#pragma warning disable CS0612, CS0618
            __StateRegister(__registry);
#pragma warning restore CS0612, CS0618
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // When Begin returns false, this closed type has already been registered, so nothing
            // is repeated.
            if (!__registry.Begin(typeof(SoundAcceptanceClock<TLibrary, TSound>.LibraryRequests))) return;
            __registry.Node<SoundAcceptanceClock<TLibrary, TSound>.LibraryRequests>(
                new StateGraphName("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2+LibraryRequests", typeof(TLibrary), typeof(TSound)),
                (writer, value) => value.__StateWriteRestoreOrder(writer),
                reader => new SoundAcceptanceClock<TLibrary, TSound>.LibraryRequests(reader, default),
                (value, visitor) => value.__StateVisit(visitor),
                null);
            // Registers the property types so their values can be written and read.
            RequestedSound<TSound>.__StateRegister(__registry);
            SoundAcknowledgement<TSound>.__StateRegister(__registry);
        }
    }
}
