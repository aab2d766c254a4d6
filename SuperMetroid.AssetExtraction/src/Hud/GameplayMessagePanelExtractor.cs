using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Hud;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>Extracts the title strips of the item messages that show a button.</summary>
public static partial class GameplayMessagePanelExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus) =>
        GameplayMessageTilemaps.Strips(bus, id => GameplayMessageButtons.PanelBinding(id) is not null);
}
