using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// As a record, two requests compare equal only when every property matches, including the required
/// init-only inputs set through object initializers.
/// </summary>
public sealed partial record RoomEnemyLoadRequest
    : IRoomEnemyLoad,
      IRoomEnemyPopulationSource,
      IRoomEnemyActorContext
{
    public RoomEnemyLoadRequest(
        RoomEnemyPopulationDefinition population,
        RoomAppearance appearance)
    {
        // Only population and appearance are null-checked here; the other inputs are required init
        // properties, so a request cannot be created without setting them.
        this.Population = Ensure.NotNull(population);
        this.Appearance = Ensure.NotNull(appearance);
    }

    public RoomEnemyPopulationDefinition Population { get; }

    /// <summary>
    /// Room artwork selection used by objects needing background or facing tile features.
    /// </summary>
    public RoomAppearance Appearance { get; }

    public required RoomLevelData Level { get; init; }

    /// <summary>
    /// Samus state sampled when the current room load begins. Pause and transition
    /// loads use this value, not live travel state, until their owning activity ends.
    /// </summary>
    public required SamusState Samus { get; init; }

    /// <summary>
    /// Controller sample used for this load. Pause loads use Neutral so gameplay
    /// input cannot influence the reconstructed label objects.
    /// </summary>
    public required GameplayAction ControllerInput { get; init; }

    /// <summary>
    /// Gameplay camera at the beginning of load processing. Later label-driven
    /// camera movements must come from object processing, not through this
    /// origin-time scalar.
    /// </summary>
    public required Position16<RoomPixels> Camera { get; init; }

    /// <summary>
    /// Authored-scenario gunship seed for the load. Values reset gameplay only,
    /// so destructible background tiles remain separate.
    /// </summary>
    public required GunshipLoadScenario GunshipScenario { get; init; }

    /// <summary>
    /// Whether camera-loaded animations resolve structures and advance palette
    /// programs once at load and then preserve those results through the
    /// transition process.
    /// </summary>
    public bool DeferLoaderTimeCameraReads =>
        ViewportLoadMode == RoomViewportLoadMode.KeepSourceScreenWhileScrollingIn;

    /// <summary>
    /// Only KeepSourceScreenWhileScrollingIn turns on DeferLoaderTimeCameraReads; every other mode
    /// leaves it false.
    /// </summary>
    public required RoomViewportLoadMode ViewportLoadMode { get; init; }
}
