using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>The gameplay state handed to the pause menu by the live game's entry command.</summary>
internal sealed partial record PauseMenuEntry
{
    /// <summary>The Samus state at the live game's entry boundary.</summary>
    public required SamusState Samus { get; init; }

    /// <summary>The shared game state at the entry boundary. Authoritative for all exit effects.</summary>
    public required SharedGameState System { get; init; }

    /// <summary>The area the map is centered on at entry.</summary>
    public required AreaId Area { get; init; }

    /// <summary>The room's map position at entry, in map tiles.</summary>
    public required Position16<MapTiles> RoomMapPosition { get; init; }

    /// <summary>The audio queues at entry, so a dialog exit continues playing what the game was playing.</summary>
    public required AudioQueues Audio { get; init; }

    /// <summary>What the top HUD displayed at entry; the pause screen's top rows draw the same.</summary>
    public required ShownHud GameplayHud { get; init; }

    /// <summary>
    /// At minimum <see cref="MapRevealMode.AreaClearOnly"/>: the menu opens automatically only on
    /// the area-clear boundary. The value feeds the upstream-accurate left-edge alert decoration.
    /// </summary>
    public required MapRevealMode MapRevealMode { get; init; }

    /// <summary>The installed pause-screen artwork.</summary>
    public required InstalledScreenContent ScreenContent { get; init; }

    /// <summary>The installed sprite sheets; only sheet 0, Samus, is consumed here.</summary>
    public required InstalledSpriteSheets SpriteSheets { get; init; }
}
