using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.KiHunters
{
    public sealed partial class KiHunterWingState : global::SuperMetroid.Core.IStateGraphNode
    {
        internal KiHunterWingState(
            KiHunterWingAction action)
        {
            Action = action;
        }

        internal AnimationPlayback<KiHunterSegment> Playback { get; set; }
        public KiHunterWingAction Action { get; internal set; }
        public QuadraticSpeedCurvePlace? DetachedSpeedCurvePlace { get; internal set; }
        public RotationAngle WingArcAngle { get; internal set; }
        public KiHunterWingMovement WingMovement { get; internal set; }
        public Position16<RoomPixels> OrbitCenter { get; internal set; }
        public Position16<RoomPixels> DetachedAt { get; internal set; }
        #region __state_generated__ — maintained by SuperMetroid.Core.StateGraph (do not edit)
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(global::SuperMetroid.Core.IStateGraphWriter __writer)
        {
            __writer.Fields(7);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_0);
            __writer.WriteValue<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment>>(Playback);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_1);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction>(Action);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_2);
            __writer.Write(DetachedSpeedCurvePlace);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_3);
            __writer.WriteValue<global::SuperMetroid.Core.Spatial.RotationAngle>(WingArcAngle);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_4);
            __writer.WriteEnum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement>(WingMovement);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_5);
            __writer.WriteValue<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>>(OrbitCenter);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_6);
            __writer.WriteValue<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>>(DetachedAt);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_0, Playback);
        }

        private void __StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(__visitor);
        }

        [SetsRequiredMembers]
        private KiHunterWingState(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(7);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_0);
            Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_1);
            Action = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_2);
            DetachedSpeedCurvePlace = __reader.Read<global::SuperMetroid.Core.Enemies.QuadraticSpeedCurvePlace?>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_3);
            WingArcAngle = __reader.Read<global::SuperMetroid.Core.Spatial.RotationAngle>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_4);
            WingMovement = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_5);
            OrbitCenter = __reader.Read<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>>();
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_6);
            DetachedAt = __reader.Read<global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState))) return;
            __registry.Node<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", global::System.Array.Empty<global::System.Type>()), (__writer, __self) =>
            {
                __self.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(__writer);
                return;
            }, __reader => new global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState(__reader, default), (__self, __visitor) =>
            {
                __self.__StateVisit_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState(__visitor);
                return;
            }, null);
            __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment", global::System.Array.Empty<global::System.Type>()), false);
            global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment>.__StateRegister(__registry);
            __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction", global::System.Array.Empty<global::System.Type>()), false);
            __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement", global::System.Array.Empty<global::System.Type>()), false);
            global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        }

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_0 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "Playback");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_1 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "Action");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_2 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "DetachedSpeedCurvePlace");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_3 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "WingArcAngle");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_4 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "WingMovement");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_5 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "OrbitCenter");
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_KiHunters_KiHunterWingState_6 = new("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingState", "DetachedAt");
        #endregion
    }
}
