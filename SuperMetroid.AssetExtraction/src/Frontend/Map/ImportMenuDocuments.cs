using System.Buffers.Binary;
using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Groups the pause selector, reserve tank, game-over, options and ending text presentations into
/// one value. Being a record, two instances compare equal when all five members are equal by their
/// own equality.
/// </summary>
internal sealed partial record ImportMenuDocuments(
    PauseSelectorSourcePresentation PauseSelectors,
    PauseReserveTankSourcePresentation PauseReserveTanks,
    GameOverSourcePresentation GameOver,
    GameOptionsSourcePresentation GameOptions,
    EndingTextPresentation EndingText);
