/*
 * Builds every enemy, boss and area behavior for a room from one dependency bundle, then hands
 * them out through typed lists and small adapter objects. The constructor creates shared helpers
 * first: part offers, the Ridley pieces, the Ceres escape and the corpse row dust. It passes those
 * same instances into many behaviors, so the behaviors that receive one share its state. Optional
 * scenery decides whether the Tourian statue, Ceres elevator door, Ceres Ridley and Mother Brain
 * body factories exist. Each missing factory is left out of the lists, and its definition ids go
 * to the registry's third argument instead. The nested classes adapt behaviors to the step, draw,
 * latch, loader and spawn interfaces that consumers read.
 */
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses;

namespace SuperMetroid.Core.World;

[SpeciesComposition]
internal sealed partial class RoomEnemySpecies : IStateGraphNode
{
    /// <summary>
    /// Construction order matters here. Locals must exist before they are passed on, and the
    /// properties set in this constructor read as null until they are assigned. Moving a property
    /// assignment below a line that reads it would therefore hand null to that dependent.
    /// </summary>
    internal RoomEnemySpecies(RoomEnemySpeciesDependencies enemies)
    {
        // Checked before any member of the bundle is read, so a null bundle fails here rather than
        // partway through building behaviors.
        Ensure.NotNull(enemies);
        // The session is read only once, and only to seed RidleyEncounter.
        var enemyState = enemies.Session;
        // The checked value is kept and reused by the Ridley reveal, the elevator, the zebetite,
        // the etecoon and the blue Brinstar face blocks, so they all get the same door passage.
        var doorPassage = Ensure.NotNull(enemies.DoorPassage);
        // One part-offers instance is shared by every behavior that takes partOffers (gunship,
        // Shaktool, the bosses, Geruta, Holtz, Dachora and others). The same instance is also
        // given to the registry at the end, so all of them work against one shared set of offers.
        var partOffers = new EnemyPartOffers();
        // Kept as a local because it is used in four places: the frame participants, the registry,
        // the before-selection beam step, and through its MorphBallEyeBeam in the display latches
        // and display contributions.
        var morphBallEye = new Enemies.MorphBallEye.MorphBallEyeBehavior(enemies.Audio);
        // Created before the other Ridley and Ceres pieces because CeresEscape (as Status), the
        // Ceres door (in its CeresEscape slot), both Ridley behaviors, the Ceres Ridley factory,
        // CeresEncounter and the loader hooks all read this property.
        RidleyEncounter = new RidleyEncounter(enemyState);
        // The gunship is not a frame participant. It is reached through the registry list and
        // through RoomLoadPreparation, which starts its room load.
        var gunship = new Enemies.Gunship.GunshipBehavior(enemies.Audio, enemies.Projectiles, enemies.Room, enemies.Places, enemies.PassEvents, enemies.Presentation, partOffers);
        // Shared by the dead Sidehopper and the dead Tourian corpse, so both work against one dust
        // object.
        CorpseRowDust = new CorpseRowDust(enemies.Audio);
        MotherBrainEncounter = new MotherBrainEncounter(enemies.Audio, enemies.BossEncounters);
        // RidleyTail and RidleyProjectiles must be assigned before RidleyBody is built, or null
        // would reach the body and the body animation.
        RidleyTail = new RidleyTail(enemies.Projectiles, enemies.Room);
        // The same projectile helper later goes to Norfair Ridley and to Mother Brain's room
        // actors.
        RidleyProjectiles = new RidleyProjectiles(enemies.Room, enemies.Projectiles);
        // A single body, assembled from flight, reveal, animation, contact, drawing and the shared
        // tail, is handed to both the Ceres and the Norfair Ridley behaviors.
        RidleyBody = new RidleyBody(
            new RidleyFlight(enemies.Earthquake),
            new RidleyReveal(doorPassage, enemies.Audio),
            new RidleyBodyAnimation(enemies.Audio, RidleyProjectiles),
            new RidleyBodyContact(enemies.Collision),
            new RidleyDrawing(enemies.Presentation),
            RidleyTail);
        // Reads RidleyEncounter as Status, so that property must already be set. Its own property
        // is then read by the Ceres Ridley behavior, CeresEncounter and DisplayContributions.
        CeresEscape = new CeresEscape(new CeresEscapeDependencies
        {
            PassEvents = enemies.PassEvents,
            Room = enemies.Room,
            Audio = enemies.Audio,
            Presentation = enemies.Presentation,
            Status = RidleyEncounter,
            RoomStatus = enemies.RoomStatus,
            BossArtwork = enemies.BossArtworkBinding,
            UnauthoredBoostCadence = enemies.UnauthoredBoostCadence,
        });
        var zoa = new Enemies.Zoa.ZoaBehavior();
        var elevator = new Enemies.Elevator.ElevatorBehavior(enemies.Room, enemies.Audio, enemies.PassEvents, doorPassage);
        // All ten zebetite dependencies are set by name from the bundle and doorPassage. Leaving a
        // required init member out would be a compile error rather than a runtime null.
        var zebetite = new Bosses.MotherBrain.ZebetiteBehavior(new ZebetiteBehaviorDependencies
        {
            Audio = enemies.Audio,
            Lifecycle = enemies.Lifecycle,
            Room = enemies.Room,
            Earthquake = enemies.Earthquake,
            Places = enemies.Places,
            DoorPassage = doorPassage,
            RoomStatus = enemies.RoomStatus,
            Collision = enemies.Collision,
            FadeStepCount = enemies.FadeStepCount,
            DeathsAndDrops = enemies.DeathsAndDrops,
        });
        var yard = new Enemies.Yard.YardEnemyBehavior(enemies.Room, enemies.Terrain, enemies.Earthquake, enemies.Collision, enemies.Audio, enemies.YardKickDistance);
        var yappingMaw = new Enemies.YappingMaws.YappingMawBehavior(
            enemies.Projectiles, enemies.EffectActors, enemies.ScrollCap, enemies.Audio);
        var wreckedShipGhost = new Enemies.WreckedShip.WreckedShipGhostBehavior();
        var workRobot = new Enemies.WorkRobots.WorkRobotBehavior(enemies.Room, enemies.Terrain, enemies.Projectiles, enemies.Audio);
        var waver = new Enemies.Waver.WaverBehavior(enemies.Terrain);
        // Built before the wall pirate, the ninja pirate and Mother Brain's room actors, because
        // each of them receives this walking pirate instance.
        var spacePirate = new Enemies.SpacePirates.WalkingSpacePirateBehavior(
            enemies.Terrain, enemies.Projectiles, enemies.Audio, enemies.Collision, enemies.DeathsAndDrops);
        var wallSpacePirate = new Enemies.SpacePirates.WallSpacePirateBehavior(enemies.Room, enemies.Terrain, spacePirate);
        // This stays null unless the scenery supplies a Tourian statue room. In that case
        // TourianStatue is also null, Present drops the entrance from every list, and the statue's
        // definition id goes to the registry's third argument instead.
        Areas.Tourian.TourianEntranceStatueBehavior? tourianEntrance = null;

        var statueRoom = enemies.Scenery.TourianStatueRoom;
        if (statueRoom != null)
        {
            // The entrance is built first because both the unlock behavior and the statue actors
            // take it, together with the same statue room.
            tourianEntrance = new Areas.Tourian.TourianEntranceStatueBehavior(
                enemies.Projectiles, statueRoom);
            var tourianUnlock = new Areas.Tourian.TourianUnlockBehavior(
                enemies.Room,
                enemies.Projectiles,
                enemies.Earthquake,
                enemies.Audio,
                tourianEntrance,
                statueRoom);
            TourianStatue = new RoomTourianStatues(
                statueRoom,
                new Areas.Tourian.TourianStatueActors(tourianEntrance, tourianUnlock, enemies.Presentation));
        }
        var sporeSpawn = new Bosses.SporeSpawn.SporeSpawnBehavior(new Bosses.SporeSpawn.SporeSpawnBehaviorDependencies
        {
            Audio = enemies.Audio,
            Room = enemies.Room,
            Presentation = enemies.Presentation,
            Projectiles = enemies.Projectiles,
            EffectActors = enemies.EffectActors,
            FrameContext = enemies.FrameContext,
            Collision = enemies.Collision,
            DeathsAndDrops = enemies.DeathsAndDrops,
            PassEvents = enemies.PassEvents,
            CameraFloor = enemies.CameraFloor
        });

        // Only the outer spark behavior is kept and listed; the falling-sparks behavior it wraps
        // is reachable only through it.
        var sparks = new Enemies.Sparks.SparkBehavior(new Enemies.FallingSparks.FallingSparksBehavior(
            enemies.Room, enemies.Projectiles, enemies.EffectActors, enemies.FallingSparkFloorProbe));
        var skultera = new Enemies.Skultera.SkulteraBehavior(enemies.Terrain);
        var skree = new Enemies.Skree.SkreeBehavior(enemies.Audio, enemies.Projectiles, enemies.DeathsAndDrops);
        var shutters = new Enemies.Shutters.ShuttersBehavior(enemies.Audio, enemies.Places);
        var babyMetroid = new Bosses.MotherBrain.BabyMetroidBehavior(
            enemies.Room, enemies.Places, enemies.FadeStepCount, enemies.PassEvents, enemies.Audio);
        // This corpse gets its own BabyMetroidFeeding over the shared places, plus the shared
        // CorpseRowDust created above.
        var deadSidehopper = new Enemies.Corpses.DeadSidehopperBehavior(new Enemies.Corpses.DeadSidehopperBehaviorDependencies
        {
            Room = enemies.Room,
            Terrain = enemies.Terrain,
            BabyMetroidFeeding = new Bosses.MotherBrain.BabyMetroidFeeding(enemies.Places),
            FrameContext = enemies.FrameContext,
            Projectiles = enemies.Projectiles,
            Collision = enemies.Collision,
            RowDust = CorpseRowDust
        });
        var shaktool = new Enemies.Shaktool.ShaktoolBehavior(enemies.Terrain, enemies.Places, enemies.Collision, partOffers);
        var sbug = new Enemies.Sbug.SbugBehavior();
        var ripper = new Enemies.Ripper.RipperBehavior(enemies.Terrain);
        var rio = new Enemies.Rios.RioBehavior(enemies.Room, enemies.Terrain, enemies.Audio);
        var rinka = new Bosses.MotherBrain.RinkaBehavior(enemies.Collision, enemies.FrameContext, enemies.Projectiles, enemies.DeathsAndDrops);
        // The CeresEscape slot of the door dependencies receives RidleyEncounter, not the
        // CeresEscape property. The door behavior, kept as ceres, is later used by the door
        // factory, the elevator door factory, CeresEncounter and the shadings.
        var ceres = new Areas.Ceres.CeresDoorBehavior(
            new Areas.Ceres.CeresDoorBehaviorDependencies
            {
                Room = enemies.Room,
                Earthquake = enemies.Earthquake,
                Audio = enemies.Audio,
                Presentation = enemies.Presentation,
                Projectiles = enemies.Projectiles,
                CeresEscape = RidleyEncounter
            });
        // One factory serves as the registered door factory and as the Ceres Ridley getaway walls.
        var ceresDoor = new Areas.Ceres.CeresDoorFactory(ceres);
        var ceresRidley = new Bosses.Ridley.CeresRidleyBehavior(
            new Bosses.Ridley.CeresRidleyBehaviorDependencies
            {
                GetawayWalls = ceresDoor,
                Lifecycle = enemies.Lifecycle,
                Room = enemies.Room,
                Earthquake = enemies.Earthquake,
                Audio = enemies.Audio,
                Places = enemies.Places,
                Presentation = enemies.Presentation,
                RidleyEncounter = RidleyEncounter,
                RidleyBody = RidleyBody,
                Escape = CeresEscape
            });
        // Without warnings scenery there is no Ceres Ridley factory, and RidleyCeres is listed by
        // id in the registry's third argument. When warnings exist, the factory draws with
        // WithForeground.
        var warnings = enemies.Scenery.Warnings;
        var ceresRidleyEntities = warnings is null
            ? null
            : new CeresRidleyEntityFactory(ceresRidley, RidleyEncounter, warnings.WithForeground);
        var norfairRidley = new Bosses.Ridley.NorfairRidleyBehavior(new Bosses.Ridley.NorfairRidleyBehaviorDependencies
        {
            Lifecycle = enemies.Lifecycle,
            Room = enemies.Room,
            Earthquake = enemies.Earthquake,
            Audio = enemies.Audio,
            DeathsAndDrops = enemies.DeathsAndDrops,
            RidleyEncounter = RidleyEncounter,
            RidleyBody = RidleyBody,
            RidleyProjectiles = RidleyProjectiles,
            RoomFx = enemies.RoomFx,
            Presentation = enemies.Presentation
        });
        var puyo = new Enemies.Puyo.PuyoBehavior(enemies.Room, enemies.Terrain, enemies.PuyoCeilingTurn);
        var prePhantoonRoom = new Bosses.Phantoon.PrePhantoonRoomBehavior(enemies.Projectiles);
        var powamp = new Enemies.Powamp.PowampBehavior(
            enemies.Terrain, enemies.Projectiles, enemies.Places, enemies.Collision, enemies.DeathsAndDrops);
        var polyp = new Enemies.Polyp.PolypBehavior(enemies.Room, enemies.Projectiles);
        var platforms = new Enemies.Platforms.PlatformsBehavior(enemies.Terrain);
        var pipeBugs = new Enemies.PipeBugs.PipeBugsBehavior(enemies.Places);
        // The combat helper goes only into Phantoon's dependencies.
        var phantoonCombat = new Bosses.Phantoon.PhantoonCombat(
            enemies.Room, enemies.Earthquake, enemies.Audio, enemies.Collision, enemies.DeathsAndDrops);
        var phantoon = new Bosses.Phantoon.PhantoonBehavior(new Bosses.Phantoon.PhantoonBehaviorDependencies
        {
            PartOffers = partOffers,
            Room = enemies.Room,
            Projectiles = enemies.Projectiles,
            Audio = enemies.Audio,
            Presentation = enemies.Presentation,
            FrameContext = enemies.FrameContext,
            Combat = phantoonCombat,
            DeathsAndDrops = enemies.DeathsAndDrops,
            BossArtwork = enemies.BossArtworkBinding,
            PassEvents = enemies.PassEvents,
            Encounters = enemies.BossEncounters,
            Places = enemies.Places
        });
        var owtch = new Enemies.Owtch.OwtchBehavior(enemies.Room);
        var oldTourian = new Enemies.OldTourianWall.OldTourianEscapeShaftWallBehavior(
            enemies.Projectiles, enemies.Audio);
        var nuclear = new Enemies.Nuclear.NuclearWaffleBehavior(
            enemies.Projectiles, enemies.EffectActors, enemies.Audio);
        var geruta = new Enemies.Rios.GerutaBehavior(enemies.Room, enemies.Terrain, enemies.Places, enemies.Audio, partOffers);
        var squeept = new Enemies.LavaJumpers.SqueeptBehavior(enemies.Room, enemies.Places, enemies.Audio, partOffers);
        var noobTube = new Enemies.NoobTube.NoobTubeBehavior(enemies.Room, enemies.Projectiles);
        var ninja = new Enemies.SpacePirates.NinjaSpacePirateBehavior(
            enemies.Room, enemies.Terrain, enemies.Projectiles, enemies.EffectActors, spacePirate);
        var multiviola = new Enemies.Crawlers.MultiviolaBehavior(enemies.Terrain);
        // The cutscene is registered directly and also reaches Mother Brain through its room
        // actors.
        var babyMetroidCutscene = new Bosses.MotherBrain.BabyMetroidCutsceneBehavior(new Bosses.MotherBrain.BabyMetroidCutsceneBehaviorDependencies
        {
            Lifecycle = enemies.Lifecycle,
            Room = enemies.Room,
            Audio = enemies.Audio,
            Places = enemies.Places,
            FrameContext = enemies.FrameContext,
            Projectiles = enemies.Projectiles,
            MotherBrainEncounter = MotherBrainEncounter,
        });
        // Mother Brain, like Kraid and Crocomire, takes BossPresentation rather than Presentation.
        // Its room actors group the cutscene, Rinka, the walking pirate and the Ridley projectile
        // helper.
        var motherBrain = new MotherBrainBehavior(new MotherBrainBehaviorDependencies
        {
            PartOffers = partOffers,
            PassEvents = enemies.PassEvents,
            Lifecycle = enemies.Lifecycle,
            Places = enemies.Places,
            Room = enemies.Room,
            Projectiles = enemies.Projectiles,
            Earthquake = enemies.Earthquake,
            Audio = enemies.Audio,
            Presentation = enemies.BossPresentation,
            FrameContext = enemies.FrameContext,
            Collision = enemies.Collision,
            DeathsAndDrops = enemies.DeathsAndDrops,
            MotherBrainEncounter = MotherBrainEncounter,
            RoomActors = new MotherBrainRoomActors(
                babyMetroidCutscene, rinka, spacePirate, RidleyProjectiles)
        });
        // Warnings is read again here. A null value leaves out the Mother Brain body factory and
        // puts every id in MotherBrainBodyFactory.Placed into the registry's third argument. A
        // present value gives the body WithBackground.
        var motherBrainWarnings = enemies.Scenery.Warnings;
        var motherBrainBody = motherBrainWarnings is null
            ? null
            : new MotherBrainBodyFactory(motherBrain, motherBrainWarnings.WithBackground);
        var mochtroid = new Enemies.Metroids.MochtroidBehavior(enemies.Terrain, enemies.Audio, enemies.FrameContext, enemies.Collision);
        var metroid = new Enemies.Metroids.MetroidBehavior(
            enemies.Room, enemies.Terrain, enemies.Audio, enemies.EffectActors, enemies.FrameContext, enemies.DeathsAndDrops);
        var metaree = new Enemies.Metaree.MetareeBehavior(enemies.Projectiles, enemies.Audio);
        var oum = new Enemies.MaridiaSnails.OumBehavior(enemies.Terrain, enemies.Collision, enemies.Audio);
        var mamaTurtle = new Enemies.MamaTurtles.MamaTurtleBehavior(
            enemies.Terrain, enemies.Earthquake, enemies.Places, enemies.Collision, enemies.Audio, partOffers);
        var magdollite = new Enemies.Magdollite.MagdolliteBehavior(
            enemies.Room, enemies.Projectiles, enemies.Places, enemies.Collision, enemies.DeathsAndDrops, enemies.Audio, partOffers);

        var holtz = new Enemies.Rios.HoltzBehavior(
            enemies.Room, enemies.Terrain, enemies.Places, enemies.Audio, partOffers);
        var kzan = new Enemies.Kzan.KzanBehavior(enemies.Places, enemies.Audio);
        // One encounter-access object is shared by Kraid's projectiles and Kraid's Access slot, so
        // both see the same encounter.
        var kraidEncounter = new Bosses.Kraid.KraidEncounterAccess(enemies.Room, enemies.Audio);
        var kraidProjectiles = new Bosses.Kraid.KraidProjectiles(
            enemies.Room,
            enemies.Terrain,
            enemies.Collision,
            enemies.DeathsAndDrops,
            kraidEncounter);
        var kraidCombat = new Bosses.Kraid.KraidCombat(
            enemies.Projectiles,
            enemies.Audio,
            enemies.EffectActors,
            enemies.Collision);
        var kraid = new Bosses.Kraid.KraidBehavior(
            new Bosses.Kraid.KraidBehaviorDependencies
            {
                Places = enemies.Places,
                PartOffers = partOffers, 
                PassEvents = enemies.PassEvents,
                Room = enemies.Room, 
                Projectiles = enemies.Projectiles, 
                Earthquake = enemies.Earthquake,
                Presentation = enemies.BossPresentation, 
                DeathsAndDrops = enemies.DeathsAndDrops,
                CameraDistance = enemies.CameraDistance,
                Access = kraidEncounter,
                KraidProjectiles = kraidProjectiles,
                Combat = kraidCombat
            });
        var kiHunter = new Enemies.KiHunters.KiHunterBehavior(
            enemies.Room, enemies.Terrain, enemies.Projectiles, enemies.Audio, enemies.Places, partOffers);
        var kago = new Enemies.Kago.KagoBehavior(
            enemies.Room, enemies.Projectiles, enemies.Earthquake, enemies.DeathsAndDrops, enemies.RoomStatus, enemies.Audio);
        var hopper = new Enemies.Hoppers.HoppersBehavior(enemies.Room, enemies.Terrain, enemies.Audio);
        var hibashi = new Enemies.Hibashi.HibashiBehavior(enemies.Places, enemies.Audio);
        var funeNamihe = new Enemies.FuneNamihe.FuneNamiheBehavior(enemies.Projectiles, enemies.Audio);
        var fly = new Enemies.Flies.FliesBehavior(enemies.Room);
        var fireflea = new Enemies.Fireflea.FirefleaBehavior(enemies.Collision, enemies.DeathsAndDrops, enemies.RoomStatus);
        var fakeKraid = new Bosses.Kraid.FakeKraidBehavior(
            enemies.Room, enemies.Terrain, enemies.Projectiles, enemies.Collision, enemies.DeathsAndDrops, enemies.Audio);
        var eyeDoor = new Enemies.EyeDoor.EyeDoorBehavior(enemies.Room, enemies.Projectiles);
        var evir = new Enemies.Evir.EvirBehavior(enemies.Places, enemies.Collision, enemies.Audio, partOffers);
        var etecoon = new Enemies.Animals.EtecoonBehavior(enemies.Terrain, enemies.Earthquake, doorPassage, enemies.Audio);
        var escapeExplosions = new Areas.Escape.EscapeExplosionsBehavior(enemies.Audio, enemies.EffectActors);
        var escapeAnimals = new Enemies.Animals.EscapeAnimalsBehavior(enemies.Room, enemies.Terrain);
        var draygon = new Bosses.Draygon.DraygonBehavior(new Bosses.Draygon.DraygonBehaviorDependencies
        {
            PartOffers = partOffers, 
            PassEvents = enemies.PassEvents,
            Places = enemies.Places,
            Room = enemies.Room, 
            Projectiles = enemies.Projectiles, 
            Earthquake = enemies.Earthquake, 
            Audio = enemies.Audio,
            EffectActors = enemies.EffectActors, 
            Presentation = enemies.Presentation,
            FrameContext = enemies.FrameContext, 
            Collision = enemies.Collision, 
            DeathsAndDrops = enemies.DeathsAndDrops,
            ScrollCap = enemies.ScrollCap,
            BossArtwork = enemies.BossArtworkBinding
        });
        var dragon = new Enemies.Dragon.DragonBehavior(
            enemies.Projectiles, enemies.Places, enemies.Collision, enemies.Audio, partOffers);
        var downwardGate = new Enemies.Projectiles.DownwardGateBehavior(enemies.Projectiles);
        var deadTourian = new Enemies.Corpses.DeadTourianBehavior(
            enemies.Room, enemies.FrameContext, enemies.Projectiles, CorpseRowDust);
        var deadTorizo = new Enemies.Corpses.DeadTorizoBehavior(
            enemies.Room, enemies.FrameContext, enemies.Projectiles, enemies.Presentation, enemies.Audio);
        var dachora = new Enemies.Animals.DachoraBehavior(enemies.Terrain, partOffers, enemies.Audio);
        // The same encounter access feeds Crocomire's body layer and its Access slot.
        var crocomireEncounter = new Bosses.Crocomire.CrocomireEncounterAccess(
            enemies.PassEvents, enemies.Room, enemies.Projectiles, enemies.Audio);
        var crocomire = new Bosses.Crocomire.CrocomireBehavior(new Bosses.Crocomire.CrocomireBehaviorDependencies
        {
            PartOffers = partOffers,
            Access = crocomireEncounter,
            Places = enemies.Places,
            BodyLayer = new Bosses.Crocomire.CrocomireBodyLayer(
                enemies.EffectActors, enemies.BossPresentation.Surfaces, crocomireEncounter, enemies.RoomFx),
            Room = enemies.Room, 
            Terrain = enemies.Terrain,
            Projectiles = enemies.Projectiles, 
            Earthquake = enemies.Earthquake,
            Presentation = enemies.BossPresentation, 
            FrameContext = enemies.FrameContext,
            Collision = enemies.Collision, 
            DeathsAndDrops = enemies.DeathsAndDrops,
            CameraDistance = enemies.CameraDistance,
            RoomStatus = enemies.RoomStatus,
            Encounters = enemies.BossEncounters
        });
        var crawlers = new Enemies.Crawlers.CrawlersBehavior(enemies.Terrain, enemies.Earthquake);
        var chozoStatue = new Enemies.Chozo.ChozoStatueBehavior(
            enemies.Room, enemies.Terrain, enemies.Projectiles, enemies.Audio, enemies.RoomFx, enemies.PassEvents);
        var choot = new Enemies.Choot.ChootBehavior();
        var ceresSteam = new Areas.Ceres.CeresSteamBehavior(enemies.Room, enemies.Collision);
        // Without a shaft turn, the shared holding-place instance stands in, so the steam factory
        // always receives a vent-motion object.
        Areas.Ceres.CeresSteamVentMotions ceresVents = enemies.Scenery.ShaftTurn is { } ceresShaftTurn
            ? new Areas.Ceres.CeresShaftSteamVentMotions(ceresShaftTurn)
            : Areas.Ceres.CeresSteamVentsHoldingPlace.Instance;
        var ceresSteamFactory = new Areas.Ceres.CeresSteamFactory(ceresSteam, ceresVents);
        // CeresFallingTiles and SaveStationElectricity appear in no list; they are exposed only
        // through their properties.
        CeresFallingTiles = new Areas.Ceres.CeresFallingTiles(enemies.Projectiles, enemies.Audio);
        SaveStationElectricity = new Enemies.SaveStation.SaveStationElectricity(enemies.Projectiles);
        var caterpillarElevatorFloor = enemies.Scenery.Floor;
        // The elevator door factory needs the floor scenery. With no floor it stays null and
        // CeresElevatorDoor is listed by id in the registry's third argument.
        var caterpillarElevatorDoors = caterpillarElevatorFloor is null
            ? null
            : new Areas.Ceres.CeresElevatorDoorFactory(ceres, caterpillarElevatorFloor);
        var cacatac = new Enemies.Cacatac.CacatacBehavior(enemies.Room, enemies.Projectiles, enemies.Audio);
        var bull = new Enemies.Bull.BullBehavior(enemies.BullInheritance);
        var boyon = new Enemies.Boyon.BoyonBehavior(enemies.Audio);
        var boulder = new Enemies.Boulder.BoulderBehavior(enemies.Terrain, enemies.Projectiles, enemies.Audio);
        var botwoon = new Bosses.Botwoon.BotwoonBehavior(new Bosses.Botwoon.BotwoonBehaviorDependencies
        {
            Audio = enemies.Audio,
            Room = enemies.Room,
            Projectiles = enemies.Projectiles,
            EffectActors = enemies.EffectActors,
            Collision = enemies.Collision,
            DeathsAndDrops = enemies.DeathsAndDrops,
            PassEvents = enemies.PassEvents
        });
        var torizo = new Bosses.Torizo.TorizoBehavior(new Bosses.Torizo.TorizoBehaviorDependencies
        {
            Room = enemies.Room,
            Terrain = enemies.Terrain,
            Projectiles = enemies.Projectiles,
            Earthquake = enemies.Earthquake,
            Audio = enemies.Audio,
            Presentation = enemies.Presentation,
            FrameContext = enemies.FrameContext,
            Collision = enemies.Collision,
            DeathsAndDrops = enemies.DeathsAndDrops,
            PassEvents = enemies.PassEvents
        });
        // The face blocks appear in the frame participants, the registry, Glows and SharedGlows.
        var blueBrinstarFaceBlocks = new Enemies.FaceBlocks.BlueBrinstarFaceBlockBehavior(doorPassage);
        var beetom = new Enemies.Beetom.BeetomBehavior(
            enemies.Room, enemies.Terrain, enemies.Audio, enemies.FrameContext, enemies.Collision,
            enemies.BeetomInheritance);
        var atomic = new Enemies.Atomic.AtomicBehavior();
        var alcoon = new Enemies.Alcoon.AlcoonBehavior(
            enemies.Room, enemies.Terrain, enemies.Projectiles, enemies.Audio);
        // These are the species behaviors exposed for frame work. The set differs from the
        // registry list: the gunship, the noob tube, the baby Metroid cutscene and the Ceres
        // factories are absent here, while the Ceres door behavior (ceres) is present. The Tourian
        // entrance is spread in only when it exists.
        FrameParticipants =
        [
            babyMetroid,
            boyon,
            mamaTurtle,
            metroid,
            ceres,
            boulder,
            zebetite,
            etecoon,
            dachora,
            evir,
            morphBallEye,
            yappingMaw,
            funeNamihe,
            kago,
            magdollite,
            blueBrinstarFaceBlocks,
            kiHunter,
            pipeBugs,
            botwoon,
            torizo,
            .. Present<IEnemySpecies>(tourianEntrance),
            shaktool,
            chozoStatue,
            escapeAnimals,
            crocomire,
            sporeSpawn,
            rinka,
            rio,
            squeept,
            geruta,
            holtz,
            oum,
            ripper,
            dragon,
            kraid,
            phantoon,
            draygon,
            motherBrain,
            deadTorizo,
            deadSidehopper,
            deadTourian,
            shutters,
            elevator,
            nuclear,
            fakeKraid,
            workRobot,
            norfairRidley,
            puyo,
            cacatac,
            owtch,
            multiviola,
            polyp,
            crawlers,
            skree,
            fly,
            sbug,
            mochtroid,
            wreckedShipGhost,
            hopper,
            zoa,
            yard,
            waver,
            metaree,
            fireflea,
            skultera,
            choot,
            platforms,
            alcoon,
            beetom,
            powamp,
            bull,
            atomic,
            sparks,
            kzan,
            hibashi,
            spacePirate,
            wallSpacePirate,
            ninja,
        ];

        // ForRoom takes the common species, the factories present for this room, the definition
        // ids whose optional factory is missing, and the shared part offers. For example, with no
        // warnings scenery, ceresRidleyEntities and motherBrainBody are null. Present yields
        // nothing for either, and RidleyCeres plus each id of MotherBrainBodyFactory.Placed go
        // into the third list instead.
        Registry = EnemySpeciesRegistry.ForRoom(
            enemies.Common,
            [
                boyon,
                bull,
                zoa,
                waver,
                choot,
                atomic,
                skultera,
                puyo,
                rio,
                fly,
                sparks,
                sbug,
                multiviola,
                cacatac,
                alcoon,
                boulder,
                nuclear,
                hibashi,
                wreckedShipGhost,
                kzan,
                ripper,
                mochtroid,
                skree,
                owtch,
                beetom,
                kago,
                fireflea,
                metaree,
                polyp,
                hopper,
                crawlers,
                platforms,
                yard,
                yappingMaw,
                etecoon,
                dachora,
                oum,
                workRobot,
                blueBrinstarFaceBlocks,
                dragon,
                funeNamihe,
                powamp,
                geruta,
                holtz,
                squeept,
                shaktool,
                metroid,
                spacePirate,
                wallSpacePirate,
                ninja,
                chozoStatue,
                deadSidehopper,
                deadTorizo,
                deadTourian,
                babyMetroid,
                fakeKraid,
                elevator,
                magdollite,
                escapeAnimals,
                rinka,
                zebetite,
                shutters,
                evir,
                kiHunter,
                pipeBugs,
                mamaTurtle,
                morphBallEye,
                ceresDoor,
                ceresSteamFactory,
                gunship,
                botwoon,
                sporeSpawn,
                torizo,
                kraid,
                crocomire,
                draygon,
                phantoon,
                babyMetroidCutscene,
                noobTube,
                new RidleyEntityFactory(norfairRidley),
                .. Present<IEnemyEntityFactory>(tourianEntrance),
                .. Present<IEnemyEntityFactory>(caterpillarElevatorDoors),
                .. Present<IEnemyEntityFactory>(ceresRidleyEntities),
                .. Present<IEnemyEntityFactory>(motherBrainBody),
            ],
            [
                .. (tourianEntrance is null ? new[] { EnemyDefinitionId.TourianStatue } : []),
                .. (caterpillarElevatorDoors is null ? new[] { EnemyDefinitionId.CeresElevatorDoor } : []),
                .. (ceresRidleyEntities is null ? new[] { EnemyDefinitionId.RidleyCeres } : []),
                .. (motherBrainBody is null ? MotherBrainBodyFactory.Placed : []),
            ],
            partOffers);
        // The morph ball eye beam step wraps the same morphBallEye instance that is listed above.
        BeforeSelection =
        [
            new Enemies.MorphBallEye.MorphBallEyeBeamStep(morphBallEye),
        ];
        // The face blocks are both a room glow here and the only shared colour glow below.
        Glows =
        [
            workRobot,
            magdollite,
            blueBrinstarFaceBlocks,
        ];
        SharedGlows =
        [
            blueBrinstarFaceBlocks,
        ];
        // The rainbow beam step reads the current Mother Brain encounter each time it runs, not a
        // copy captured at construction.
        AfterPass =
        [
            new MotherBrainRainbowBeamStep(enemies.BossEncounters, enemies.BossArtworkBinding),
        ];
        // These draws run through IEnemyLateDraw: Mother Brain's brain and neck, and the dead
        // Torizo sand heap.
        LateDraws =
        [
            new MotherBrainLateParts(motherBrain, enemies.BossEncounters),
            new DeadTorizoSandHeap(deadTorizo),
        ];
        // One CeresEncounter combines the Ridley encounter, Ceres Ridley, the escape and the Ceres
        // door. The same object is exposed as Ceres and drives the baby pass scene.
        var ceresEncounter = new Bosses.Ridley.CeresEncounter(RidleyEncounter, ceresRidley, CeresEscape, ceres);
        Ceres = ceresEncounter;
        var ceresScene = new CeresBabyPassScene(ceresEncounter);
        PassScenes = [ceresScene];
        // Boss bodies are latched through the encounters and the beam state is latched directly.
        // The same beam property also feeds Displays below.
        DisplayLatches = [
            new BossBodyDisplayLatch(enemies.BossEncounters),
            morphBallEye.MorphBallEyeBeam,
        ];
        RoomEffectSteps =
        [
            new PhantoonBodyDisplaySteps(enemies.BossEncounters),
        ];
        // The Ceres door behavior always supplies shading; the Tourian entrance adds shading only
        // when it exists.
        Shadings =
        [
            ceres,
            .. Present<Assets.IGameplayShadingSource>(tourianEntrance),
        ];
        // This is the same elevator instance that is listed in the frame participants and the
        // registry.
        Elevator = elevator;
        // Rinka, the pre-Phantoon room and the Ridley encounter are reached here through
        // IEnemyLoaderHooks.
        LoaderHooks = new LoaderOperations(rinka, prePhantoonRoom, RidleyEncounter);
        // Load preparation touches only the gunship and Rinka.
        LoadPreparation = new RoomLoadPreparation(gunship, rinka);
        AttractDemoHooks = new AttractDemoOperations(enemies.Places);
        // The spawn and request adapters forward to the exact behaviors built above, so spawned
        // objects join the same behavior state.
        RoomObjectSpawns = new ObjectSpawns(noobTube, eyeDoor, oldTourian, draygon, motherBrain, torizo,
            escapeExplosions);
        RoomObjectRequests = new ObjectRequests(downwardGate);
        // The shutters behavior doubles as the escape shutter flash.
        EscapeShutterFlash = shutters;
        Displays = new DisplayContributions(CeresEscape, morphBallEye.MorphBallEyeBeam);
    }

