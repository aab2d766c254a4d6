/*
 * Extension methods that classify a door direction by the axis it travels along, plus registration
 * that names the class in the state graph.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors
{
    public static partial class DoorDirections
    {
        public static bool IsVertical(this DoorDirection direction) =>
            direction.TravelAxis() is Axis.Vertical;

        /// <summary>
        /// Only Down and Up map to Vertical; Right, Left and any other value fall through to
        /// Horizontal.
        /// </summary>
        public static Axis TravelAxis(this DoorDirection direction) =>
            direction is DoorDirection.Down or DoorDirection.Up
                ? Axis.Vertical
                : Axis.Horizontal;

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(DoorDirections))) { return; }
            __registry.Name(typeof(DoorDirections), new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDirections", []));
        }
    }
}
