/*
 * Builds the set of object handlers for one room and runs them once per frame. The constructor
 * creates each handler from the room, the shared services and objects that enemy code also
 * reaches. Most handlers share a single place list, sound queue and block-drawing instance, so
 * what one handler changes the others see. Step walks the places in update order and lets each
 * place's behaviour act through a shared context, which collects one outcome per call. Two
 * interfaces expose overlapping subsets of these handlers to other code, and each explicit member
 * forwards to the same instance.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Maridia;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Areas.WreckedShip;
using SuperMetroid.Core.Bosses;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Enemies.Shaktool;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.World {
    public sealed partial class RoomObjectSystem : IRoomObjects, ISamusRoomObjects {
        /// <summary>
        /// Each read builds a new wrapper around this system, so two reads never return the same
        /// object.
        /// </summary>
        internal UntouchedRoomObjects Untouched => new UntouchedRoomObjects(this);
        internal BlockReactionObjects BlockReactions { get; }
        internal BossRoomMutationObjects BossRoomMutations { get; }
        internal IStoryEvents Events { get; }
        internal RoomObjectPlaceList Places { get; }
        internal RoomObjectSoundQueue Sounds { get; }
        internal RoomObjectBlockDrawing Drawing { get; }
        internal ProjectileTriggerObjects ProjectileTriggers { get; }
        internal EnemyBreakableTerrainObjects BreakableTerrain { get; }
        internal QuicksandObjects Quicksand { get; }
        internal ShaktoolObjects Shaktool { get; }
        internal SamusEaterObjects SamusEater { get; }
        internal TourianObjects Tourian { get; }
        internal CeresEscapeObjects CeresEscape { get; }
        internal EscapeAnimalObjects EscapeAnimals { get; }
        internal SpeedBoosterEscapeObjects SpeedBoosterEscape { get; }
        internal ChozoStatueObjects ChozoStatue { get; }
        internal ScrollObjects Scrolls { get; }
        internal DraygonCannonObjects DraygonCannons { get; }
        internal NoobTubeObjects NoobTube { get; }
        internal WreckedShipTreadmillObjects WreckedShipTreadmill { get; }
        internal MaridiaElevatubeObjects MaridiaElevatube { get; }
        internal GateObjects Gates { get; }
        internal RoomObjectPopulationLoader PopulationLoader { get; }
        internal StationObjects Stations { get; }
        internal CollectibleObjects CollectibleObjects { get; }
        internal EyeDoorObjects EyeDoors { get; }
        internal GreyDoorObjects GreyDoors { get; }
        /// <summary>
        /// Created here rather than passed in, so each system starts with its own empty set of door
        /// contacts.
        /// </summary>
        internal RoomDoorContacts DoorContacts { get; } = new RoomDoorContacts();
        internal DoorObjects DoorObjects { get; }
        /// <summary>
        /// Only room, services and reachedByEnemies are null-checked. The other arguments are
        /// handed straight to the handlers that use them. Assignment order matters: a handler is
        /// built only after every handler it receives, or it would get null.
        /// </summary>
        internal RoomObjectSystem(RoomObjectRoom room, RoomObjectServices services, RoomObjectsReachedByEnemies reachedByEnemies, RoomObjectVisuals visuals, CollectibleBlockPairs collectibleBlockPairs, ShotOpenedCapClosing<LockedDoor> shotCapClosing, RoomObjectThrownProjectileSpawners thrown)
        {
            Ensure.NotNull(room, nameof(room));
            Ensure.NotNull(services, nameof(services));
            Ensure.NotNull(reachedByEnemies, nameof(reachedByEnemies));
            // Places, Sounds and BreakableTerrain are taken from reachedByEnemies rather than
            // built here. Code holding that object therefore works on the same place list, sound
            // queue and breakable terrain as these handlers.
            Events = services.Events;
            Places = reachedByEnemies.Places;
            Sounds = reachedByEnemies.Sounds;
            // Drawing is built before the treadmill, escape-animal, station and collectible
            // handlers, which all take this one instance.
            Drawing = new RoomObjectBlockDrawing(visuals);
            ProjectileTriggers = new ProjectileTriggerObjects(Places);
            BreakableTerrain = reachedByEnemies.BreakableTerrain;
            Quicksand = new QuicksandObjects(Places);
            Scrolls = new ScrollObjects(Places);
            WreckedShipTreadmill = new WreckedShipTreadmillObjects(Places, Drawing);
            MaridiaElevatube = new MaridiaElevatubeObjects(Places);
            Shaktool = new ShaktoolObjects(services.Samus, services.Events, Places);
            SamusEater = new SamusEaterObjects(services.Samus, Places);
            EscapeAnimals = new EscapeAnimalObjects(services.Events, Places, Drawing);
            SpeedBoosterEscape = new SpeedBoosterEscapeObjects(services.Samus, services.Events, services.RoomFx, services.Earthquake);
            ChozoStatue = new ChozoStatueObjects(room.System, room.Area, services.RoomFx, Places);
            DraygonCannons = new DraygonCannonObjects(services.Enemies);
            NoobTube = new NoobTubeObjects(services.Samus, services.Events, services.RoomFx, services.Earthquake, services.Enemies);
            Gates = new GateObjects(services.Samus, Places, Sounds);
            Stations = new StationObjects(room.System, services.Samus, Drawing, Places, Sounds);
            CollectibleObjects = new CollectibleObjects(room.System, services.Samus, services.RoomFx, Drawing, Places, collectibleBlockPairs, Sounds);
            EyeDoors = new EyeDoorObjects(room.System, services.Samus, services.Enemies, Sounds);
            DoorObjects = new DoorObjects(room.System, Places, Sounds, shotCapClosing);
            GreyDoors = new GreyDoorObjects(room.System, room.Area, services.TourianStatue, Sounds);
            Tourian = new TourianObjects(services.Samus, services.Enemies, services.RoomFx, Places);
            CeresEscape = new CeresEscapeObjects(Places);
            // The loader receives the handler instances already assigned above. Objects it loads
            // therefore end up in the same handlers that Step and the interface members use, so
            // this must stay after all of them are built.
            PopulationLoader = new RoomObjectPopulationLoader(new RoomObjectPopulationLoaderDependencies {
                BombTorizoHand = reachedByEnemies.BombTorizoHand, CollectibleObjects = CollectibleObjects,
                EyeDoors = EyeDoors, GreyDoors = GreyDoors, Stations = Stations, Gates = Gates,
                MotherBrainGlass = reachedByEnemies.MotherBrainGlass, Places = Places, SpeedBoosterEscape = SpeedBoosterEscape,
                DraygonCannons = DraygonCannons, NoobTube = NoobTube, Scrolls = Scrolls
            }, thrown);
            // Built after EscapeAnimals because it takes that handler.
            BlockReactions = new BlockReactionObjects(EscapeAnimals, Places, Drawing);
            BossRoomMutations = new BossRoomMutationObjects(Places);
        }
        /// <summary>
        /// A new outcome is created on every call, so nothing carries over between frames. If no
        /// place has a behaviour, the returned outcome is the freshly created one. Throws on a null
        /// level. The frame inputs are not checked.
        /// </summary>
        public RoomObjectStepOutcome Step(RoomLevelData level, RoomObjectFrameInputs frame) {
            Ensure.NotNull(level, nameof(level)); RoomObjectStepOutcome outcome = new RoomObjectStepOutcome(); RoomObjectStepContext context = new RoomObjectStepContext(this, level, frame, outcome);
            // Places.InUpdateOrder fixes the order behaviours run in. A later behaviour sees any
            // change an earlier one made this frame through the shared context and outcome. Places
            // whose Behaviour is null are skipped.
            foreach (RoomObjectPlace place in Places.InUpdateOrder) if (place.Behaviour is { } behaviour) behaviour.Update(place, context);
            return outcome;
        }
        /// <summary>
        /// These explicit implementations return the same instances as the internal properties.
        /// Code seeing only IRoomObjects cannot reach handlers like Gates or Quicksand.
        /// </summary>
        BlockReactionObjects IRoomObjects.BlockReactions => BlockReactions; IStoryEvents IRoomObjects.Events => Events; RoomObjectSoundQueue IRoomObjects.Sounds => Sounds;
        IRoomObjectDrawing IRoomObjects.Drawing => Drawing; CollectibleObjects IRoomObjects.CollectibleObjects => CollectibleObjects; StationObjects IRoomObjects.Stations => Stations;
        DoorObjects IRoomObjects.DoorObjects => DoorObjects; EyeDoorObjects IRoomObjects.EyeDoors => EyeDoors; GreyDoorObjects IRoomObjects.GreyDoors => GreyDoors;
        /// <summary>
        /// Ensure.NotNull hands back its argument, so a non-null place is deleted in one
        /// expression. A null place throws before anything is deleted.
        /// </summary>
        void IRoomObjects.DeleteObject(RoomObjectPlace place) => Ensure.NotNull(place, nameof(place)).Delete();
        /// <summary>
        /// ISamusRoomObjects shares several handlers with IRoomObjects. Both interfaces return the
        /// very same objects.
        /// </summary>
        BlockReactionObjects ISamusRoomObjects.BlockReactions => BlockReactions; CollectibleObjects ISamusRoomObjects.CollectibleObjects => CollectibleObjects;
        StationObjects ISamusRoomObjects.Stations => Stations; DoorObjects ISamusRoomObjects.DoorObjects => DoorObjects; GateObjects ISamusRoomObjects.Gates => Gates;
        SamusEaterObjects ISamusRoomObjects.SamusEater => SamusEater; ScrollObjects ISamusRoomObjects.Scrolls => Scrolls;
        /// <summary>
        /// True exactly when the place list reports itself full.
        /// </summary>
        bool ISamusRoomObjects.EveryPlaceHeld => Places.IsFull; ProjectileTriggerObjects ISamusRoomObjects.ProjectileTriggers => ProjectileTriggers;
        /// <summary>
        /// The Chozo statue handler is exposed only through its IChozoStatueHand view.
        /// </summary>
        QuicksandObjects ISamusRoomObjects.Quicksand => Quicksand; IChozoStatueHand ISamusRoomObjects.ChozoStatueHand => ChozoStatue; RoomDoorContacts ISamusRoomObjects.DoorContacts => DoorContacts;
    }
}