    /// <summary>
    /// Turns an optional object into a sequence of zero or one item for collection spreads. The
    /// explicit T sets the element type to the interface of the target list, for example
    /// IEnemyEntityFactory for the registry.
    /// </summary>
    private static IEnumerable<T> Present<T>(T? owner) where T : class
        => owner is not null ? [owner] : [];

    internal RidleyEncounter RidleyEncounter { get; }
    internal RidleyTail RidleyTail { get; }
    internal RidleyProjectiles RidleyProjectiles { get; }
    internal RidleyBody RidleyBody { get; }
    internal CeresEscape CeresEscape { get; }
    internal CorpseRowDust CorpseRowDust { get; }
    internal MotherBrainEncounter MotherBrainEncounter { get; }
    /// <summary>
    /// This list is fixed at construction; its contents do not change afterwards.
    /// </summary>
    internal IReadOnlyList<IEnemySpecies> FrameParticipants { get; }
    internal EnemySpeciesRegistry Registry { get; }
    internal IReadOnlyList<IStepBeforeEnemySelection> BeforeSelection { get; }
    internal IReadOnlyList<IRoomGlow> Glows { get; }
    internal IReadOnlyList<IStepAfterEnemyPass> AfterPass { get; }
    internal IReadOnlyList<IEnemyLateDraw> LateDraws { get; }
    internal IReadOnlyList<ISharedColourGlow> SharedGlows { get; }
    internal IReadOnlyList<IEnemyPassScene> PassScenes { get; }
    internal IReadOnlyList<IDisplayLatch> DisplayLatches { get; }
    internal IReadOnlyList<IStepWithRoomEffects> RoomEffectSteps { get; }
    internal IReadOnlyList<Assets.IGameplayShadingSource> Shadings { get; }
    internal IElevatorJourney Elevator { get; }
    internal ICeresEncounter Ceres { get; }
    internal IEnemyLoaderHooks LoaderHooks { get; }
    internal IEnemyLoadPreparation LoadPreparation { get; }
    internal IEnemyAttractDemoHooks AttractDemoHooks { get; }
    internal IEnemyObjectSpawns RoomObjectSpawns { get; }
    internal IEnemyObjectRequests RoomObjectRequests { get; }
    internal IEscapeShutterFlash EscapeShutterFlash { get; }
    internal IEnemyDisplayContributions Displays { get; }
    /// <summary>
    /// Null when the scenery has no Tourian statue room.
    /// </summary>
    internal RoomTourianStatues? TourianStatue { get; }
    internal Areas.Ceres.CeresFallingTiles CeresFallingTiles { get; }
    internal Enemies.SaveStation.SaveStationElectricity SaveStationElectricity { get; }

