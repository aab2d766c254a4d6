/*
 * Gives names to the three picture shades used for door fades: background dark, background dark
 * between common rooms, and escape timer dark.
 */
namespace SuperMetroid.Core.World;

using SuperMetroid.Core.Assets;

[StateGraph]
public static partial class DoorFadeShades
{
    public static PictureShade BackgroundDark { get; } = new("door-background-dark", 0);

    public static PictureShade BackgroundDarkBetweenCommonRooms { get; } = new("door-background-dark-common-rooms", 0);

    public static PictureShade EscapeTimerDark { get; } = new("door-escape-timer-dark", 0);
}
