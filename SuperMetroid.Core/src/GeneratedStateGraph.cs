/*
 * Calls the static __StateRegister method on a fixed list of types and passes each call the same
 * IStateGraphRegistry, so all of them record into one registry. Register is the only public entry.
 * It runs Types and then Enums, and Types runs Types0 through Types21 in ascending order, so the
 * registry gets the calls in the same order on every run. The class keeps no state of its own; any
 * effect of a call lands in the registry object passed in. Nothing catches exceptions, so an
 * exception from any __StateRegister ends the walk and leaves the registry holding only what came
 * before it.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Takes the caller's registry and passes it unchanged through every chunk. Nothing here checks
    /// the argument or prevents a second call. Calling Register twice on the same registry repeats
    /// the whole sequence of __StateRegister calls, and the result depends on the registry and
    /// those methods.
    /// </summary>
    public static void Register(IStateGraphRegistry registry)
    {
        // Type registrations run first, so every __StateRegister call reached through Types0 to
        // Types21 has returned before Enums starts. If one of those calls throws, Enums never
        // runs.
        Types(registry);
        // Enums gets the same registry as Types and runs after it as the last step. Once it
        // returns, Register returns with nothing else done.
        Enums(registry);
    }

    /// <summary>
    /// Calls twenty-two chunk methods, numbered 0 to 21, each taking the same registry. The chunks
    /// share no state and return nothing, so the registry and the call order are the only links
    /// between them.
    /// </summary>
    private static void Types(IStateGraphRegistry __registry)
    {
        // Types0 runs first and the numbers then rise by one per call. Every type registered in a
        // lower-numbered chunk has therefore reached the registry before any type in a
        // higher-numbered one. A chunk method left out of this list is not reached from Types.
        Types0(__registry);
        Types1(__registry);
        Types2(__registry);
        Types3(__registry);
        Types4(__registry);
        Types5(__registry);
        Types6(__registry);
        Types7(__registry);
        Types8(__registry);
        Types9(__registry);
        Types10(__registry);
        Types11(__registry);
        Types12(__registry);
        Types13(__registry);
        Types14(__registry);
        Types15(__registry);
        Types16(__registry);
        Types17(__registry);
        Types18(__registry);
        Types19(__registry);
        Types20(__registry);
        // Types21 is the last chunk. When it returns, control goes back to Register, which moves
        // on to Enums.
        Types21(__registry);
    }

    /// <summary>
    /// Holds the first two hundred registrations, one statement per type. Each is a static call on
    /// the type that passes the registry through untouched. The full type names run in alphabetical
    /// order with letter case ignored. Putting a new type at its sorted place keeps that order, and
    /// its place also sets when its call runs relative to its neighbours.
    /// </summary>
    private static void Types0(IStateGraphRegistry __registry)
    {
        // The sort also groups the calls by namespace. The three Animation types come first, then
        // the Areas types by region (Brinstar, Ceres, Escape, Maridia, Tourian, WreckedShip), then
        // Assets, then Audio.
        SuperMetroid.Core.Animation.AnimationEnd.__StateRegister(__registry);
        SuperMetroid.Core.Animation.AnimationPlace.__StateRegister(__registry);
        SuperMetroid.Core.Animation.SilentAnimationSegments.__StateRegister(__registry);
        // Brinstar has a single entry in this chunk and comes before Ceres because of the
        // alphabetical order.
        SuperMetroid.Core.Areas.Brinstar.DachoraShaftCameraDefinitions.__StateRegister(__registry);
        // Nested namespaces sort by their full name. So the Ceres.Artwork types come before the
        // Ceres types whose names start with "Ceres", because "Artwork." sorts ahead of
        // "CeresBaby".
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresBabyFrameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresDoorFrameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresDoorShades.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresElevatorArrivalPictures.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresElevatorShades.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresEscapeWarningPicture.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresEscapeWarningPictures.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.Artwork.CeresFallingDebrisVisualDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresBabyAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresBabyCue.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresBabyPoseHold.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorAnimations.__StateRegister(__registry);
        // CeresDoorAnimations comes before CeresDoorAnimationState. Compared without regard to
        // case, the two names match up to the end of the shorter one, and the shorter name sorts
        // first.
        SuperMetroid.Core.Areas.Ceres.CeresDoorAnimationState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorApproachDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorCue.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorFactory.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorPoses.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorQuake.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorQuakeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorRumbleGeometryDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresDoorSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPoseKeys.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDepartureDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorFactory.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorLookDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorSealDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorSealObject.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorRoomWallEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorShaftRoomMainResult.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresElevatorShaftRoomMainState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresEscapeObjects.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresEscapeQuake.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresEscapeWarningLookDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisRoomMainState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFallingTiles.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFloorAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresFloorAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresGetawayChamberWallEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresGetawayChamberWallSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresHazeRenderSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresHazeState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoor.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoorEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresShaftRotationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresShaftSteamVentMotions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresShaftTilt.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamFactory.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamInitialization.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamInitializations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamMotion.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamReactions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamVentMotions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamVentsHoldingPlace.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Ceres.CeresSteamWay.__StateRegister(__registry);
        // Escape has one behaviour type here, between the Ceres and Maridia blocks.
        SuperMetroid.Core.Areas.Escape.EscapeExplosionsBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeObjects.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeRideStart.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeRoomMainState.__StateRegister(__registry);
        // Tourian follows the same nesting rule as Ceres: its Artwork types come before the rest
        // of the Tourian list. Within that list, the TourianSpriteStatue names come before the
        // TourianStatue names because "Sp" sorts ahead of "St".
        SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.Artwork.TourianStatueShades.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.EscapeAcidRiseObject.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.MetroidRoomClearanceObject.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.OldTourianWallObject.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianAccessDraws.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianAccessFloors.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianAccessObjectDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianAccessObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueEntity.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianObjects.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueEyeLookDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueEyeLooks.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueGreyOut.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueActors.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueAnimationDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueBlockAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueBlockCue.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueDecoration.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueEye.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueParticleDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCue.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueSequenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianStatueSoulDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior.__StateRegister(__registry);
        // WreckedShip closes the Areas group, and its three entries are the last Areas types in
        // this chunk.
        SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillObject.__StateRegister(__registry);
        SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillObjects.__StateRegister(__registry);
        SuperMetroid.Core.Areas.WreckedShip.WreckedShipTreadmillRow.__StateRegister(__registry);
        // Assets starts here, after every Areas entry, because "Assets" sorts after "Areas".
        // ActorDepthJsonConverter comes before ActorDepthKeys since "J" precedes "K", and
        // converter types register through their own __StateRegister like any other entry.
        SuperMetroid.Core.Assets.ActorDepthJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ActorDepthKeys.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ArtworkAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ArtworkFrame.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ArtworkFrameSelections.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourEffect.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourFade.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourFlash.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourKey.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourKeyPlaces.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourLevel.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ColourSubstitution.__StateRegister(__registry);
        SuperMetroid.Core.Assets.CorpseRotPicture.__StateRegister(__registry);
        SuperMetroid.Core.Assets.EncounterArtworkKeys.__StateRegister(__registry);
        SuperMetroid.Core.Assets.EncounterLook.__StateRegister(__registry);
        SuperMetroid.Core.Assets.FadeLevel.__StateRegister(__registry);
        SuperMetroid.Core.Assets.GameplayDisplayFade.__StateRegister(__registry);
        SuperMetroid.Core.Assets.GameplayPictureDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Assets.GameplayShading.__StateRegister(__registry);
        SuperMetroid.Core.Assets.GameplayShadingBuilder.__StateRegister(__registry);
        SuperMetroid.Core.Assets.HiddenPicturePixels.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ImageSpriteDraw.__StateRegister(__registry);
        SuperMetroid.Core.Assets.InstalledSpriteSheets.__StateRegister(__registry);
        SuperMetroid.Core.Assets.KeyedSubstitution.__StateRegister(__registry);
        SuperMetroid.Core.Assets.LayeredPicture.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PerspectiveFloorScenery.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PictureColours.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PictureParts.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PictureRecolouring.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PictureShade.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PictureShadeFade.__StateRegister(__registry);
        SuperMetroid.Core.Assets.PictureShading.__StateRegister(__registry);
        // RgbaPixel comes before RgbColor only under a comparison that ignores case. By raw
        // character code, "C" (0x43) is below "a" (0x61), which would put RgbColor first. Compared
        // as "a" against "c", RgbaPixel comes first, and that is the order used here.
        SuperMetroid.Core.Assets.RgbaPixel.__StateRegister(__registry);
        SuperMetroid.Core.Assets.RgbColor.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ScreenSprites.__StateRegister(__registry);
        SuperMetroid.Core.Assets.ShownColour.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteDraw.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteDrawPlace.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteFrameBuffer.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteImage.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteImagePixels.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteSheet.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteSheetFrame.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteSource.__StateRegister(__registry);
        SuperMetroid.Core.Assets.SpriteSourceKindDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Assets.TimedArtworkFrame.__StateRegister(__registry);
        // Audio comes after Assets, and its entries run to the end of this chunk.
        SuperMetroid.Core.Audio.AreaThemeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioClipFile.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioEvent.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioEventSource.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioFrameEvents.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioQueueDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioQueues.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioRequest.__StateRegister(__registry);
        SuperMetroid.Core.Audio.AudioSession.__StateRegister(__registry);
        SuperMetroid.Core.Audio.BeatLength.__StateRegister(__registry);
        SuperMetroid.Core.Audio.CinematicSoundQueues.__StateRegister(__registry);
        SuperMetroid.Core.Audio.ClipAudioBackend.__StateRegister(__registry);
        SuperMetroid.Core.Audio.ClipAudioLibrary.__StateRegister(__registry);
        SuperMetroid.Core.Audio.ClipLibraryPlayback.__StateRegister(__registry);
        SuperMetroid.Core.Audio.ClipLibraryState.__StateRegister(__registry);
        SuperMetroid.Core.Audio.ClipPlaybackState.__StateRegister(__registry);
        SuperMetroid.Core.Audio.DelayedMusicRequest.__StateRegister(__registry);
        SuperMetroid.Core.Audio.EndedClipPlayback.__StateRegister(__registry);
        SuperMetroid.Core.Audio.EnemySoundKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.EnemySoundStopKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.FetchedMusicRequest.__StateRegister(__registry);
        SuperMetroid.Core.Audio.GameplayAudioRequests.__StateRegister(__registry);
        SuperMetroid.Core.Audio.GameplayMusicRequest.__StateRegister(__registry);
        SuperMetroid.Core.Audio.GameplaySoundRequests.__StateRegister(__registry);
        SuperMetroid.Core.Audio.HoldingClipPlayback.__StateRegister(__registry);
        // LoopingSoundEffectClip and LoopingSoundEffectLayer come before
        // LowHealthModeEffectJsonConverter because "Loo" sorts ahead of "Low". The two
        // LowHealthModeEffect entries then keep the converter-before-keys order seen under Assets.
        SuperMetroid.Core.Audio.LoopingSoundEffectClip.__StateRegister(__registry);
        SuperMetroid.Core.Audio.LoopingSoundEffectLayer.__StateRegister(__registry);
        SuperMetroid.Core.Audio.LowHealthModeEffectJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Audio.LowHealthModeEffectKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MotherBrainHealthSounds.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MusicBeat.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MusicClipEntry.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MusicDataSetJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MusicDataSetKeys.__StateRegister(__registry);
        SuperMetroid.Core.Audio.MusicQueueDelay.__StateRegister(__registry);
        // MusicRequest is the two-hundredth and last call in this chunk. When it returns, control
        // goes back to Types, which calls Types1 next.
        SuperMetroid.Core.Audio.MusicRequest.__StateRegister(__registry);
    }
}
