using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Import-phase snapshot of palette-derived colour contracts.
/// </summary>
internal sealed partial record ImportPresentationColours(
    SamusMapColourTables? SamusColours,
    TitlePalettePresentation? TitlePalette,
    MapStaticPalettes? Palettes,
    CeresRidleyColorCatalog? CeresRidleyColors,
    CeresRidleyFloorColorCatalog? CeresRidleyFloorColors,
    MotherBrainHealthPalettePresentation? MotherBrainHealthPalette,
    MotherBrainRoomColorPresentation? MotherBrainRoomColors,
    RoomFxBlendInks? RoomFxPaletteBlends,
    RoomPaletteFxPresentation? RoomPaletteFx,
    InstalledMotherBrainRainbowPalette? MotherBrainRainbow,
    MapPaletteCycle HighlightColours);
