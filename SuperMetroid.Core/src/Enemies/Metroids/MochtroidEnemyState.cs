/*
 * Holds the mutable per-enemy state of one Mochtroid: velocity carried between frames, movement
 * mode, animation playback and drain countdown. MochtroidBehavior reads and changes it on each AI
 * frame and touch. The state graph saves and restores it field by field.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Metroids;

public sealed partial class MochtroidEnemyState : IStateGraphNode
{
    public FixedVector<RoomPixels> Velocity { get; internal set; }
    public MochtroidMovementMode MovementMode { get; internal set; }
    internal AnimationPlayback<MochtroidSegment> Playback { get; set; }
    /// <summary>
    /// Starts full at AttachedDrainPeriod (80) and is not reset when the enemy detaches, so time
    /// spent attached accumulates across separate touches until the period runs out.
    /// </summary>
    public UpdateCountdown DrainPeriod { get; internal set; } = UpdateCountdown
        .Lasting(MochtroidBehaviorDefinitions.AttachedDrainPeriod);

    /// <summary>
    /// Leaves every member except DrainPeriod at its default; InitializeMochtroid creates the state
    /// through this constructor and then sets the mode and the first animation.
    /// </summary>
    public MochtroidEnemyState()
    {
    }

    /// <summary>
    /// Reads the four fields in the same order __StateWriteOwn writes them; MovementMode goes
    /// through ReadEnum to match WriteEnum.
    /// </summary>
    [SetsRequiredMembers]
    MochtroidEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_0);
        Velocity = __reader.Read<FixedVector<RoomPixels>>();
        __reader.Field(__StateField_1);
        MovementMode = __reader.ReadEnum<MochtroidMovementMode>();
        __reader.Field(__StateField_2);
        Playback = __reader.Read<AnimationPlayback<MochtroidSegment>>();
        __reader.Field(__StateField_3);
        DrainPeriod = __reader.Read<UpdateCountdown>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    void __StateWriteRestoreOrder(IStateGraphWriter __writer)
    {
        __StateWriteOwn(__writer);
    }

    /// <summary>
    /// Velocity and Playback are written with WriteValue, the mode with WriteEnum and DrainPeriod
    /// with Write; each must match the reader call in the restore constructor.
    /// </summary>
    void __StateWriteOwn(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_0);
        __writer.WriteValue(Velocity);
        __writer.Field(__StateField_1);
        __writer.WriteEnum(MovementMode);
        __writer.Field(__StateField_2);
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_3);
        __writer.Write(DrainPeriod);
    }

    /// <summary>
    /// Only Playback and DrainPeriod are visited as children; Velocity and MovementMode are not.
    /// </summary>
    void __StateVisitOwn(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_2, Playback);
        __visitor.Child(__StateField_3, DrainPeriod);
    }

    void __StateVisit(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn(__visitor);
    }

    /// <summary>
    /// Registers this node together with every type its fields need: the velocity vector, both
    /// enums and the animation playback over MochtroidSegment.
    /// </summary>
    internal static void __StateRegister(
        IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MochtroidEnemyState))) return;
        __registry.Node(
            new("SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState"),
            static (IStateGraphWriter __writer,
                MochtroidEnemyState __value) =>
                __value.__StateWriteRestoreOrder(__writer),
            static (IStateGraphReader __reader) => new MochtroidEnemyState(
                __reader, default),
            static (MochtroidEnemyState __value,
                IStateGraphVisitor __visitor) =>
                __value.__StateVisit(__visitor));
        FixedVector<RoomPixels>.__StateRegister(__registry);
        __registry.Enum<MochtroidMovementMode>(
            new("SuperMetroid.Core.Enemies.Metroids.MochtroidMovementMode"));
        __registry.Enum<MochtroidSegment>(
            new("SuperMetroid.Core.Enemies.Metroids.MochtroidSegment"));
        AnimationPlayback<MochtroidSegment>.__StateRegister(__registry);
    }

    /// <summary>
    /// Each key pairs the full type name with the member name, identifying that field in saved
    /// state.
    /// </summary>
    static readonly StateGraphField __StateField_0 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState", "Velocity");
    static readonly StateGraphField __StateField_1 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState", "MovementMode");
    static readonly StateGraphField __StateField_2 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState", "Playback");
    static readonly StateGraphField __StateField_3 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState", "DrainPeriod");
}
