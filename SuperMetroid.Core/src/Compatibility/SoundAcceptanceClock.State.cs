/*
 * Lets a SoundAcceptanceClock be saved, walked and rebuilt through the state-graph system.
 * __StateRegister registers a node with a write delegate, a reader constructor and a visit
 * delegate, then registers the types its fields use. Writing goes through __StateWriteRestoreOrder
 * into the Own method, which emits five named fields. The private constructor reads the same five
 * back in the same order. A visitor sees only libraries, musicLoadReporter and requests as
 * children.
 */
namespace SuperMetroid.Core.Compatibility;

using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

partial class SoundAcceptanceClock<TLibrary, TSound>
{
    /// <summary>
    /// Each descriptor pairs the generic type name with one field name. The writer, the reader
    /// constructor and the visitor all pass the same descriptor for that field.
    /// </summary>
    private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2", "libraries");
    private static readonly StateGraphField __StateField_1 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2", "musicLoadReporter");
    private static readonly StateGraphField __StateField_2 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2", "requests");
    private static readonly StateGraphField __StateField_3 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2", "samplesSinceStep");
    private static readonly StateGraphField __StateField_4 = new StateGraphField("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2", "checkTimer");

#pragma warning disable CS0169
    /// <summary>
    /// The registered write delegate calls this entry point. It only forwards to the Own method.
    /// </summary>
    private void __StateWriteRestoreOrder(IStateGraphWriter writer)
#pragma warning restore CS0169
    {
#pragma warning disable CS0612, CS0618
        __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2(writer);
#pragma warning restore CS0612, CS0618
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2(IStateGraphWriter writer)
    {
        // Fields are written in the same order as the restoring constructor reads them, and the
        // count given to Fields must equal the number of fields that follow. A change on one side
        // needs the same change on the other.
        writer.Fields(5);
        writer.Field(__StateField_0);
        // The write call differs by field: libraries, samplesSinceStep and checkTimer use
        // WriteValue, while musicLoadReporter and requests use Write. The constructor reads each
        // one back with Read of the field's type.
        writer.WriteValue(libraries);
        writer.Field(__StateField_1);
        writer.Write(musicLoadReporter);
        writer.Field(__StateField_2);
        writer.Write(requests);
        writer.Field(__StateField_3);
        writer.WriteValue(samplesSinceStep);
        writer.Field(__StateField_4);
        writer.WriteValue(checkTimer);
    }

#pragma warning disable CS0169
    private void __StateVisit(IStateGraphVisitor visitor)
#pragma warning restore CS0169
    {
#pragma warning disable CS0612, CS0618
        __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2(visitor);
#pragma warning restore CS0612, CS0618
    }

    /// <summary>
    /// samplesSinceStep and checkTimer are written but not visited, so a walk reports three
    /// children although five fields are stored.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SoundAcceptanceClock_2(IStateGraphVisitor visitor)
    {
        visitor.Child(__StateField_0, libraries);
        visitor.Child(__StateField_1, musicLoadReporter);
        visitor.Child(__StateField_2, requests);
    }

    /// <summary>
    /// Field values are taken as read. The checks of the public constructor do not run here, and
    /// nothing is reset.
    /// </summary>
    [SetsRequiredMembers]
    private SoundAcceptanceClock(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        // Created is called before any field is read.
        __reader.Created(this);
        // Before each Read, Field is called with the same descriptor the writer used, in the
        // writer's five-field order.
        __reader.Fields(5);
        __reader.Field(__StateField_0);
        libraries = __reader.Read<ImmutableArray<TLibrary>>();
        __reader.Field(__StateField_1);
        musicLoadReporter = __reader.Read<TLibrary>();
        __reader.Field(__StateField_2);
        requests = __reader.Read<Dictionary<TLibrary, LibraryRequests>>();
        __reader.Field(__StateField_3);
        samplesSinceStep = __reader.Read<SoundStepPhase>();
        __reader.Field(__StateField_4);
        checkTimer = __reader.Read<SoundRequestCheckTimer>();
    }

    /// <summary>
    /// This forwards to the static __StateRegister, so registering through an instance follows the
    /// same path as registering through the type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
#pragma warning disable CS0612, CS0618
        __StateRegister(__registry);
#pragma warning restore CS0612, CS0618
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops here when Begin reports false. The lines below register the types of
        // the stored fields.
        if (!__registry.Begin(typeof(SoundAcceptanceClock<TLibrary, TSound>))) return;
        // The name is built from the generic definition plus TLibrary and TSound, so each closed
        // generic type gets its own name.
        __registry.Node<SoundAcceptanceClock<TLibrary, TSound>>(
            new StateGraphName("SuperMetroid.Core.Compatibility.SoundAcceptanceClock`2", typeof(TLibrary), typeof(TSound)),
            (writer, value) => value.__StateWriteRestoreOrder(writer),
            reader => new SoundAcceptanceClock<TLibrary, TSound>(reader, default),
            (value, visitor) => value.__StateVisit(visitor),
            null);
        // After the node, the types behind the stored fields are registered: the ImmutableArray of
        // TLibrary, LibraryRequests and its dictionary, SoundStepPhase and SoundRequestCheckTimer,
        // along with SoundStride.
        __registry.ImmutableArray<TLibrary>();
        LibraryRequests.__StateRegister(__registry);
        __registry.Dictionary<TLibrary, LibraryRequests>();
        SoundStepPhase.__StateRegister(__registry);
        SoundRequestCheckTimer.__StateRegister(__registry);
        SoundStride.__StateRegister(__registry);
        LibraryRequests.__StateRegister(__registry);
    }
}
