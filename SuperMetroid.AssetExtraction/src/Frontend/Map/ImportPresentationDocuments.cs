namespace SuperMetroid.AssetExtraction.Frontend.Map;

using SuperMetroid.Core;
using SuperMetroid.AssetExtraction.Frontend.FileSelect.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Hud;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>
/// Immutable bundle of locally extracted presentation documents.
/// </summary>
internal sealed partial record ImportPresentationDocuments(
    FileSelectSourcePresentation FileSelect,
    PauseScreenArtwork Pause,
    RoomFxLayer3Pages RoomFxPages,
    GameplayMessageArtwork Messages,
    GameplayHudArtwork GameplayHud,
    MapScreenPresentation Screens,
    ImportMenuDocuments Menus,
    CreditsPresentation StaffCredits);
