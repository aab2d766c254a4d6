/*
 * Holds Samus's speed echo as mutable state: a room position, which is null while no echo exists,
 * and the speed recorded when the echo departed. Clear returns both to their empty values, null
 * and 0. The object is saved through the state graph by writing Position and then DepartureSpeed,
 * and a private constructor reads them back in the same order. Because it is a reference node, the
 * restoring constructor announces the instance to the reader before reading its fields, and its
 * registration passes no shape string.
 */
using SuperMetroid.Core;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement
{
    /// <summary>
    /// Sampled speed echo of Samus: an optional room position and the speed it
    /// departed at. <see cref="Clear" /> resets both.
    /// </summary>
    public sealed partial class SamusSpeedEcho : IStateGraphNode
    {
        /// <summary>
        /// Sampled position, or null when there is no echo.
        /// </summary>
        public Position16<RoomPixels>? Position { get; internal set; }

        /// <summary>
        /// Speed recorded when the echo departed.
        /// </summary>
        internal int DepartureSpeed { get; set; }

        /// <summary>
        /// Returns the echo to the state of a new instance, since a fresh object also has a null
        /// Position and a speed of 0.
        /// </summary>
        internal void Clear()
        {
            Position = null;
            DepartureSpeed = 0;
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(
            IStateGraphWriter __writer)
        {
            this.__StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(
            IStateGraphWriter __writer)
        {
            // Position is written as a nullable value, so an absent echo survives the round trip
            // as null.
            __writer.Fields(2);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho_0);
            __writer.Write(Position);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho_1);
            __writer.WriteScalar<int>(DepartureSpeed);
        }

        /// <summary>
        /// Nothing to visit, because neither field holds a child node.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(
            IStateGraphVisitor __visitor)
        {
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(
            IStateGraphVisitor __visitor)
        {
            this.__StateVisitOwn_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(__visitor);
        }

        /// <summary>
        /// A new echo starts empty: Position is null and DepartureSpeed is 0.
        /// </summary>
        public SamusSpeedEcho()
        {
        }

        /// <summary>
        /// Calls Created before reading anything, so the reader holds the instance from the start;
        /// the fields then come back in the order they were written.
        /// </summary>
        [SetsRequiredMembers]
        private SamusSpeedEcho(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(2);
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho_0);
            Position = __reader.Read<Position16<RoomPixels>?>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho_1);
            DepartureSpeed = __reader.ReadScalar<int>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// Also registers Position16 for room pixels, the type stored in Position. It returns early
        /// when Begin returns false.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Movement.SamusSpeedEcho))) return;
            __registry.Node(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Movement.SamusSpeedEcho", []), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Samus.Movement.SamusSpeedEcho __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(__writer);
            }, (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Samus.Movement.SamusSpeedEcho(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
            }, (global::SuperMetroid.Core.Samus.Movement.SamusSpeedEcho __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho(__visitor);
            }, null);
            global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        }

        /// <summary>
        /// These descriptors name the two fields, and the writer and the reader tag each value with
        /// the same descriptor.
        /// </summary>
        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Movement.SamusSpeedEcho", "Position");

        private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Movement_SamusSpeedEcho_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Movement.SamusSpeedEcho", "DepartureSpeed");
    }
}