    /// <summary>
    /// Runs after the enemy pass and advances Mother Brain's rainbow beam from its head.
    /// </summary>
    private sealed class MotherBrainRainbowBeamStep(
        RoomBossEncounters encounters,
        Bosses.Artwork.BossArtworkBinding artwork) : IStepAfterEnemyPass
    {
        public void StepAfterEnemyPass()
        {
            // With no Mother Brain encounter in this room, nothing is stepped.
            var motherBrain = encounters.MotherBrain;
            if (motherBrain is null)
            {
                return;
            }

            // An encounter without a head also skips the step, so the beam never runs without a
            // head position.
            var head = motherBrain.Head;
            if (head is null)
            {
                return;
            }

            // The beam is stepped from the head's whole position with the artwork binding's
            // rainbow colours, both read at the moment the step runs.
            motherBrain.StepRainbowBeam(head.Position.Whole, artwork.MotherBrainRainbowColors);
        }
    }

    /// <summary>
    /// Draws Mother Brain's brain and neck after the other enemies. It goes through the behavior's
    /// Head and passes the room's current encounter as it stands.
    /// </summary>
    private sealed class MotherBrainLateParts(
        MotherBrainBehavior motherBrain,
        RoomBossEncounters encounters) : IEnemyLateDraw
    {
        /// <summary>
        /// The Samus state is passed through for the drawer; the camera and sprite buffer come from
        /// the caller.
        /// </summary>
        public void DrawAfterEnemies(
            Assets.SpriteFrameBuffer sprites,
            Spatial.Position16<Spatial.RoomPixels> camera,
            Samus.SamusState samus) =>
            motherBrain.Head.DrawMotherBrainBrainAndNeck(encounters.MotherBrain, sprites, camera, samus);
    }

