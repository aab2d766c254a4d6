/*
 * Assigns each elevator platform draw state (dim, glowing, bright) a lowercase string key, held in
 * an InstalledKeys wrapper built from a dictionary.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class ElevatorPlatformDrawKeys
{
    internal static InstalledKeys<ElevatorPlatformDraw> Installed { get; } = new(new Dictionary<ElevatorPlatformDraw, string>
    {
        [ElevatorPlatformDraw.Dim] = "dim",
        [ElevatorPlatformDraw.Glowing] = "glowing",
        [ElevatorPlatformDraw.Bright] = "bright",
    });
}
