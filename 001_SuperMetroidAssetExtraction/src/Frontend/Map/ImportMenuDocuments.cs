using System.Buffers.Binary;
using SuperMetroid.Core;
using SuperMetroid.Core.BinaryData;
using SuperMetroid.AssetExtraction.Frontend.CutScene.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Graphics;
using SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Frontend.PreGame.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Text.Generated;
using SuperMetroid.AssetExtraction.Frontend.TitleSequence.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Vanilla;
using SuperMetroid.AssetExtraction.SourceRelations;
using SuperMetroid.Core.CodeData;
using SuperMetroid.Core.Content;
using SuperMetroid.Core.Diagnostics;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Text;
using SuperMetroid.Core.Graphics.Compression;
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