    /// <summary>
    /// Draws the dead Torizo sand heap after the other enemies. The Samus argument is not used.
    /// </summary>
    private sealed class DeadTorizoSandHeap(
        Enemies.Corpses.DeadTorizoBehavior deadTorizo) : IEnemyLateDraw
    {
        public void DrawAfterEnemies(
            Assets.SpriteFrameBuffer sprites,
            Spatial.Position16<Spatial.RoomPixels> camera,
            Samus.SamusState samus) =>
            deadTorizo.DrawDeadTorizoSandHeap(sprites, camera);
    }

    /// <summary>
    /// Splits the Ceres baby work into three phases (with the enemy pass, after actors, and
    /// publishing) and forwards each to the Ceres encounter.
    /// </summary>
    private sealed class CeresBabyPassScene(ICeresEncounter ceres) : IEnemyPassScene
    {
        public void StepWithEnemyPass() => ceres.StepCeresBabyWithEnemyPass();

        public void StepAfterActors() => ceres.StepCeresBabyAfterActors();

        /// <summary>
        /// The baby is published first and the Ridley room door overlay second, into the same
        /// sprite buffer with the same camera.
        /// </summary>
        public void Publish(Assets.SpriteFrameBuffer sprites, Spatial.Position16<Spatial.RoomPixels> camera)
        {
            ceres.PublishCeresBaby(sprites, camera);
            ceres.PublishRidleyRoomDoorOverlay(sprites, camera);
        }
    }

