/*
 * Builds the collision tables for eye-door draws. A per-look map is expanded over both
 * orientations into one table keyed by draw. Two Clear-look draws are also fetched from the draw
 * family.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Rooms.Doors;

internal static partial class EyeDoorObjectDrawDefinitions
{
    /// <summary>
    /// Only EyeOpen gets ShootableEye. Clear gets SolidCap, the other eye looks get SolidEye, and
    /// every middle and bottom look shares SpikedPart.
    /// </summary>
    private static readonly Dictionary<EyeDoorLook,
        IReadOnlyList<RoomCollisionType>> CollisionsByLook =
        new()
        {
            [EyeDoorLook.Clear] = DoorCapCollisionDefinitions.SolidCap,
            [EyeDoorLook.EyeClosed] = DoorCapCollisionDefinitions.SolidEye,
            [EyeDoorLook.EyeHalfOpen] = DoorCapCollisionDefinitions.SolidEye,
            [EyeDoorLook.EyeOpen] = DoorCapCollisionDefinitions.ShootableEye,
            [EyeDoorLook.EyeFlinching] = DoorCapCollisionDefinitions.SolidEye,
            [EyeDoorLook.EyeOpenSolid] = DoorCapCollisionDefinitions.SolidEye,
            [EyeDoorLook.MiddleResting] = DoorCapCollisionDefinitions.SpikedPart,
            [EyeDoorLook.MiddleSwelling] = DoorCapCollisionDefinitions.SpikedPart,
            [EyeDoorLook.MiddleSwollen] = DoorCapCollisionDefinitions.SpikedPart,
            [EyeDoorLook.BottomResting] = DoorCapCollisionDefinitions.SpikedPart,
            [EyeDoorLook.BottomSwelling] = DoorCapCollisionDefinitions.SpikedPart,
            [EyeDoorLook.BottomSwollen] = DoorCapCollisionDefinitions.SpikedPart,
        };

    /// <summary>
    /// This crosses 2 orientations with the 12 looks above, giving 24 keys, and the collisions are
    /// shared across orientations. Static initializers run in textual order, so this must stay
    /// below CollisionsByLook, or it would read a null map.
    /// </summary>
    internal static IReadOnlyDictionary<EyeDoorDraws.Draw,
        IReadOnlyList<RoomCollisionType>> Collisions { get; } =
        new[] { EyeDoorOrientation.Left, EyeDoorOrientation.Right }
            .SelectMany(orientation => CollisionsByLook.Select(
                look => KeyValuePair.Create(
                    new EyeDoorDraws.Draw(look.Key, orientation),
                    look.Value)))
            .ToDictionary();

    /// <summary>
    /// Holds the Clear look drawn facing Left. It is resolved once, when the type initializes.
    /// </summary>
    internal static RoomObjectFrameDraw<EyeDoorDraws.Draw>
        MirroredOpeningClear { get; } =
        EyeDoorDraws.Family.Of(
            new EyeDoorDraws.Draw(
                EyeDoorLook.Clear,
                EyeDoorOrientation.Left));

    /// <summary>
    /// Holds the same Clear look as above, but facing Right.
    /// </summary>
    internal static RoomObjectFrameDraw<EyeDoorDraws.Draw> SharedClear { get; } =
        EyeDoorDraws.Family.Of(
            new EyeDoorDraws.Draw(
                EyeDoorLook.Clear,
                EyeDoorOrientation.Right));
}
