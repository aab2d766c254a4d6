/*
 * Registers this class with a state graph registry by naming it and declaring a sequence of door
 * block exits and a map from room definitions to read-only exit lists.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using System;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Derives per-room door block exit lists from room definitions.
/// </summary>
internal static partial class RoomDoorListDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Name, Sequence and Map are called only after Begin accepts this type.
        if (!__registry.Begin(typeof(RoomDoorListDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(RoomDoorListDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.RoomDoorListDefinitions", Array.Empty<Type>()));
        __registry.Sequence<DoorBlockExit>();
        __registry.Map<RoomDefinition, IReadOnlyList<DoorBlockExit>>();
    }
}