    /// <summary>
    /// Latches boss body display state. Phantoon and Mother Brain are handled independently, so
    /// either, both or neither may be latched.
    /// </summary>
    private sealed class BossBodyDisplayLatch(RoomBossEncounters encounters) : IDisplayLatch
    {
        public void LatchDisplay()
        {
            // For Phantoon, the body wave is latched, then the visibility is latched with the
            // death's current pixelation size.
            if (encounters.Phantoon is { } phantoon)
            {
                phantoon.BodyWave.LatchDisplay();
                phantoon.BodyVisibility.LatchDisplay(phantoon.Death.PixelationSize);
            }

            // Only the rainbow beam is latched for Mother Brain, and only when an encounter
            // exists.
            encounters.MotherBrain?.RainbowBeam.LatchDisplay();
        }
    }

    /// <summary>
    /// Steps Phantoon's body wave and then its visibility, each given the Phantoon encounter
    /// itself. Rooms without Phantoon do nothing.
    /// </summary>
    private sealed class PhantoonBodyDisplaySteps(RoomBossEncounters encounters) : IStepWithRoomEffects
    {
        public void StepWithRoomEffects()
        {
            if (encounters.Phantoon is not { } phantoon)
            {
                return;
            }

            phantoon.BodyWave.Step(phantoon);
            phantoon.BodyVisibility.Step(phantoon);
        }
    }

