using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

internal readonly partial record struct MotherBrainSpecialSheetPlacement(
    MotherBrainSpriteSheet Sheet,
    int FirstCharacter
);
