/*
 * Holds the follower's own animation playback together with a reference to its parent Geruta's
 * state and that parent's place, and saves and restores them as a state-graph node. The writer
 * emits three fields in a fixed order, and the private restore constructor reads them back in the
 * same order. All three fields are reported to the visitor. Registration records the node and the
 * segment enum and playback type that Playback uses.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// State for the always-created E50B glass-tube follower. Its canonical SNES parent E4E1
/// object is <see cref="Parent"/>; the parent object remains untouched on room exit.
/// </summary>
public sealed partial class GerutaFollowerState : IStateGraphNode
{
    /// <summary>
    /// This playback is separate from the parent state's Playback, so the two can be in different
    /// segments.
    /// </summary>
    internal AnimationPlayback<GerutaSegment> Playback { get; set; }
    /// <summary>
    /// Fixed when the follower state is built, so the follower keeps pointing at the same parent
    /// state object.
    /// </summary>
    internal GerutaEnemyState Parent { get; }
    internal RoomEnemyPlace ParentPlace { get; }

    internal GerutaFollowerState(GerutaEnemyState parent, RoomEnemyPlace parentPlace)
    {
        Parent = parent;
        // ParentPlace goes through Ensure.NotNull, while Parent is stored exactly as passed.
        ParentPlace = Ensure.NotNull(parentPlace);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(IStateGraphWriter __writer)
    {
        // There is no base state, so the restore-order write is just the own fields.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(IStateGraphWriter __writer)
    {
        // The count of three must match the pairs below and the reader's Fields(3).
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_0);
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_1);
        // Parent and ParentPlace are written with Write, whereas Playback above uses WriteValue.
        __writer.Write(Parent);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_2);
        __writer.Write(ParentPlace);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(IStateGraphVisitor __visitor)
    {
        // Unlike the parent state's visitor, this one reports every field, including the parent
        // state and the parent place.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_0, (object?)Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_1, (object?)Parent);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_2, (object?)ParentPlace);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(__visitor);
    }

    /// <summary>
    /// Restore constructor: it registers the instance through Created before reading, then reads
    /// Playback, Parent and ParentPlace in write order; ParentPlace is assigned straight from the
    /// reader, without the Ensure.NotNull step used by the gameplay constructor.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private GerutaFollowerState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_0);
        Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<GerutaSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_1);
        Parent = __reader.Read<global::SuperMetroid.Core.Enemies.Rios.GerutaEnemyState>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_2);
        ParentPlace = __reader.Read<global::SuperMetroid.Core.Enemies.RoomEnemyPlace>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method returns before registering anything.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerState))) { return; }
        __registry.Node<global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerState>(
            new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaFollowerState"),
            static (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(__writer); },
            static (__reader) => new global::SuperMetroid.Core.Enemies.Rios.GerutaFollowerState(__reader, default),
            static (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState(__visitor); });
        // Only the segment enum and the playback type are registered with the node; the parent
        // state and place types are not registered here.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaSegment"), false);
        global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.Rios.GerutaSegment>.__StateRegister(__registry);
    }

    /// <summary>
    /// These descriptors name the three fields for both the writer's and the reader's Field calls.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_0 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerState", "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_1 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerState", "Parent");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaFollowerState_2 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaFollowerState", "ParentPlace");
}
