/*
 * Holds the private state of one Geruta enemy and saves and restores it as a state-graph node. The
 * state is the animation playback, a finish tracker, the follower Y offset, a flames value, the
 * frame's velocity and the current action. The writer emits six named fields in a fixed order, and
 * the private restore constructor reads the same six back in that exact order, so any field added,
 * removed or moved must change both methods and both field counts together. The visitor reports
 * only the two object-like fields as children. Registration records this node type together with
 * the enum and value types its fields use.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// Native enemy-private state represented by the SNES Geruta work RAM. The extracted RAM
/// layout is retained in enemy-local form; <c>GerutaFollowerState.Parent</c> provides the
/// verbatim <c>GERUTA_GLASS_TUBE</c> state reference.
/// </summary>
public sealed partial class GerutaEnemyState : IStateGraphNode
{
    internal AnimationPlayback<GerutaSegment> Playback { get; set; }
    public RioAnimationFinish Finish { get; } = new();
    /// <summary>
    /// True only while the playback's current segment is Idle, so it changes as soon as playback
    /// moves to another segment.
    /// </summary>
    internal bool Idles => Playback.PlayingSegment == GerutaSegment.Idle;

    /// <summary>Local follower Y offset.</summary>
    public int FollowerYOffset { get; internal set; }

    /// <summary>Game-state diagnostic displayed by the native debug monitor; not consulted by rules.</summary>
    internal GerutaFlames Flames { get; set; }
    /// <summary>
    /// The gameplay constructor sets only this property; every other property keeps its default
    /// until game code assigns it.
    /// </summary>
    public GerutaAction Action { get; internal set; }

    /// <summary>Movement accumulated by RJMP/GCALLV script opcodes during the frame's ordinary enemy AI dispatch.</summary>
    public PixelVelocity<RoomPixels> Velocity { get; internal set; }

    /// <summary>
    /// The type has no base state to emit first, so the restore-order write is simply the type's
    /// own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(IStateGraphWriter __writer)
    {
        // The count of six must match the six Field/value pairs below and the Fields(6) call in
        // the restore constructor.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_0);
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_1);
        __writer.Write(Finish);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_2);
        __writer.WriteScalar(FollowerYOffset);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_3);
        __writer.WriteEnum(Flames);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_4);
        __writer.WriteValue(Velocity);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_5);
        __writer.WriteEnum(Action);
    }

    /// <summary>
    /// Only Playback and Finish are reported as children; FollowerYOffset, Flames, Velocity and
    /// Action are not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_0, (object?)Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_1, (object?)Finish);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(__visitor);
    }

    /// <summary>
    /// Restore constructor used by the registered reader factory: it calls Created(this) before
    /// reading any field, then reads each field under the same descriptor and in the same order
    /// that the writer used.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private GerutaEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_0);
        Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<GerutaSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_1);
        Finish = __reader.Read<global::SuperMetroid.Core.Compatibility.RioAnimationFinish>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_2);
        FollowerYOffset = __reader.ReadScalar<System.Int32>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_3);
        Flames = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Rios.GerutaFlames>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_4);
        Velocity = __reader.Read<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_5);
        Action = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Rios.GerutaAction>();
    }

    /// <summary>
    /// The interface hook just forwards to the static registration, so an instance and the type
    /// describe themselves the same way.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false the method returns at once, so nothing below is registered a
        // second time for this type.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Rios.GerutaEnemyState))) { return; }
        // The node entry pairs the type name with three delegates: the restore-order writer, a
        // reader factory that calls the private restore constructor with a default restore
        // argument, and the visitor.
        __registry.Node<global::SuperMetroid.Core.Enemies.Rios.GerutaEnemyState>(
            new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState"),
            static (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(__writer); },
            static (__reader) => new global::SuperMetroid.Core.Enemies.Rios.GerutaEnemyState(__reader, default),
            static (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState(__visitor); });
        // Each type that a field's value depends on is registered next: the segment enum used as
        // Playback's type argument, the playback type itself, the flames enum, the velocity type
        // and the action enum.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaSegment"), false);
        global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.Rios.GerutaSegment>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaFlames>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaFlames"), false);
        global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaAction>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaAction"), false);
    }

    /// <summary>
    /// Gameplay constructor: only the starting action is chosen here.
    /// </summary>
    internal GerutaEnemyState(GerutaAction action)
    {
        Action = action;
    }

    /// <summary>
    /// Each descriptor pairs the owning type name with a field name and is passed to the matching
    /// Field call in both the writer and the reader, so one descriptor marks a field in both
    /// directions.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_0 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState", "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_1 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState", "Finish");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_2 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState", "FollowerYOffset");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_3 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState", "Flames");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_4 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState", "Velocity");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Rios_GerutaEnemyState_5 = new StateGraphField("SuperMetroid.Core.Enemies.Rios.GerutaEnemyState", "Action");
}
