/*
 * Binds enemies to free room places and builds them there. A spawn asks the place collection for a
 * free place and gives up with null if there is none. Otherwise the place is bound and reset from
 * the room's definition for the spawn's definition id and from the spawn's placement. The enemy is
 * then built on the place with the shared common participation and its optional initialization
 * hooks run. Only after that is the first frame chosen and the place covered. Main AI runs per
 * place through whatever occupant is bound to it.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal sealed partial class EnemyLifecycle : IEnemyLifecycle
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyPlaces _places;
    /// <summary>
    /// Read here only to expose its interactive enemies through the interface.
    /// </summary>
    private readonly EnemyProcessingWindow _processingWindow;
    private readonly EnemyCommonParticipation _common;

    internal EnemyLifecycle(
        EnemyRoomBinding room,
        EnemyPlaces places,
        EnemyProcessingWindow processingWindow,
        EnemyCommonParticipation common)
    {
        _room = room;
        _places = places;
        _processingWindow = processingWindow;
        _common = Ensure.NotNull(common, nameof(common));
    }

    /// <summary>
    /// Binds first, then overwrites the place's state: the definition gives radius, health,
    /// stacking and hurt-flash frames, and the placement gives position, contact, processing,
    /// presence and the frame-hitbox flag. AI states, the animation clock, the frame counter and
    /// shading are reset so the new occupant starts fresh.
    /// </summary>
    internal static RoomEnemyOccupant InitializePlaceFromDefinition(
        RoomEnemyPlace place,
        EnemySpawn spawn,
        RoomEnemyDefinition definition)
    {
        var occupant = place.Bind(spawn, definition);
        var placement = spawn.Placement;
        place.Radius = new Extent16<RoomPixels>(definition.Radius.X, definition.Radius.Y);
        place.Health = definition.Health;
        // The new position is computed by the placement from the place's current position rather
        // than set outright.
        place.Position = placement.Placing.Place(place.Position);
        place.Contact = placement.Contact;
        place.Processing = placement.Processing;
        place.Presence = placement.Presence;
        place.Stacking = definition.Stacking;
        place.CollidesByFrameHitboxes = placement.CollidesByFrameHitboxes;
        place.AiStates = EnemyAiStates.None;
        place.AnimationClock.Restart();
        place.FrameCounter = 0;
        place.HurtFlashFrames = definition.HurtFlashFrames;
        place.Shading = PictureShading.Standard;
        return occupant;
    }

    /// <summary>
    /// Used for room-population enemies: the build is loaded against the surroundings, and the
    /// plain initialization runs before the surroundings one; either hook may be absent.
    /// </summary>
    private void SetUpEnemy(
        RoomEnemyOccupant occupant,
        PopulationEnemySpawn spawn,
        EnemyPopulationSurroundings surroundings)
    {
        ArgumentNullException.ThrowIfNull(surroundings);
        ArgumentNullException.ThrowIfNull(occupant);
        ArgumentNullException.ThrowIfNull(spawn);
        var build = spawn.Loaded(surroundings);
        var enemy = occupant.Place.Build(occupant, build, _common);
        enemy.Initialization?.Initialize();
        enemy.SurroundingsInitialization?.Initialize(surroundings);
    }

    /// <summary>
    /// Same as population setup but with a ready-made build and no surroundings step.
    /// </summary>
    private void SetUpSpawnedEnemy(RoomEnemyOccupant occupant, IEnemyBuild build)
    {
        ArgumentNullException.ThrowIfNull(occupant);
        ArgumentNullException.ThrowIfNull(build);
        var enemy = occupant.Place.Build(occupant, build, _common);
        enemy.Initialization?.Initialize();
    }

    RoomEnemyOccupant IEnemyLifecycle.InitializePlaceFromDefinition(
        RoomEnemyPlace place,
        EnemySpawn spawn,
        RoomEnemyDefinition definition) =>
        InitializePlaceFromDefinition(place, spawn, definition);

    void IEnemyLifecycle.SetUpEnemy(
        RoomEnemyOccupant occupant,
        PopulationEnemySpawn spawn,
        EnemyPopulationSurroundings surroundings) =>
        SetUpEnemy(occupant, spawn, surroundings);

    void IEnemyLifecycle.SetUpSpawnedEnemy(RoomEnemyOccupant occupant, IEnemyBuild build) =>
        SetUpSpawnedEnemy(occupant, build);

    /// <summary>
    /// The spawn is passed both as the placement source and as the build, so the spawned enemy is
    /// built from the spawn itself.
    /// </summary>
    RoomEnemyPlace? IEnemyLifecycle.SpawnEnemy<TSpawn>(TSpawn spawn)
    {
        ArgumentNullException.ThrowIfNull(spawn);
        return Spawn(spawn, occupant => SetUpSpawnedEnemy(occupant, spawn));
    }

    private RoomEnemyPlace? Spawn(EnemySpawn population, Action<RoomEnemyOccupant> setUp)
    {
        // With no free place nothing is bound, built or covered, and the caller gets null.
        var place = _places.FindFreePlace();
        return place is null ? null : SpawnAt(place, population, setUp);
    }

    private RoomEnemyPlace SpawnAt(
        RoomEnemyPlace place,
        EnemySpawn population,
        Action<RoomEnemyOccupant> setUp)
    {
        // The set-up callback runs after the place is bound and reset, and before the first frame
        // is chosen and the place is covered.
        setUp(InitializePlaceFromDefinition(
            place,
            population,
            _room.Definitions.ReadEnemyDefinition(population.Placement.DefinitionId)));
        // Animating enemies start on the origin-point frame; any other enemy has no frame.
        place.Frame = place.Processing.HasAny(EnemyProcessing.Animates)
            ? EnemyFrameId.PointAtOrigin
            : null;
        _places.CoverSpawn(place);
        return place;
    }

    void IEnemyLifecycle.RunMainAi(RoomEnemyPlace place, IEnemyAiFrame frame) =>
        RunMainAi(place, frame);

    IReadOnlyList<RoomEnemyOccupant> IEnemyLifecycle.InteractiveEnemies => _processingWindow.InteractiveEnemies;

    /// <summary>
    /// Does nothing when the place has no bound occupant or the occupant has no main AI; only the
    /// place itself must be non-null.
    /// </summary>
    internal static void RunMainAi(RoomEnemyPlace place, IEnemyAiFrame frame)
    {
        ArgumentNullException.ThrowIfNull(place);
        var occupant = place.BoundEntity;
        occupant?.MainAi?.RunMainAi(frame);
    }
}
