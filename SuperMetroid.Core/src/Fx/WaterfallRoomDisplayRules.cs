/*
 * Waterfall rooms show only the foreground and sprite layers.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx;

public static partial class WaterfallRoomDisplayRules
{
    public const ScreenLayers ShownLayers = ScreenLayers.Foreground | ScreenLayers.Sprites;
}
