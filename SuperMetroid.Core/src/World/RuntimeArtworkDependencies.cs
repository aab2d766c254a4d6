using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core.World;

/// <summary>
/// The installed assets and active runtime values that artwork drawing refers to. World owns these explicit dependencies so
/// drawing does not need to read the engine or another drawing class.
/// </summary>
internal sealed partial record RuntimeArtworkDependencies
{
    /// <summary>
    /// Every member is required, so creating this record without supplying each dependency fails to
    /// compile, and drawing never has to fetch a missing one itself.
    /// </summary>
    public required IGameplayPresentationContent ScreenContent { get; init; }

    public required InstalledSpriteSheets SpriteSheets { get; init; }

    public required InstalledSamusBodyArtwork SamusBodyArt { get; init; }

    public required SamusShownFrames SamusShownFrames { get; init; }

    public required ChargeFlarePlacements GrappleFlarePlacement { get; init; }

    public required InstalledGrappleSwingFrames GrappleSwingFrames { get; init; }

    public required InstalledProjectileFrameBindings ProjectileFrameBindings { get; init; }

    public required BeamFlarePlacements ChargeFlarePlacement { get; init; }

    public required InstalledRoomArtwork RoomBlockSheets { get; init; }

    public required RoomLevelArtworks RoomVisualLayouts { get; init; }

    public required InstalledRoomLevelStreams RoomLevelStreams { get; init; }

    public required Bosses.Artwork.BossArtworkBinding BossArtwork { get; init; }

    /// <summary>
    /// Room and Hud are the active runtime values; the members above are installed assets. All are
    /// init-only, so pointing at a different room or status bar needs a new record, such as a with
    /// copy.
    /// </summary>
    public required ActiveRoomState Room { get; init; }

    public required HudState Hud { get; init; }
}