    /// <summary>
    /// Internal rather than private, so code holding the concrete type can also reach
    /// PrePhantoonRoom. Each hook forwards to Rinka, the pre-Phantoon room or the Ridley encounter.
    /// </summary>
    internal sealed class LoaderOperations(
        RinkaBehavior rinka,
        Bosses.Phantoon.PrePhantoonRoomBehavior prePhantoonRoom,
        RidleyEncounter ridley) : IEnemyLoaderHooks
    {
        internal Bosses.Phantoon.PrePhantoonRoomBehavior PrePhantoonRoom { get; } = prePhantoonRoom;

        /// <summary>
        /// Deferred loader-time camera reads are tracked only by Rinka, so this flag and the
        /// completion call below are Rinka's own.
        /// </summary>
        public bool HasDeferredLoaderTimeCameraReads => rinka.HasDeferredLoaderTimeCameraReads;

        public void CompleteLoaderTimeCameraReads(
            Func<RoomEnemyPlace, bool> loaderInitializedPlace,
            Spatial.Position16<Spatial.RoomPixels> camera)
            => rinka.CompleteLoaderTimeCameraReads(loaderInitializedPlace, camera);

        public void HoldPrePhantoonRoomProjectilePlace()
            => PrePhantoonRoom.HoldPrePhantoonRoomProjectilePlace();

        /// <summary>
        /// Only Ridley's presence is consulted; no other boss hides the minimap through this hook.
        /// </summary>
        public bool BossHidesMinimap => ridley.RidleyPresent;

        /// <summary>
        /// The arena map row count is the Ridley encounter's explored row count.
        /// </summary>
        public int BossArenaMapRows => ridley.ExploredArenaMapRows;
    }

