/*
 * Holds everything loaded for one room-load scene and advances or reports its per-frame display
 * work, with Samus's state and the session passed in by callers. Block animations step each frame
 * unless Samus's x-ray has suspended them, and the FX layer keeps animating during the door view.
 * Frame shading applies the room's colour effects, FX overlay and enemy sources first, then the
 * caller's extra sources. Optional pieces, such as Tourian statues and a Ceres elevator arrival,
 * are added to latches and front actors only when present.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core.World;

/// <summary>
/// Loaded room, its artwork, and behaviour initialized for one room-load scene; Samus's state and the session
/// are passed as parameters.
/// </summary>
internal sealed partial record RoomScope : IStateGraphNode
{
    public required DoorDefinition Door { get; init; }
    public required SelectedRoom Room { get; init; }
    public required LoadedRoomAssets Assets { get; init; }
    public required RoomLevelData LevelData { get; init; }
    /// <summary>
    /// A new terrain combining level data with the room objects is built on every read; nothing is
    /// cached.
    /// </summary>
    internal RoomTerrain SamusTerrain => new(LevelData, RoomObjects);
    public required ScrollBoundaryCamera Camera { get; init; }
    public required ArtworkFrameSelections ArtworkFrames { get; init; }
    public required RoomAppearance Appearance { get; init; }
    public required EncounterLooks Looks { get; init; }
    public required RoomBlockPictureResolver BlockPictures { get; init; }
    public required RoomLibraryBackgroundPicture BackgroundImage { get; init; }
    public required RoomWarnings Warnings { get; init; }
    public required WrittenPictureResolver FxOverlayPictures { get; init; }
    public required HudPictureSheet HudPictures { get; init; }
    public required MessageBoxSheet MessageBoxes { get; init; }
    public required RoomSky Sky { get; init; }
    public required RoomFloor Floor { get; init; }
    public required SamusProjectileSystem Projectiles { get; init; }
    public required SamusBombProjectileSystem BombProjectiles { get; init; }
    public required RoomFxOverlayState FxOverlay { get; init; }
    public required RoomGround SamusGround { get; init; }
    public required ColourEffectSystem ColourEffects { get; init; }
    public required CeresHazeState CeresHaze { get; init; }
    /// <summary>
    /// Only code in this assembly can read this; StepBlockAnimations is the shown user.
    /// </summary>
    public required RoomBlockAnimations BlockAnimations { internal get; init; }
    public required TourianStatueSequence TourianStatues { get; init; }
    public required IRoomMain Main { get; init; }
    public required RoomEnemySystem Enemies { get; init; }
    public required RoomObjectSystem RoomObjects { get; init; }
    public LoadStation LoadStation { get; init; }
    /// <summary>
    /// ActorsInFrontOfSamus reports this only when it is non-null.
    /// </summary>
    public CeresElevatorArrivalState CeresElevatorArrival { get; init; }

    internal void StepBlockAnimations(SamusState samus, SharedGameState session)
    {
        ArgumentNullException.ThrowIfNull(samus);
        // While x-ray suspends block animations, this returns before the session is used, so
        // neither block nor statue animations advance.
        if (samus.Xray.AreBlockAnimationsSuspended) return;
        ArgumentNullException.ThrowIfNull(session);
        // The flag passed is whether the session records an area boss defeated in this room's
        // area.
        BlockAnimations.Step(session.HasDefeatedAnyOf(
            Room.Area, DefeatedBosses.AreaBoss), ArtworkFrames);
        // The null-conditional call lets rooms without a statue sequence skip this step.
        TourianStatues?.StepBlockAnimations();
    }

    /// <summary>Animated tiles and the FX layer's animation still run during the door view.</summary>
    internal void StepAnimatedTilesDuringDoor(SamusState samus, SharedGameState session)
    {
        // The FX overlay still animates even when the x-ray check above returned early.
        StepBlockAnimations(samus, session);
        FxOverlay.StepAnimation(ArtworkFrames);
    }

    internal void StepEffectDisplayDuringDoor(bool timeIsFrozen) =>
        FxOverlay.StepDisplayDuringDoor(Camera.PixelPosition, timeIsFrozen);

    /// <summary>
    /// The frame's whole-screen shading: the room's own shading sources, then those in <paramref name="shownOver"/>,
    /// built over the room's block sheet and backdrop.
    /// </summary>
    internal GameplayShading Shading(IEnumerable<IGameplayShadingSource> shownOver)
    {
        GameplayShadingBuilder builder = new();
        // The throw expression runs before Concat, so a null argument throws before any source has
        // shaded. The room's own sources come first, then the caller's.
        foreach (IGameplayShadingSource source in ShadingSources.Concat(shownOver ?? throw new ArgumentNullException(nameof(shownOver)))) source.ShadeGameplay(builder);
        return builder.Build(Assets.BlockSheet.Sheet.Image, Assets.BlockSheet.Backdrop);
    }

    /// <summary>
    /// This iterator is lazy, so the enemy shading sources are read again on every enumeration.
    /// </summary>
    private IEnumerable<IGameplayShadingSource> ShadingSources
    {
        get
        {
            yield return ColourEffects;
            yield return FxOverlay;
            foreach (IGameplayShadingSource source in Enemies.DisplaySources.ShadingSources) yield return source;
        }
    }

    /// <summary>
    /// This returns one element when the arrival is set and an empty array otherwise.
    /// </summary>
    internal IEnumerable<IActorInFrontOfSamus> ActorsInFrontOfSamus =>
        CeresElevatorArrival is { } arrival
            ? [arrival]
            : Array.Empty<IActorInFrontOfSamus>();

    internal IEnumerable<IDisplayLatch> DisplayLatches
    {
        get
        {
            TourianStatueSequence statues = TourianStatues;
            // With no statues, the enemy latches are returned as they are, with no copy.
            if (statues is null) return Enemies.DisplaySources.DisplayLatches;
            List<IDisplayLatch> latches = [];
            latches.AddRange(Enemies.DisplaySources.DisplayLatches);
            // The statue sequence goes after every enemy latch, in a new list.
            latches.Add(statues);
            return latches;
        }
    }
}
