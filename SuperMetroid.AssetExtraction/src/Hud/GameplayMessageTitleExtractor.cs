using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Hud;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>Extracts the title strips of the item messages that name no button.</summary>
public static partial class GameplayMessageTitleExtractor
{
    public static byte[] Extract(ISnesAddressSpace bus) =>
        GameplayMessageTilemaps.Strips(bus, id => GameplayMessageButtons.PanelBinding(id) is null);
}
