/*
 * Holds one fly's changing state and saves and restores it through the state-graph system.
 * Behaviour code sets members through internal setters, and AdvanceCircle steps Angle in the
 * direction Rotation names. __StateRegister registers a node with a write delegate that emits the
 * named fields in order. Its read delegate builds a new instance through the private constructor,
 * which reads those fields back in the same order. A visitor walks only four of them as children.
 */
#nullable enable
namespace SuperMetroid.Core.Enemies.Flies;

/// <summary>
/// Per-fly mutable state: animation playback, dive timing, retreat and cooldown countdowns,
/// velocity, target height and circling angle. All nine members go into the snapshot in one fixed
/// order.
/// </summary>
public sealed partial class FlyEnemyState : IStateGraphNode
{
    /// <summary>
    /// The property has no setter, but the reader constructor still replaces the instance. Outside
    /// a constructor only its contents can change.
    /// </summary>
    public ElapsedUpdates Dive { get; } = new ElapsedUpdates();

    /// <summary>
    /// Both countdowns start Ended, so a new fly has no retreat or cooldown running.
    /// </summary>
    public UpdateCountdown RetreatUpdatesLeft { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// The internal setter lets fly code in this assembly replace the countdown, as it does
    /// RetreatUpdatesLeft.
    /// </summary>
    public UpdateCountdown CooldownUpdatesLeft { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Only Action is set here. Playback, Velocity, TargetY, Angle and Rotation keep their default
    /// values until set elsewhere.
    /// </summary>
    internal FlyEnemyState(FlyAction action)
    {
        Action = action;
    }

    /// <summary>
    /// This is internal, unlike the public members, but it still comes first in the saved field
    /// order.
    /// </summary>
    internal global::SuperMetroid.Core.Animation.AnimationPlayback<FlySegment> Playback { get; set; }

    /// <summary>
    /// The public can read it; only code in this assembly can set it. It is saved as a plain value.
    /// </summary>
    public global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels> Velocity { get; internal set; }

    /// <summary>
    /// This is the only scalar member, written with WriteScalar and read back with ReadScalar.
    /// </summary>
    public int TargetY { get; internal set; }

    /// <summary>
    /// AdvanceCircle is the only code here that changes it, by CircleTurnSteps per call.
    /// </summary>
    public global::SuperMetroid.Core.Spatial.RotationAngle Angle { get; internal set; }

    /// <summary>
    /// This is the only member the constructor sets, and it is saved with WriteEnum.
    /// </summary>
    public FlyAction Action { get; internal set; }

    /// <summary>
    /// It must be Clockwise or Counterclockwise whenever AdvanceCircle runs.
    /// </summary>
    public global::SuperMetroid.Core.Spatial.RotationDirection Rotation { get; internal set; }

    /// <summary>
    /// Turns Angle by FlyMotionDefinitions.CircleTurnSteps per call: +16 steps clockwise, −16
    /// counterclockwise. Any other Rotation value throws InvalidOperationException, so Rotation
    /// must hold one of the two before circling.
    /// </summary>
    internal void AdvanceCircle()
    {
        // For example, with Rotation Clockwise, three calls turn Angle by 3 × 16 = 48 steps. Any
        // wrap past a full turn is left to TurnedBySteps.
        Angle = Angle.TurnedBySteps(Rotation switch
        {
            global::SuperMetroid.Core.Spatial.RotationDirection.Clockwise => FlyMotionDefinitions.CircleTurnSteps,
            global::SuperMetroid.Core.Spatial.RotationDirection.Counterclockwise => -FlyMotionDefinitions.CircleTurnSteps,
            _ => throw new global::System.InvalidOperationException($"Undefined {nameof(global::SuperMetroid.Core.Spatial.RotationDirection)} {Rotation}."),
        });
    }

    /// <summary>
    /// The registered write delegate calls this entry point. It only forwards to the own-fields
    /// writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Nine fields, written in exactly the order the reader constructor reads them. Adding,
        // removing or moving one means changing both places and this count together.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_0);
        // Playback uses WriteValue, while Dive and the two countdowns use Write. Those same four
        // are the ones the visitor treats as children.
        __writer.WriteValue<global::SuperMetroid.Core.Animation.AnimationPlayback<SuperMetroid.Core.Enemies.Flies.FlySegment>>(this.Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_1);
        __writer.Write(this.Dive);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_2);
        __writer.Write(this.RetreatUpdatesLeft);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_3);
        __writer.Write(this.CooldownUpdatesLeft);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_4);
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>(this.Velocity);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_5);
        // TargetY is the only scalar here, and Action and Rotation are written as enums.
        __writer.WriteScalar<int>(this.TargetY);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_6);
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.RotationAngle>(this.Angle);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_7);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.Flies.FlyAction>(this.Action);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_8);
        __writer.WriteEnum<global::SuperMetroid.Core.Spatial.RotationDirection>(this.Rotation);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Only these four members are visited as children. Velocity, TargetY, Angle, Action and
        // Rotation are written as plain values, scalars or enums and are not visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_0, this.Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_1, this.Dive);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_2, this.RetreatUpdatesLeft);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_3, this.CooldownUpdatesLeft);
    }

    /// <summary>
    /// The registered visit delegate calls this entry point. It only forwards to the own-fields
    /// visitor.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(__visitor);
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private FlyEnemyState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read, while every member still
        // holds its initializer or default value.
        __reader.Created(this);
        __reader.Fields(9);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_0);
        this.Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<SuperMetroid.Core.Enemies.Flies.FlySegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_1);
        // This replaces the ElapsedUpdates the initializer created with the one read from the
        // snapshot.
        this.Dive = __reader.Read<global::SuperMetroid.Core.ElapsedUpdates>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_2);
        // These replace the Ended countdowns set by the initializers.
        this.RetreatUpdatesLeft = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_3);
        this.CooldownUpdatesLeft = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_4);
        this.Velocity = __reader.Read<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_5);
        this.TargetY = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_6);
        this.Angle = __reader.Read<global::SuperMetroid.Core.Spatial.RotationAngle>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_7);
        this.Action = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Flies.FlyAction>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_8);
        this.Rotation = __reader.ReadEnum<global::SuperMetroid.Core.Spatial.RotationDirection>();
    }

    /// <summary>
    /// This forwards to the static __StateRegister, so registering through an instance follows the
    /// same path as registering through the type.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, neither the node nor its field types are registered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Flies.FlyEnemyState)))
        {
            return;
        }

        // The read delegate builds a new instance through the private constructor, passing a
        // default StateGraphRestore. The write and visit delegates call the entry-point methods
        // above.
        __registry.Node<global::SuperMetroid.Core.Enemies.Flies.FlyEnemyState>(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyEnemyState"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(__writer);
            },
            (__reader) => new global::SuperMetroid.Core.Enemies.Flies.FlyEnemyState(__reader, default(global::SuperMetroid.Core.StateGraphRestore)),
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Flies_FlyEnemyState(__visitor);
            },
            default);
        // Registers the enum and value types that the written fields use, after the node itself.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Flies.FlySegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlySegment"));
        global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.Flies.FlySegment>.__StateRegister(__registry);
        global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Flies.FlyAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Flies.FlyAction"));
        __registry.Enum<global::SuperMetroid.Core.Spatial.RotationDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.RotationDirection"));
    }

    /// <summary>
    /// Each descriptor pairs the class name with one member name. Suffixes 0 to 8 follow the write
    /// and read order, from Playback to Rotation.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "Playback");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "Dive");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "RetreatUpdatesLeft");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "CooldownUpdatesLeft");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "Velocity");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "TargetY");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_6 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "Angle");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_7 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "Action");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Flies_FlyEnemyState_8 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Flies.FlyEnemyState", "Rotation");
}
