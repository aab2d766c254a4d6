using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.AssetExtraction.Rooms;

internal static partial class EyeDoorLookNames
{
    /// <summary>
    /// Lists every look except Clear, which VisualName refuses to name.
    /// </summary>
    internal static IReadOnlyList<EyeDoorLook> TableOrder { get; } =
    [
        EyeDoorLook.EyeClosed,
        EyeDoorLook.EyeHalfOpen,
        EyeDoorLook.EyeOpen,
        EyeDoorLook.EyeFlinching,
        EyeDoorLook.EyeOpenSolid,
        EyeDoorLook.MiddleResting,
        EyeDoorLook.MiddleSwelling,
        EyeDoorLook.MiddleSwollen,
        EyeDoorLook.BottomResting,
        EyeDoorLook.BottomSwelling,
        EyeDoorLook.BottomSwollen
    ];

    /// <summary>
    /// Callers must handle Clear before asking for a name; undefined values also throw.
    /// </summary>
    internal static string VisualName(EyeDoorLook look) =>
        look switch
        {
            EyeDoorLook.EyeClosed => "eye-closed",
            EyeDoorLook.EyeHalfOpen => "eye-half-open",
            EyeDoorLook.EyeOpen => "eye-open",
            EyeDoorLook.EyeFlinching => "eye-flinching",
            EyeDoorLook.EyeOpenSolid => "eye-open-solid",
            EyeDoorLook.MiddleResting => "middle-resting",
            EyeDoorLook.MiddleSwelling => "middle-swelling",
            EyeDoorLook.MiddleSwollen => "middle-swollen",
            EyeDoorLook.BottomResting => "bottom-resting",
            EyeDoorLook.BottomSwelling => "bottom-swelling",
            EyeDoorLook.BottomSwollen => "bottom-swollen",
            EyeDoorLook.Clear => throw new InvalidOperationException("The eye door's cleared opening is named by its shared clear's identity."),
            var undefined => throw new InvalidOperationException($"Undefined {nameof(EyeDoorLook)} {undefined}.")
        };

    /// <summary>
    /// Middle and bottom rows reuse slots 0 to 2 by swelling stage, and Clear shares slot 0 with
    /// EyeClosed, so an index does not identify one look and indices stay within 0 to 4.
    /// </summary>
    internal static int TableIndex(EyeDoorLook look) =>
        look switch
        {
            EyeDoorLook.Clear or EyeDoorLook.EyeClosed or EyeDoorLook.MiddleResting or EyeDoorLook.BottomResting => 0,
            EyeDoorLook.EyeHalfOpen or EyeDoorLook.MiddleSwelling or EyeDoorLook.BottomSwelling => 1,
            EyeDoorLook.EyeOpen or EyeDoorLook.MiddleSwollen or EyeDoorLook.BottomSwollen => 2,
            EyeDoorLook.EyeFlinching => 3,
            EyeDoorLook.EyeOpenSolid => 4,
            var undefined => throw new InvalidDataException($"Undefined {nameof(EyeDoorLook)} {undefined}.")
        };
}
