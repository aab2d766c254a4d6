using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>The installed cutscene Baby colours: the arrival row and the six fade frames.</summary>
public sealed partial record BabyMetroidCutsceneColorDocument(int Version, PaletteRgb5[] Initial, PaletteRgb5[][] Fade);
