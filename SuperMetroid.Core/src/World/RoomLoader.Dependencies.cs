/*
 * Bundles the state objects and services that one room load is built from into a single
 * immutable-reference record, so the loader receives them through one argument. Every property
 * declared here is required with init-only setters, so an object initializer must set each one,
 * and none can be reassigned once the record exists. The record holds references rather than
 * copies, so any changes the loader makes through them reach the same shared game state the caller
 * holds.
 */
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.World;

/// <summary>
/// Construction data for one room load.
/// </summary>
internal sealed partial record RoomLoaderDependencies
{
    /// <summary>
    /// Being a record, a `with` expression yields a new instance whose properties point at these
    /// same objects, and equality compares each property's values with their types' default
    /// equality rather than comparing whole dependency bundles by identity.
    /// </summary>
    public required RuntimeArtwork Artwork { get; init; }

    public required BackgroundScrollState BackgroundScroll { get; init; }

    public required GameplayActionInput PlayerActions { get; init; }

    public required GameplayAudioRequests AudioRequests { get; init; }

    public required GameplayDisplayState Display { get; init; }

    public required DoorTransitionRunner DoorTransition { get; init; }

    public required EnemySession EnemySession { get; init; }

    public required BossArtworkBinding BossArtwork { get; init; }

    public required EnemyRoomEffects EnemyRoomEffects { get; init; }

    public required GameTimeState GameTime { get; init; }

    public required HudState Hud { get; init; }

    public required FrameClock Clock { get; init; }

    public required DoorTransitionFrameCounting DoorFrameCounting { get; init; }

    public required GameplayOptions Options { get; init; }

    public required SamusFrameState Player { get; init; }

    public required RoomObjectVisuals RoomObjectVisuals { get; init; }

    public required BeamChargeState BeamCharge { get; init; }

    public required ActiveRoomState Room { get; init; }

    public required ColourEffectSessionState ColourEffectSession { get; init; }

    public required TourianStatueSequenceDependencies TourianStatueDependencies { get; init; }

    public required SharedGameState System { get; init; }

    public required ActiveAssists Assists { get; init; }

    public required SamusOverreadServices SamusOverreads { get; init; }

    /// <summary>
    /// The scrolling helper is closed over RoomScrollState here, so any replacement must accept
    /// that same type argument.
    /// </summary>
    public required ScrollCellsPastRoomScreens<RoomScrollState> ScrollCellsPastRoomScreens { get; init; }

    public required UnauthoredBoostCadence UnauthoredBoostCadence { get; init; }

    public required CameraFractionsKeptAcrossGames CameraFractions { get; init; }

    public required SharedFadeStepCount FadeStepCount { get; init; }

    public required YardKickTrackingDistance YardKickDistance { get; init; }

    /// <summary>
    /// Adding another required property here makes every existing construction site fail to compile
    /// until it supplies that property too.
    /// </summary>
    public required SamusInitialization SamusInitialization { get; init; }
}