    /// <summary>
    /// Prepares the gunship and Rinka for a room load from one request.
    /// </summary>
    private sealed class RoomLoadPreparation(
        Enemies.Gunship.GunshipBehavior gunship,
        RinkaBehavior rinka) : IEnemyLoadPreparation
    {
        public void PrepareRoomLoad(IRoomEnemyLoad request)
        {
            // The request is checked before either behavior sees it.
            Ensure.NotNull(request);
            // The gunship begins its load with the request's scenario before Rinka receives the
            // request camera.
            gunship.BeginRoomLoad(request.GunshipScenario);
            rinka.SetRinkaCamera(request.Camera);
        }
    }

    /// <summary>
    /// Lets attract-demo code hold Kraid in a phase wait.
    /// </summary>
    private sealed class AttractDemoOperations(EnemyPlaces places) : IEnemyAttractDemoHooks
    {
        public void StartKraidPhaseWait(int updates)
        {
            // Every place is walked in update order. Each one whose entity is a Kraid body gets
            // its phase wait set to last the given number of updates, so zero Kraid bodies means
            // no effect and several means each is set.
            foreach (var place in places.InUpdateOrder)
            {
                if (place.Entity is Bosses.Kraid.KraidBodyEntity entity)
                {
                    entity.Encounter.BodyState.PhaseWait.LastFor(updates);
                }
            }
        }
    }

