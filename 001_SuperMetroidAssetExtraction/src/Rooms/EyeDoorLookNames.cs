using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class EyeDoorLookNames
{
    /// <summary>
    /// Lists every look except Cleared, which VisualName refuses to name.
    /// </summary>
    internal static IReadOnlyList<EyeDoorLook> TableOrder { get; } =
    [
        EyeDoorLook.Closed,
        EyeDoorLook.HalfOpen,
        EyeDoorLook.Open,
        EyeDoorLook.Flinching,
        EyeDoorLook.OpenSolid,
        EyeDoorLook.MiddleResting,
        EyeDoorLook.MiddleSwelling,
        EyeDoorLook.MiddleSwollen,
        EyeDoorLook.BottomResting,
        EyeDoorLook.BottomSwelling,
        EyeDoorLook.BottomSwollen
    ];

    /// <summary>
    /// Callers must handle Cleared before asking for a name; undefined values also throw.
    /// </summary>
    internal static string VisualName(EyeDoorLook look) =>
        look switch
        {
            EyeDoorLook.Closed => "eye-closed",
            EyeDoorLook.HalfOpen => "eye-half-open",
            EyeDoorLook.Open => "eye-open",
            EyeDoorLook.Flinching => "eye-flinching",
            EyeDoorLook.OpenSolid => "eye-open-solid",
            EyeDoorLook.MiddleResting => "middle-resting",
            EyeDoorLook.MiddleSwelling => "middle-swelling",
            EyeDoorLook.MiddleSwollen => "middle-swollen",
            EyeDoorLook.BottomResting => "bottom-resting",
            EyeDoorLook.BottomSwelling => "bottom-swelling",
            EyeDoorLook.BottomSwollen => "bottom-swollen",
            EyeDoorLook.Cleared => throw new InvalidOperationException("The eye door's cleared opening is named by its shared clear's identity."),
            var undefined => throw new InvalidOperationException($"Undefined {nameof(EyeDoorLook)} {undefined}.")
        };

    /// <summary>
    /// Middle and bottom rows reuse slots 0 to 2 by swelling stage, and Cleared shares slot 0 with
    /// Closed, so an index does not identify one look and indices stay within 0 to 4.
    /// </summary>
    internal static int TableIndex(EyeDoorLook look) =>
        look switch
        {
            EyeDoorLook.Cleared or EyeDoorLook.Closed or EyeDoorLook.MiddleResting or EyeDoorLook.BottomResting => 0,
            EyeDoorLook.HalfOpen or EyeDoorLook.MiddleSwelling or EyeDoorLook.BottomSwelling => 1,
            EyeDoorLook.Open or EyeDoorLook.MiddleSwollen or EyeDoorLook.BottomSwollen => 2,
            EyeDoorLook.Flinching => 3,
            EyeDoorLook.OpenSolid => 4,
            var undefined => throw new InvalidDataException($"Undefined {nameof(EyeDoorLook)} {undefined}.")
        };
}
