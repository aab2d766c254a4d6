using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The light and dark ink of the message boxes, written over colours 25 and 26 of the room's palette.</summary>
internal static partial class MessageBoxColourDefinitions
{
    /// <summary>The ink written to palette entry 25.</summary>
    internal static RgbColor Light => new(140, 239, 16);
    /// <summary>The ink written to palette entry 26.</summary>
    internal static RgbColor Dark => new(255, 0, 0);

    /// <summary>
    /// Palette indices written by MessageBoxSheetComposer. They must lie inside the array
    /// RoomStaticPaletteImage.Colours returns, or those writes throw.
    /// </summary>
    internal const int LightInk = 25;
    internal const int DarkInk = 26;
}
