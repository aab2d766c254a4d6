namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

/// <summary>
/// The equipment labels' drawing. Which palette the game draws a collected but unequipped label in
/// is data the repository lacks; it takes the palette the pause screen dims its button words in.
/// </summary>
public static partial class PauseEquipmentLabelArtworkDefinitions
{
    internal const int DisabledPalette = PauseFrameDefinitions.DimPalette;
}
