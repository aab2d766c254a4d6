/*
 * Saves and restores a PuyoEnemyState through the state-graph writer and reader, and registers the
 * type with a registry. Writing emits a field count of eleven and then each field as a descriptor
 * followed by its value. The private reading constructor passes the same count and reads the same
 * descriptors in the same order, so the write method, the reading constructor and the descriptor
 * list must change together. Registration ties the write, read and visit routines to the type's
 * name and also registers the enums and the playback type the fields use.
 */
using SuperMetroid.Core.Animation;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Puyo;

partial class PuyoEnemyState
{
    /// <summary>
    /// Each descriptor pairs the type's full name with one property name, and its trailing number
    /// is the position that field takes in both the write and the read sequence.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_0 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "Playback");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_1 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "YSpeedCurvePlace");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_2 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "HopCooldownTimer");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_3 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "Action");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_4 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "AirborneMovement");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_5 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "CurrentHop");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_6 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "HopType");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_7 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "Direction");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_8 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "TurnBack");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_9 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "InitialYSpeedCurvePlaceThreeQuarters");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_10 = new("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState", "InitialYSpeedCurvePlaceHalf");

    /// <summary>
    /// Entry point for the registered write delegate; the class has no base state to save first, so
    /// it only writes its own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(IStateGraphWriter __writer)
    {
        // The reading constructor passes the same count of eleven to the reader, so both numbers
        // must move together when a field is added or removed.
        __writer.Fields(11);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_0);
        // Playback and the curve places go through WriteValue with an explicit type argument, the
        // timer through Write, and the enums through WriteEnum; the constructor reads each slot
        // back with the matching Read or ReadEnum call.
        __writer.WriteValue<AnimationPlayback<PuyoSegment>>(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_1);
        __writer.WriteValue<QuadraticSpeedCurvePlace>(YSpeedCurvePlace);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_2);
        __writer.Write(HopCooldownTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_3);
        __writer.WriteEnum<PuyoAction>(Action);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_4);
        __writer.WriteEnum<PuyoAirborneMovement>(AirborneMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_5);
        __writer.WriteEnum<PuyoHopType>(CurrentHop);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_6);
        __writer.WriteEnum<PuyoHopType>(HopType);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_7);
        __writer.WriteEnum<SuperMetroid.Core.Spatial.HorizontalDirection>(Direction);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_8);
        // TurnBack is nullable, so it is boxed to object before writing, and a null TurnBack
        // becomes a null reference; the constructor reads the slot back as a nullable
        // HorizontalDirection.
        __writer.Write((object?)TurnBack);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_9);
        __writer.WriteValue<QuadraticSpeedCurvePlace>(InitialYSpeedCurvePlaceThreeQuarters);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_10);
        __writer.WriteValue<QuadraticSpeedCurvePlace>(InitialYSpeedCurvePlaceHalf);
    }

    /// <summary>
    /// Only Playback, cast to object, and HopCooldownTimer are handed to the visitor as children.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_0, (object)Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_2, HopCooldownTimer);
    }

    /// <summary>
    /// Entry point for the registered visit delegate; with no base part to visit, it forwards
    /// straight to the own-field visit.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(__visitor);
    }

    /// <summary>
    /// Rebuilds an instance from a reader; SetsRequiredMembers tells the compiler this constructor
    /// sets every required member.
    /// </summary>
    [SetsRequiredMembers]
    private PuyoEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new object is handed to the reader before any field is read, so the reader already
        // holds this instance while the nested values are read.
        __reader.Created(this);
        // Reads back in exactly the write order; moving any Field and Read pair here without the
        // same move in the write method would pair values with the wrong descriptors.
        __reader.Fields(11);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_0);
        Playback = __reader.Read<AnimationPlayback<PuyoSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_1);
        YSpeedCurvePlace = __reader.Read<QuadraticSpeedCurvePlace>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_2);
        HopCooldownTimer = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_3);
        Action = __reader.ReadEnum<PuyoAction>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_4);
        AirborneMovement = __reader.ReadEnum<PuyoAirborneMovement>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_5);
        CurrentHop = __reader.ReadEnum<PuyoHopType>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_6);
        HopType = __reader.ReadEnum<PuyoHopType>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_7);
        Direction = __reader.ReadEnum<SuperMetroid.Core.Spatial.HorizontalDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_8);
        TurnBack = __reader.Read<SuperMetroid.Core.Spatial.HorizontalDirection?>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_9);
        InitialYSpeedCurvePlaceThreeQuarters = __reader.Read<QuadraticSpeedCurvePlace>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState_10);
        InitialYSpeedCurvePlaceHalf = __reader.Read<QuadraticSpeedCurvePlace>();
    }

    /// <summary>
    /// Describing the node only registers its type with the given registry.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false the method returns at once, skipping the node and every
        // dependent registration below.
        if (!__registry.Begin(typeof(PuyoEnemyState)))
            return;

        __registry.Node<PuyoEnemyState>(
            new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState"),
            (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(__writer);
            },
            (__reader) =>
            {
                // Reading always goes through the private constructor with a default
                // StateGraphRestore.
                return new PuyoEnemyState(__reader, default(StateGraphRestore));
            },
            (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Puyo_PuyoEnemyState(__visitor);
            }
        );
        // Registers the types the fields are written as: the PuyoSegment enum, the playback type
        // built on it, and the enums behind Action, AirborneMovement, the two hop fields and
        // Direction.
        __registry.Enum<PuyoSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoSegment"), false);
        AnimationPlayback<PuyoSegment>.__StateRegister(__registry);
        __registry.Enum<PuyoAction>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoAction"), false);
        __registry.Enum<PuyoAirborneMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoAirborneMovement"), false);
        __registry.Enum<PuyoHopType>(new StateGraphName("SuperMetroid.Core.Enemies.Puyo.PuyoHopType"), false);
        __registry.Enum<SuperMetroid.Core.Spatial.HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
    }
}
