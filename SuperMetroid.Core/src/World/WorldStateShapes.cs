/*
 * Groups the dependencies for gameplay actor drawing and HUD setup, and tracks which screen layers
 * are chosen and displayed. GameplayHudSetup binds the HUD to its gameplay artwork, then
 * initializes it from a snapshot. GameplayScreenLayers picks a layer set from the room's overlay
 * blend and boss body, and Latch copies that choice to the displayed set.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;

internal sealed partial record GameplayActorDrawingDependencies
{
    public required RuntimeArtwork Artwork { get; init; }
    public required IAttractDemoState AttractSession { get; init; }
    public required GameplayActionInput PlayerActions { get; init; }
    public required GameplayDisplayState Display { get; init; }
    public required GameplayTimeFreeze Freeze { get; init; }
    public required FrameClock Clock { get; init; }
    public required SpriteFrameBuffer Sprites { get; init; }
    public required SamusFrameState Player { get; init; }
}

internal sealed partial class GameplayHudSetup
{
    private readonly RuntimeArtwork _artwork;
    private readonly HudState _hud;

    internal GameplayHudSetup(GameplayHudSetupDependencies dependencies)
    {
        _artwork = dependencies.Artwork;
        _hud = dependencies.Hud;
    }

    public void InitializeHud(HudSnapshot snapshot)
    {
        // Binding the presentation comes before the snapshot is applied.
        _hud.BindPresentation(_artwork.ScreenContent.GameplayHud);
        _hud.Initialize(snapshot);
    }
}

internal sealed partial record GameplayHudSetupDependencies
{
    public required RuntimeArtwork Artwork { get; init; }
    public required HudState Hud { get; init; }
}

/// <summary>
/// Chosen and displayed screen layers.  A newly chosen set becomes the
/// displayed one when it is latched.
/// </summary>
internal sealed partial class GameplayScreenLayers
{
    /// <summary>
    /// This is the starting Chosen value, and Choose gives the same set when no behind-room blend
    /// applies and no boss body hides the background layer.
    /// </summary>
    private const ScreenLayers OrdinaryLayers = ScreenLayers.Foreground
        | ScreenLayers.Background
        | ScreenLayers.Sprites
        | ScreenLayers.BossBody;

    internal ScreenLayers Chosen { get; private set; } = OrdinaryLayers;

    /// <summary>
    /// Stays at the empty default until the first Latch, since Choose alone never changes it.
    /// </summary>
    public ScreenLayers Displayed { get; private set; }

    internal void Choose(RoomScope room)
    {
        // A behind-room blend with BackgroundBehind set leaves only Background and Sprites.
        // Otherwise Foreground and BossBody are added unless the boss body reports
        // HidesBackgroundLayer, so a null boss body yields OrdinaryLayers.
        Chosen = room.FxOverlay.Blend is OverlayBehindRoomBlend { BackgroundBehind: true }
            ? ScreenLayers.Background | ScreenLayers.Sprites
            : (ScreenLayers.Background | ScreenLayers.Sprites)
                | (room.Enemies.DisplaySources.BossBody?.HidesBackgroundLayer == true
                    ? 0
                    : ScreenLayers.Foreground | ScreenLayers.BossBody);
    }

    internal void Latch() => Displayed = Chosen;
}
