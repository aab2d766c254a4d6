/*
 * Registers with an IStateGraphRegistry every enum type this part of GeneratedStateGraph covers in
 * the namespaces from SuperMetroid.Core.Input to SuperMetroid.Core.Samus.Drawing, each paired with
 * a StateGraphName. Enums4 is one straight run of Enum<T> calls with no branches, loops or stored
 * state; if one call throws, the calls after it do not run. Each using directive names a namespace
 * that at least one generic argument below relies on. Several of the same enums can also be
 * registered by name through DeclaredIn96 to DeclaredIn98, which pass false explicitly where these
 * lines leave the flags argument out.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Runtime.Attract;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core;

/// <summary>
/// File-local launch registrars generated from marked source roots.
/// </summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers each listed enum type once with the registry, pairing the generic type argument
    /// with its full name written out as a string. The string is not derived from the type.
    /// Renaming or moving a type still compiles and leaves the old name here, so the two agree only
    /// if this file is regenerated or edited with it. Entries follow ordinal order of the full
    /// name. That groups types by namespace and sorts a nested type under its containing type.
    /// </summary>
    private static void Enums4(IStateGraphRegistry __registry)
    {
        // The name string spells out namespace and type name in full. The using directives above
        // only shorten the generic argument and have no effect on the string.
        __registry.Enum<DemoInputCue>(new StateGraphName("SuperMetroid.Core.Input.DemoInputCue"));
        // Worked example of the ordering: "DemoInputCue" precedes "DemoInputRecordingId" because
        // the first characters that differ are 'C' and 'R'. Both precede
        // "DemoSignallingRecordingId" because 'I' sorts before 'S' after "Demo".
        __registry.Enum<DemoInputRecordingId>(new StateGraphName("SuperMetroid.Core.Input.DemoInputRecordingId"));
        __registry.Enum<DemoSignallingRecordingId>(new StateGraphName("SuperMetroid.Core.Input.DemoSignallingRecordingId"));
        // GameplayAction is one of six types here passed IsFlagsEnum: true. The others are
        // DefeatedBosses, SamusBeamFlags, SamusEquipmentFlags, BlockMirroring and
        // XraySuspendedSubsystems. Nothing checks that this argument matches how the enum is
        // declared, so a type that starts or stops being combined bitwise needs its line changed
        // along with it.
        __registry.Enum<GameplayAction>(new StateGraphName("SuperMetroid.Core.Input.GameplayAction"), true);
        // The five Map enums run MapCellEdge, Kind, Shade and Slope, then MapRevealMode. "Shade"
        // precedes "Slope" since 'h' sorts before 'l', and all MapCell names precede MapRevealMode
        // since 'C' sorts before 'R'. MapCellShade also has a name-keyed case in DeclaredIn98.
        __registry.Enum<MapCellEdge>(new StateGraphName("SuperMetroid.Core.Map.MapCellEdge"));
        __registry.Enum<MapCellKind>(new StateGraphName("SuperMetroid.Core.Map.MapCellKind"));
        __registry.Enum<MapCellShade>(new StateGraphName("SuperMetroid.Core.Map.MapCellShade"));
        __registry.Enum<MapCellSlope>(new StateGraphName("SuperMetroid.Core.Map.MapCellSlope"));
        __registry.Enum<MapRevealMode>(new StateGraphName("SuperMetroid.Core.Map.MapRevealMode"));
        // AreaBoss opens the Progression group ahead of AreaId because 'B' sorts before 'I'.
        __registry.Enum<AreaBoss>(new StateGraphName("SuperMetroid.Core.Progression.AreaBoss"));
        // AreaId and ZebesArea are distinct enums with distinct strings, each registered on its
        // own line.
        __registry.Enum<AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId"));
        // DefeatedBosses carries the flags marker while AreaBoss above it does not. A change to
        // either declaration has to keep that difference in step with these two lines.
        __registry.Enum<DefeatedBosses>(new StateGraphName("SuperMetroid.Core.Progression.DefeatedBosses"), true);
        // ReserveTankMode sits between DefeatedBosses and the Samus names only because 'R' falls
        // between 'D' and 'S'. Its place says nothing about how it relates to them.
        __registry.Enum<ReserveTankMode>(new StateGraphName("SuperMetroid.Core.Progression.ReserveTankMode"));
        // Of the three beam enums in Progression, only SamusBeamFlags two lines below is marked as
        // flags. SamusBeamCombination and SamusBeamEcho are registered as plain enums.
        __registry.Enum<SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"));
        __registry.Enum<SamusBeamEcho>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamEcho"));
        __registry.Enum<SamusBeamFlags>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamFlags"), true);
        __registry.Enum<SamusEquipmentFlags>(new StateGraphName("SuperMetroid.Core.Progression.SamusEquipmentFlags"), true);
        // SamusProjectileFamily comes before SamusProjectileFamilyRole because, under ordinal
        // comparison, a name that is a prefix of a longer one always sorts first.
        __registry.Enum<SamusProjectileFamily>(new StateGraphName("SuperMetroid.Core.Progression.SamusProjectileFamily"));
        __registry.Enum<SamusProjectileFamilyRole>(new StateGraphName("SuperMetroid.Core.Progression.SamusProjectileFamilyRole"));
        // SaveStartupRoute precedes StoryEvent and SuperMetroidGameState: "Sa" sorts before "St",
        // which sorts before "Su".
        __registry.Enum<SaveStartupRoute>(new StateGraphName("SuperMetroid.Core.Progression.SaveStartupRoute"));
        __registry.Enum<StoryEvent>(new StateGraphName("SuperMetroid.Core.Progression.StoryEvent"));
        // SuperMetroidGameState here is a Progression enum. The Frontend type SuperMetroidGame in
        // DeclaredIn98 is a different name registered through __StateRegister, so neither
        // registration stands in for the other.
        __registry.Enum<SuperMetroidGameState>(new StateGraphName("SuperMetroid.Core.Progression.SuperMetroidGameState"));
        __registry.Enum<TextLanguage>(new StateGraphName("SuperMetroid.Core.Progression.TextLanguage"));
        __registry.Enum<ZebesArea>(new StateGraphName("SuperMetroid.Core.Progression.ZebesArea"));
        // Rendering comes before Rooms because 'e' sorts before 'o'. Within Rendering,
        // GameplayLayer precedes GradientBlend since 'a' sorts before 'r'.
        __registry.Enum<FloorColorBlend>(new StateGraphName("SuperMetroid.Core.Rendering.FloorColorBlend"));
        __registry.Enum<GameplayLayer>(new StateGraphName("SuperMetroid.Core.Rendering.GameplayLayer"));
        __registry.Enum<GradientBlend>(new StateGraphName("SuperMetroid.Core.Rendering.GradientBlend"));
        __registry.Enum<SpriteBlend>(new StateGraphName("SuperMetroid.Core.Rendering.SpriteBlend"));
        // The Rooms entries cover six sub-namespaces, Artwork through Scrolling, and run until
        // WreckedShipTreadmillDirection. Artwork, with two enums, sorts first.
        __registry.Enum<CollectibleLook>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.CollectibleLook"));
        __registry.Enum<WrittenPictureLayer>(new StateGraphName("SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayer"));
        // The two CeresFloorActor names show the prefix rule again: CeresFloorActor precedes
        // CeresFloorActorPicture.
        __registry.Enum<CeresFloorActor>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActor"));
        __registry.Enum<CeresFloorActorPicture>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPicture"));
        __registry.Enum<LibraryBackgroundView>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundView"));
        __registry.Enum<RevealedBlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.RevealedBlockArrangement"));
        __registry.Enum<RoomWarningDepth>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.RoomWarningDepth"));
        // Doors is the longest run before LevelData. DoorCapShownPaint precedes
        // DoorClosingBehavior because, after "DoorC", 'a' sorts before 'l'. A new door enum must
        // be slotted in by the same character-by-character rule.
        __registry.Enum<BlueDoorCapPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.BlueDoorCapPhase"));
        __registry.Enum<ColoredDoorColor>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.ColoredDoorColor"));
        __registry.Enum<ColoredDoorOrientation>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.ColoredDoorOrientation"));
        __registry.Enum<ColoredDoorPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.ColoredDoorPhase"));
        __registry.Enum<DoorCapLook>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapLook"));
        // DoorCapSegment precedes DoorCapShownPaint because 'e' sorts before 'h'.
        __registry.Enum<DoorCapSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapSegment"));
        __registry.Enum<DoorCapShownPaint>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorCapShownPaint"));
        __registry.Enum<DoorClosingBehavior>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorClosingBehavior"));
        __registry.Enum<DoorDirection>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDirection"));
        __registry.Enum<DoorTransitionEnemyProjectiles>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionEnemyProjectiles"));
        __registry.Enum<ElevatubeEntry>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.ElevatubeEntry"));
        // The EyeDoor names form one unbroken run up to EyeDoorSweatSegment. EyeDoorPartSegment
        // precedes EyeDoorProjectileCueKind because 'a' sorts before 'r' after "EyeDoorP", and
        // EyeDoorSegment precedes EyeDoorSweatSegment because 'e' sorts before 'w'.
        __registry.Enum<EyeDoorAction>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorAction"));
        __registry.Enum<EyeDoorBodyPart>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorBodyPart"));
        __registry.Enum<EyeDoorDrawnPart>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorDrawnPart"));
        __registry.Enum<EyeDoorEyePhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorEyePhase"));
        __registry.Enum<EyeDoorHit>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorHit"));
        __registry.Enum<EyeDoorLook>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorLook"));
        // EyeDoorObjectFrame precedes EyeDoorOrientation because 'b' sorts before 'r'. Both
        // precede the EyeDoorPart names, since 'O' sorts before 'P'.
        __registry.Enum<EyeDoorObjectFrame>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorObjectFrame"));
        __registry.Enum<EyeDoorOrientation>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorOrientation"));
        __registry.Enum<EyeDoorPartPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorPartPhase"));
        __registry.Enum<EyeDoorPartPose>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorPartPose"));
        __registry.Enum<EyeDoorPartSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorPartSegment"));
        __registry.Enum<EyeDoorProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileCueKind"));
        // The three EyeDoorProjectile names sort by the letter after "Projectile": C, D, then S.
        __registry.Enum<EyeDoorProjectileDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileDefinition"));
        __registry.Enum<EyeDoorProjectileSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileSegment"));
        __registry.Enum<EyeDoorSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorSegment"));
        __registry.Enum<EyeDoorSweatSegment>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorSweatSegment"));
        // The four GreyDoor enums close the Doors namespace. GreyDoorWait is last because 'W'
        // follows 'C' and 'P'.
        __registry.Enum<GreyDoorClosing>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorClosing"));
        __registry.Enum<GreyDoorCondition>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorCondition"));
        __registry.Enum<GreyDoorPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorPhase"));
        __registry.Enum<GreyDoorWait>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorWait"));
        // GameplayMessageId sits directly in SuperMetroid.Core.Rooms, not in a sub-namespace.
        // Under ordinal order "GameplayMessageId" falls between "Doors" and "LevelData", so it
        // lands here instead of at the end of the Rooms entries.
        __registry.Enum<GameplayMessageId>(new StateGraphName("SuperMetroid.Core.Rooms.GameplayMessageId"));
        // BlockMirroring is the only LevelData type registered with the flags marker; every other
        // LevelData entry is plain.
        __registry.Enum<BlockMirroring>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BlockMirroring"), true);
        __registry.Enum<BlockReactionFamily>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BlockReactionFamily"));
        __registry.Enum<BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction"));
        __registry.Enum<GrappleReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.GrappleReaction"));
        __registry.Enum<RoomBlockShown>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockShown"));
        __registry.Enum<RoomCollisionBehaviorKind>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomCollisionBehaviorKind"));
        // RoomCollisionType is registered here as an enum. The RoomCollisionTypeJsonConverter
        // handled in DeclaredIn98 is a separate name, and registering one does not register the
        // other.
        __registry.Enum<RoomCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"));
        __registry.Enum<RoomGraphicsSet>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet"));
        __registry.Enum<SamusCollisionPose>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SamusCollisionPose"));
        __registry.Enum<ShootableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShootableReaction"));
        __registry.Enum<ShotBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShotBlockReaction"));
        // SlopeShapeKind is also a name-keyed enum case in DeclaredIn97, under the same string and
        // with an explicit false. A rename has to update both places, since nothing ties either
        // string to the type.
        __registry.Enum<SlopeShapeKind>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SlopeShapeKind"));
        __registry.Enum<SpecialAirReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialAirReaction"));
        __registry.Enum<SpecialBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction"));
        __registry.Enum<SpikeReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpikeReaction"));
        __registry.Enum<SquareSlopeShape>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SquareSlopeShape"));
        __registry.Enum<StandingCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.StandingCollisionType"));
        // RoomDoorTransitionStyle and RoomGroundWetness also sit directly in Rooms. They sort
        // after the LevelData group and before RoomObjects, because "RoomG" orders before "RoomO".
        __registry.Enum<RoomDoorTransitionStyle>(new StateGraphName("SuperMetroid.Core.Rooms.RoomDoorTransitionStyle"));
        __registry.Enum<RoomGroundWetness>(new StateGraphName("SuperMetroid.Core.Rooms.RoomGroundWetness"));
        // RoomObjects is the largest group. Its nested types sort by the name of their containing
        // type, because the plus sign comes only after that name.
        __registry.Enum<BlockArrangement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockArrangement"));
        __registry.Enum<BlockBreakupStage>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage"));
        __registry.Enum<BotwoonWallDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw"));
        __registry.Enum<ChozoStatueDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw"));
        __registry.Enum<CollectibleDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleDraw"));
        __registry.Enum<CollectiblePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePhase"));
        __registry.Enum<CollectiblePictureSource>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePictureSource"));
        __registry.Enum<CollectiblePresentation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePresentation"));
        // CollectibleSequence is another enum that DeclaredIn97 can also register by name. The
        // five Collectible names here sort by what follows "Collectible": D, Ph, Pi, Pr, S.
        __registry.Enum<CollectibleSequence>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequence"));
        __registry.Enum<ContactCrumbleBlock>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleBlock"));
        // A nested type is named with a plus sign between the containing type and the nested name,
        // the form Type.FullName gives, while the generic argument uses the C# dot. The two
        // spellings differ on this line and on the other nested Draw and DrawGroup entries below.
        __registry.Enum<CrateriaMainstreetEscapePassageObjectDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CrateriaMainstreetEscapePassageObjectDefinitions+Draw"));
        __registry.Enum<DoorOpeningPersistence>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DoorOpeningPersistence"));
        __registry.Enum<DownwardGateDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw"));
        __registry.Enum<DownwardGateMovement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovement"));
        __registry.Enum<DownwardGatePart>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePart"));
        __registry.Enum<DownwardGatePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePhase"));
        __registry.Enum<DownwardGateProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileCueKind"));
        __registry.Enum<DownwardGateProjectileKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileKind"));
        __registry.Enum<DownwardGateProjectileSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSegment"));
        // DownwardGateSegment precedes DownwardGateTriggerColor because 'S' sorts before 'T'. The
        // whole DownwardGate run precedes the Draygon names because 'o' sorts before 'r' after
        // 'D'.
        __registry.Enum<DownwardGateSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateSegment"));
        // DownwardGateTriggerColor is also registered by name in DeclaredIn96, so both strings
        // must stay identical through any rename.
        __registry.Enum<DownwardGateTriggerColor>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerColor"));
        __registry.Enum<DraygonCannonOrientation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonOrientation"));
        __registry.Enum<DraygonCannonStart>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonStart"));
        __registry.Enum<DraygonWallCannon>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DraygonWallCannon"));
        __registry.Enum<ElevatorPlatformDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw"));
        __registry.Enum<EscapeAnimalDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalDraw"));
        __registry.Enum<GrappleBlockDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockDraw"));
        __registry.Enum<InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind"));
        __registry.Enum<KraidRoomDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw"));
        // MaridiaElevatubeObjectDefinitions+Draw lands between KraidRoomDraw and
        // MotherBrainEscapeGateDraw, because it sorts by its container's name and "Ma" precedes
        // "Mo".
        __registry.Enum<MaridiaElevatubeObjectDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObjectDefinitions+Draw"));
        __registry.Enum<MotherBrainEscapeGateDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw"));
        __registry.Enum<NoobTubeDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDraw"));
        __registry.Enum<NoobTubePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubePhase"));
        __registry.Enum<NoobTubeProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileCueKind"));
        __registry.Enum<NoobTubeProjectileDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileDefinition"));
        __registry.Enum<NoobTubeProjectileSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileSegment"));
        __registry.Enum<NoobTubeSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeSegment"));
        __registry.Enum<NoobTubeShard>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeShard"));
        // Four containers here each declare a nested enum named Draw, which is why these generic
        // arguments name the container. A bare Draw would not identify one of them, and the using
        // directive for RoomObjects imports the namespace's types, not their nested types.
        __registry.Enum<OldTourianEscapeShaftWallObjectDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions+Draw"));
        __registry.Enum<OldTourianWallExplosionCue>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionCue"));
        __registry.Enum<OldTourianWallExplosionSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.OldTourianWallExplosionSegment"));
        __registry.Enum<RoomObjectBombedRevealDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDraw"));
        // DrawGroup is the only nested enum here not named Draw. Its name string uses the same
        // container-plus-member spelling.
        __registry.Enum<RoomObjectCollectibleDrawDefinitions.DrawGroup>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectCollectibleDrawDefinitions+DrawGroup"));
        __registry.Enum<RoomObjectFrameRun>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRun"));
        // RoomObjectKind precedes RoomObjectSetupBlock and RoomObjectSite, and "Se" sorts before
        // "Si". RoomScrollChange ends the RoomObject names because 'O' sorts before 'S'.
        __registry.Enum<RoomObjectKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKind"));
        __registry.Enum<RoomObjectSetupBlock>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSetupBlock"));
        __registry.Enum<RoomObjectSite>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSite"));
        __registry.Enum<RoomScrollChange>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.RoomScrollChange"));
        __registry.Enum<SamusEaterBite>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterBite"));
        __registry.Enum<SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"));
        __registry.Enum<SamusEaterPhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterPhase"));
        __registry.Enum<SamusEaterSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterSegment"));
        // SamusSuitPickupKind precedes SaveStationElectricitySegment because 'm' sorts before 'v'
        // after "Sa".
        __registry.Enum<SamusSuitPickupKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusSuitPickupKind"));
        __registry.Enum<SaveStationElectricitySegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SaveStationElectricitySegment"));
        __registry.Enum<SaveStationPhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SaveStationPhase"));
        __registry.Enum<ShotBlockWeaponEffect>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ShotBlockWeaponEffect"));
        // SpeedBoosterBlockObjectDrawDefinitions+Draw precedes SpeedBoosterEscapePhase because 'B'
        // sorts before 'E' after "SpeedBooster".
        __registry.Enum<SpeedBoosterBlockObjectDrawDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterBlockObjectDrawDefinitions+Draw"));
        __registry.Enum<SpeedBoosterEscapePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapePhase"));
        // The seven Station enums run Cue, Pose and Segment under StationAccess, then Animation,
        // Draw, Kind and Refill, ordered by the letters after "Station". "StationAc" precedes
        // "StationAn" because 'c' sorts before 'n'.
        __registry.Enum<StationAccessCue>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAccessCue"));
        __registry.Enum<StationAccessPose>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAccessPose"));
        __registry.Enum<StationAccessSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAccessSegment"));
        __registry.Enum<StationAnimation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAnimation"));
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw"));
        __registry.Enum<StationKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationKind"));
        __registry.Enum<StationRefill>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationRefill"));
        // RoomViewportLoadMode and SaveChoice are further types directly in Rooms. Ordinal order
        // puts them after the RoomObjects group and before Scrolling.
        __registry.Enum<RoomViewportLoadMode>(new StateGraphName("SuperMetroid.Core.Rooms.RoomViewportLoadMode"));
        // SaveChoice in Rooms is distinct from SaveStationPhase in RoomObjects and from
        // SaveStartupRoute in Progression; each has its own string.
        __registry.Enum<SaveChoice>(new StateGraphName("SuperMetroid.Core.Rooms.SaveChoice"));
        // The Scrolling group holds five plain enums and ends with ScrollingSky.
        // ScrollExtensionDirection precedes it because, under ordinal comparison, uppercase 'E'
        // sorts before lowercase 'i'.
        __registry.Enum<CameraDistanceMode>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.CameraDistanceMode"));
        __registry.Enum<RoomBackgroundSource>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.RoomBackgroundSource"));
        __registry.Enum<RoomScrollState>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.RoomScrollState"));
        __registry.Enum<ScrollExtensionDirection>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.ScrollExtensionDirection"));
        __registry.Enum<ScrollingSky>(new StateGraphName("SuperMetroid.Core.Rooms.Scrolling.ScrollingSky"));
        // WreckedShipTreadmillDirection is in Rooms itself and comes after the Scrolling group
        // because "W" orders after "S".
        __registry.Enum<WreckedShipTreadmillDirection>(new StateGraphName("SuperMetroid.Core.Rooms.WreckedShipTreadmillDirection"));
        // AttractDemoRoomSetup is the only type in this list from
        // SuperMetroid.Core.Runtime.Attract, so that using directive serves this line alone.
        __registry.Enum<AttractDemoRoomSetup>(new StateGraphName("SuperMetroid.Core.Runtime.Attract.AttractDemoRoomSetup"));
        // Samus.Abilities is the first Samus namespace, ahead of Artwork, Colours, Death and
        // Drawing, because 'b' sorts before 'r' after "Samus.A".
        __registry.Enum<CrystalFlashAmmoKind>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.CrystalFlashAmmoKind"));
        __registry.Enum<DrainedGetUpCheck>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.DrainedGetUpCheck"));
        __registry.Enum<DrainedSamusPhase>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.DrainedSamusPhase"));
        __registry.Enum<SamusSpecialColouringKind>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSpecialColouringKind"));
        __registry.Enum<SamusSuitPickupBeamShape>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeamShape"));
        __registry.Enum<SamusSuitPickupStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSuitPickupStage"));
        __registry.Enum<ShinesparkCrashEchoRelease>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEchoRelease"));
        __registry.Enum<ShinesparkCrashOrbitStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkCrashOrbitStage"));
        // ShinesparkPhase follows the two ShinesparkCrash names because 'C' sorts before 'P' after
        // "Shinespark".
        __registry.Enum<ShinesparkPhase>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkPhase"));
        __registry.Enum<SpecialColouringStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpecialColouringStage"));
        __registry.Enum<SpikeBlockBehavior>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpikeBlockBehavior"));
        __registry.Enum<SpinGlowPlace>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpinGlowPlace"));
        __registry.Enum<XrayBeamPhase>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayBeamPhase"));
        __registry.Enum<XrayPosture>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayPosture"));
        // XrayRevealCopyShape precedes XrayRevealShape since 'C' sorts before 'S'. Both are plain
        // enums.
        __registry.Enum<XrayRevealCopyShape>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayRevealCopyShape"));
        __registry.Enum<XrayRevealShape>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayRevealShape"));
        // XrayScopeMode precedes XraySuspendedSubsystems because 'c' sorts before 'u' after
        // "XrayS".
        __registry.Enum<XrayScopeMode>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeMode"));
        // XraySuspendedSubsystems is the only Abilities type passed IsFlagsEnum: true. Its values
        // are registered as combinable, unlike the other Xray enums around it.
        __registry.Enum<XraySuspendedSubsystems>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XraySuspendedSubsystems"), true);
        __registry.Enum<XrayVisorShadeMode>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayVisorShadeMode"));
        // ChargeFlareSource opens Samus.Artwork, a group that holds only plain enums.
        __registry.Enum<ChargeFlareSource>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.ChargeFlareSource"));
        __registry.Enum<GrappleEndpointFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.GrappleEndpointFrame"));
        __registry.Enum<GrappleRopeOrientation>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientation"));
        __registry.Enum<GrappleRopePicture>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.GrappleRopePicture"));
        // PowerBombGlowSequence precedes ProjectileSpriteGroup because 'o' sorts before 'r'.
        // Further down, SamusArmCannonCoverFrame precedes SamusAtmosphereFrame because 'r' sorts
        // before 't'.
        __registry.Enum<PowerBombGlowSequence>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.PowerBombGlowSequence"));
        __registry.Enum<ProjectileSpriteGroup>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.ProjectileSpriteGroup"));
        // SamusArmCannonCoverFrame here and SamusArmCannonDrawOrder in Samus.Drawing have
        // different simple names, so both namespaces can be imported without an ambiguous
        // reference. A new enum that shared a simple name with a type in another imported
        // namespace would have to be written with its namespace.
        __registry.Enum<SamusArmCannonCoverFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrame"));
        __registry.Enum<SamusAtmosphereFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame"));
        __registry.Enum<SamusChargeKind>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusChargeKind"));
        __registry.Enum<SamusDeathExplosionFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusDeathExplosionFrame"));
        __registry.Enum<SamusFullBodyCycleFamily>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusFullBodyCycleFamily"));
        // SamusHurtColorVariant closes Samus.Artwork. Colours follows because 'C' sorts after 'A'.
        __registry.Enum<SamusHurtColorVariant>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant"));
        // SamusGlow and SamusSuit come from the Colours namespace, spelled with "ou". The name
        // string must keep that exact spelling to match the namespace.
        __registry.Enum<SamusGlow>(new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusGlow"));
        __registry.Enum<SamusSuit>(new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusSuit"));
        // The four Samus.Death enums follow Colours because 'D' follows 'C'. SamusDeathDraw comes
        // first since, after "SamusDeath", 'D' sorts before 'E' and 'F', and SamusWhiteoutSegment
        // is last because 'W' follows 'D' after "Samus".
        __registry.Enum<SamusDeathDraw>(new StateGraphName("SuperMetroid.Core.Samus.Death.SamusDeathDraw"));
        __registry.Enum<SamusDeathExplosionSegment>(new StateGraphName("SuperMetroid.Core.Samus.Death.SamusDeathExplosionSegment"));
        __registry.Enum<SamusDeathFlashSegment>(new StateGraphName("SuperMetroid.Core.Samus.Death.SamusDeathFlashSegment"));
        __registry.Enum<SamusWhiteoutSegment>(new StateGraphName("SuperMetroid.Core.Samus.Death.SamusWhiteoutSegment"));
        // The last three entries come from Samus.Drawing, which sorts after Samus.Death. Any type
        // added to these namespaces goes at its ordinal place instead of being appended.
        __registry.Enum<SamusArmCannonDrawOrder>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrder"));
        // SamusParticleKind precedes SamusPresentationMode because "Pa" sorts before "Pr".
        __registry.Enum<SamusParticleKind>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusParticleKind"));
        // The method ends after this call with no return value. Every call above has already
        // handed its StateGraphName to the registry.
        __registry.Enum<SamusPresentationMode>(new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusPresentationMode"));
    }
}
