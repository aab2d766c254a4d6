/*
 * Places a terrain body at an enemy's position shifted by an offset, with the enemy's radius, and
 * bundles the inputs for an enemy touch check into one record. Both types save and restore through
 * the state graph. Each registers one node, made of a writer, a reader factory and a visitor, and
 * then registers the value types its fields use. Writers emit a field count and then labelled
 * values, and readers must consume them in the same order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Enemies;

internal sealed partial class EnemyTerrainProbe : IEnemyTerrainBody, IStateGraphNode
{
    /// <summary>
    /// Takes its values from the enemy once, at construction, so later movement of the enemy does
    /// not move the probe.
    /// </summary>
    public EnemyTerrainProbe(IEnemyTerrainBody enemy, Offset16<RoomPixels> offset)
    {
        // The enemy is null-checked before its position is read. With an offset of (8, 0) on an
        // enemy at (100, 40), the probe starts at (108, 40), provided the addition works per axis.
        Position = Ensure.NotNull(enemy, nameof(enemy)).Position + offset;
        // The radius is copied and has no setter, so the probe keeps the enemy's size at creation
        // even after Position is moved.
        Radius = enemy.Radius;
    }

    /// <summary>
    /// Settable, so callers can move the probe after construction without building a new one.
    /// </summary>
    public FixedPosition<RoomPixels> Position { get; set; }

    public Extent16<RoomPixels> Radius { get; }

    /// <summary>
    /// Only this type's own fields are written, so the restore-order pass forwards straight to the
    /// own-field writer.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyTerrainProbe(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyTerrainProbe(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyTerrainProbe(IStateGraphWriter __writer)
    {
        // The count of 2 and the order Position then Radius must match the reading constructor
        // below. If either side changes alone, restored probes get the wrong values.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTerrainProbe_0);
        __writer.WriteValue(this.Position);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTerrainProbe_1);
        __writer.WriteValue(this.Radius);
    }

    /// <summary>
    /// Both fields are written as plain values, so the visitor is given no child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyTerrainProbe(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_EnemyTerrainProbe(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyTerrainProbe(__visitor);
    }

    /// <summary>
    /// The attribute tells the compiler that this constructor sets every required member, even
    /// though it does so from the reader and not from arguments.
    /// </summary>
    [SetsRequiredMembers]
    private EnemyTerrainProbe(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is announced to the reader before any of its fields is read.
        __reader.Created(this);
        // The reads mirror the writer step by step: the count, then each label followed by its
        // value.
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTerrainProbe_0);
        Position = __reader.Read<FixedPosition<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTerrainProbe_1);
        Radius = __reader.Read<Extent16<RoomPixels>>();
    }

    /// <summary>
    /// Describing a node just registers its type, which also pulls in the field types it depends
    /// on.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops before registering the node or its field
        // types, so repeated registration goes no further.
        if (!__registry.Begin(typeof(EnemyTerrainProbe)))
        {
            return;
        }
        // The node is named by its full type name and has no type arguments. Writing goes through
        // the restore-order method, reading through the private constructor, and visiting through
        // the visit method.
        __registry.Node<EnemyTerrainProbe>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyTerrainProbe", Array.Empty<Type>()), (IStateGraphWriter __writer, EnemyTerrainProbe __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyTerrainProbe(__writer);
        }, (IStateGraphReader __reader) =>
        {
            // The restore argument is passed as its default value.
            return new EnemyTerrainProbe(__reader, default);
        }, (EnemyTerrainProbe __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyTerrainProbe(__visitor);
        }, null);
        // Both field types are registered after the node itself, so the reader and writer can
        // handle the Position and Radius values.
        FixedPosition<RoomPixels>.__StateRegister(__registry);
        Extent16<RoomPixels>.__StateRegister(__registry);
    }
    /// <summary>
    /// Labels pair the type name with the member name. The writer and reader pass the same label
    /// objects to Field, which lets each read be matched to its write.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTerrainProbe_0 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTerrainProbe", "Position");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTerrainProbe_1 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTerrainProbe", "Radius");
}

internal readonly partial record struct EnemyTouchContext(
    RoomEnemyOccupant Occupant,
    SamusState Samus,
    PseudoScrewCharge PseudoScrew,
    GameplayAction ControllerInput,
    RoomLevelData Level,
    bool UsesFrameHitboxes,
    EnemyReaction HitboxTouch,
    Position16<RoomPixels> Camera) : IStateGraphNode
{
    /// <summary>
    /// Forwards to the occupant, so callers can reach the enemy's place without unpacking Occupant.
    /// </summary>
    internal RoomEnemyPlace Place => Occupant.Place;

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyTouchContext(IStateGraphWriter __writer)
    {
        // Each primary-constructor value is written first under a parenthesised argument label.
        // All eight are then written again, under member labels, by the call at the end.
        __writer.Fields(8);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_0);
        __writer.Write(this.Occupant);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_1);
        __writer.Write(this.Samus);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_2);
        __writer.WriteValue(this.PseudoScrew);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_3);
        __writer.WriteEnum(this.ControllerInput);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_4);
        __writer.Write(this.Level);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_5);
        __writer.WriteScalar(this.UsesFrameHitboxes);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_6);
        __writer.Write(this.HitboxTouch);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_7);
        __writer.WriteValue(this.Camera);
        // After the argument-labelled block, the same eight values follow under their member
        // labels, so one context writes sixteen labelled values in total.
        __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyTouchContext(__writer);
    }

    /// <summary>
    /// Reference-like members go through Write, PseudoScrew and Camera through WriteValue,
    /// ControllerInput through WriteEnum and the flag through WriteScalar, each chosen by the kind
    /// of member.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_EnemyTouchContext(IStateGraphWriter __writer)
    {
        __writer.Fields(8);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_0);
        __writer.Write(this.Occupant);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_1);
        __writer.Write(this.Samus);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_2);
        __writer.WriteValue(this.PseudoScrew);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_3);
        __writer.WriteEnum(this.ControllerInput);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_4);
        __writer.Write(this.Level);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_5);
        __writer.WriteScalar(this.UsesFrameHitboxes);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_6);
        __writer.Write(this.HitboxTouch);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_7);
        __writer.WriteValue(this.Camera);
    }

    /// <summary>
    /// Only Occupant, Samus, PseudoScrew, Level and HitboxTouch are reported as children. The enum,
    /// the flag and Camera are left out.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyTouchContext(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_0, this.Occupant);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_1, this.Samus);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_2, this.PseudoScrew);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_4, this.Level);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_6, this.HitboxTouch);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_EnemyTouchContext(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_EnemyTouchContext(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // As with the probe, a false result from Begin ends registration before anything is added.
        if (!__registry.Begin(typeof(EnemyTouchContext)))
        {
            return;
        }
        __registry.Node<EnemyTouchContext>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyTouchContext", Array.Empty<Type>()), (IStateGraphWriter __writer, EnemyTouchContext __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_EnemyTouchContext(__writer);
        }, (IStateGraphReader __reader) =>
        {
            // The reading constructor is given the default restore value, in the same way as the
            // probe.
            return new EnemyTouchContext(__reader, default);
        }, (EnemyTouchContext __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_EnemyTouchContext(__visitor);
        }, null);
        // The input enum is registered under its own full name, followed by the camera position
        // type.
        __registry.Enum<GameplayAction>(new StateGraphName("SuperMetroid.Core.Input.GameplayAction", Array.Empty<Type>()), true);
        Position16<RoomPixels>.__StateRegister(__registry);
    }
    /// <summary>
    /// These member-name labels serve the member-labelled write and the visitor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_0 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "Occupant");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_1 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "Samus");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_2 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "PseudoScrew");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_3 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "ControllerInput");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_4 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "Level");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_5 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "UsesFrameHitboxes");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_6 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "HitboxTouch");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_EnemyTouchContext_7 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "Camera");
    /// <summary>
    /// The parenthesised names set the argument-labelled block apart from the member-labelled one,
    /// even though both carry the same values.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_0 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(Occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_1 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(Samus)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_2 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(PseudoScrew)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_3 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(ControllerInput)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_4 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(Level)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_5 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(UsesFrameHitboxes)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_6 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(HitboxTouch)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_EnemyTouchContext_7 = new StateGraphField("SuperMetroid.Core.Enemies.EnemyTouchContext", "(Camera)");
}