    /// <summary>
    /// Forwards room-object spawn requests to the behaviors built in the constructor; the Torizo
    /// behavior is used here as the bomb Torizo.
    /// </summary>
    internal sealed class ObjectSpawns(
        Enemies.NoobTube.NoobTubeBehavior noobTube,
        Enemies.EyeDoor.EyeDoorBehavior eyeDoor,
        Enemies.OldTourianWall.OldTourianEscapeShaftWallBehavior oldTourianWall,
        Bosses.Draygon.DraygonBehavior draygon,
        MotherBrainBehavior motherBrain,
        Bosses.Torizo.TorizoBehavior bombTorizo,
        Areas.Escape.EscapeExplosionsBehavior escapeExplosions)
        : IEnemyObjectSpawns
    {
        /// <summary>
        /// The eye door, old Tourian wall and escape explosions are also exposed as properties; the
        /// other four behaviors are reachable only through the forwarding methods.
        /// </summary>
        internal Enemies.EyeDoor.EyeDoorBehavior EyeDoor { get; } = eyeDoor;
        internal Enemies.OldTourianWall.OldTourianEscapeShaftWallBehavior OldTourianWall { get; } = oldTourianWall;
        internal Areas.Escape.EscapeExplosionsBehavior EscapeExplosions { get; } = escapeExplosions;

        public void SpawnNoobTubeProjectile(Rooms.RoomObjects.NoobTubeProjectileRequest request)
            => noobTube.SpawnNoobTubeProjectile(request);

        public void SpawnEyeDoorProjectile(Rooms.Doors.EyeDoorProjectileRequest request)
            => EyeDoor.SpawnEyeDoorProjectile(request);

        public void SpawnEyeDoorAttack(
            Rooms.Doors.EyeDoorAttackRequest request,
            Progression.SharedGameState system)
            => EyeDoor.SpawnEyeDoorAttack(request, system);

        public void SpawnOldTourianEscapeShaftWallExplosion()
            => OldTourianWall.SpawnOldTourianEscapeShaftWallExplosion();

        public void DisableDraygonCannon(Rooms.RoomObjects.DraygonWallCannon cannon)
            => draygon.DisableDraygonCannon(cannon);

        /// <summary>
        /// Mother Brain glass projectiles go through the behavior's Projectiles member.
        /// </summary>
        public void SpawnMotherBrainGlassProjectile(MotherBrainGlassProjectileRequest request)
            => motherBrain.Projectiles.SpawnMotherBrainGlassProjectile(request);

        /// <summary>
        /// Statue-breaking projectiles go through the Torizo's Attacks member; ShowChozoDebris goes
        /// to the behavior itself.
        /// </summary>
        public void SpawnBombTorizoStatueBreakingProjectile(
            Bosses.Torizo.BombTorizoStatueProjectileRequest request)
            => bombTorizo.Attacks.SpawnBombTorizoStatueBreakingProjectile(request);

        public void ShowBombTorizoChozoDebris() => bombTorizo.ShowChozoDebris();

        public void SpawnEscapeExplosion(
            Spatial.Position16<Spatial.RoomPixels> position,
            int random,
            Enemies.EffectActors.RoomEffectActorKind kindLeftOpen)
            => EscapeExplosions.SpawnEscapeExplosion(position, random, kindLeftOpen);
    }

    /// <summary>
    /// Forwards downward gate projectile requests to the one gate behavior, which is also exposed
    /// as DownwardGate.
    /// </summary>
    internal sealed class ObjectRequests(Enemies.Projectiles.DownwardGateBehavior downwardGate)
        : IEnemyObjectRequests
    {
        internal Enemies.Projectiles.DownwardGateBehavior DownwardGate { get; } = downwardGate;

        public void ApplyDownwardGateProjectileRequest(Rooms.RoomObjects.DownwardGateProjectileRequest request)
            => DownwardGate.ApplyDownwardGateProjectileRequest(request);
    }

    /// <summary>
    /// Exposes display data read from the Ceres escape and the morph ball eye beam state, without
    /// copying it at construction.
    /// </summary>
    private sealed class DisplayContributions(
        CeresEscape CeresEscape,
        Enemies.MorphBallEye.MorphBallEyeBeamState beam) : IEnemyDisplayContributions
    {
        /// <summary>
        /// The flown floor is whatever floor the escape shows at the time of the read, possibly
        /// null.
        /// </summary>
        public Spatial.FloorView? FlownFloor => CeresEscape.ShownFloor;

        /// <summary>
        /// ChamberWalls() is called on every read of this property.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Assets.PerspectiveFloorScenery>
            FlownFloorWalls => CeresEscape.ChamberWalls();

        /// <summary>
        /// The foreground typewriter is the escape warning's typewriter.
        /// </summary>
        public Escape.EscapeTypewriterState ForegroundTypewriter => CeresEscape.Warning.Typewriter;

        /// <summary>
        /// The latched cone is read from the beam state and can be null.
        /// </summary>
        public Enemies.MorphBallEye.MorphBallEyeBeamCone? LatchedBeamCone => beam.Latched;
    }
}
