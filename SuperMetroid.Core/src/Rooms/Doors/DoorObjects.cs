/*
 * Creates and configures the room objects that stand in doorways: closing caps or gates spawned
 * when a door is entered, opening caps spawned when a blue door is shot, and colored doors with
 * their shootable collision. It holds the shared game state, the room's place list, the sound
 * queue and one shared cap-closing object, and writes them out and reads them back through the
 * state graph. Spawning first takes a slot from the place list and only then alters the block in
 * the room level data, so when Spawn returns null the level is left unchanged.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors
{
    internal sealed partial class DoorObjects : IStateGraphNode
    {
        /// <summary>
        /// Passed to placed doors: its HasOpenedDoor answers opened-for-good checks, and the whole
        /// object is handed to RecordOpened.
        /// </summary>
        private readonly SharedGameState _system;
        private readonly RoomObjectPlaceList _places;
        private readonly RoomObjectSoundQueue _sounds;
        /// <summary>
        /// This single instance is handed to every blue cap that SpawnBlueDoorOpening creates.
        /// </summary>
        private readonly ShotOpenedCapClosing<LockedDoor> _shotCapClosing;

        internal void QueueDudSound() =>
            _sounds.Queue((SoundEffectId)EnemySound.DudShot, DudSoundPriority);

        /// <summary>
        /// Throws on a null door; otherwise the door answers using the shared game state's
        /// HasOpenedDoor.
        /// </summary>
        internal bool IsDoorOpened(PlacedDoor door) =>
            (door ?? throw new ArgumentNullException(nameof(door))).IsOpenedForGood(_system.HasOpenedDoor);

        internal void RecordDoorOpened(PlacedDoor door) =>
            (door ?? throw new ArgumentNullException(nameof(door))).RecordOpened(_system);

        /// <summary>
        /// Only shotCapClosing is rejected when null; the other three are stored as given.
        /// </summary>
        internal DoorObjects(SharedGameState system, RoomObjectPlaceList places, RoomObjectSoundQueue sounds, ShotOpenedCapClosing<LockedDoor> shotCapClosing)
        {
            _system = system;
            _places = places;
            _sounds = sounds;
            _shotCapClosing = shotCapClosing ?? throw new ArgumentNullException(nameof(shotCapClosing));
        }

        public void SpawnDoorClosingObject(RoomLevelData level, DoorDefinition door)
        {
            _ = level ?? throw new ArgumentNullException(nameof(level));
            _ = door ?? throw new ArgumentNullException(nameof(door));
            // A door with no room object block has nothing to close, so the method returns without
            // touching the level.
            if (door.RoomObjectBlock is not { } doorBlock)
            {
                return;
            }
            var doorTile = level.GridBlock(doorBlock);

            // Only the first place holding a door at the tile is examined, since both outcomes
            // below leave the loop.
            foreach (var place in _places.InUpdateOrder)
            {
                if (place.Door is not { } behind || place.Block != doorTile)
                {
                    continue;
                }

                // A door that stays open does not close itself; breaking out falls through to
                // spawning a separate closing object on the same tile.
                if (behind.StaysOpenBehindSamus(_system.HasOpenedDoor))
                {
                    break;
                }

                // Otherwise the existing door closes itself and no new object is spawned.
                behind.CloseBehindSamus();
                return;
            }

            // An orientation with no closing definition spawns nothing.
            var definition = DoorClosingObjects.GetDefinition(door.Orientation);
            if (definition is null)
            {
                return;
            }
            var closing = _places.Spawn();
            if (closing is null)
            {
                return;
            }
            closing.Block = doorTile;
            // A blue cap definition yields a closing blue cap with its facing; any other
            // definition yields a closing escape gate.
            closing.Become(definition is DoorClosingObjectDefinition.BlueCap closingCap
                ? BlueDoorCapObject.Closing(closingCap.Facing)
                : new MotherBrainEscapeGateObject(
                    MotherBrainEscapeGateDefinitions.Closing));
            // The closing object's block is deactivated in the level data, the same setup used for
            // passable blocks.
            SetupPassableBlock(level, closing);
        }

        internal static void SetupPassableBlock(RoomLevelData level, RoomObjectPlace place) =>
            level.Deactivate(place.Block);

        /// <summary>
        /// Makes the block shootable, with a behavior that reacts to shots by triggering the object
        /// resident on that block.
        /// </summary>
        private static void ApplyColoredDoorSetup(RoomLevelData level, Position16<RoomBlocks> block) =>
            level.SetObjectCollisionAndBehavior(
                block,
                RoomCollisionType.ShootableBlock,
                RoomBlockBehavior.Reacting(
                    ShootableReaction.ResidentObjectTrigger));

        /// <summary>
        /// The block's collision is set before the place becomes a colored door that wraps the lock
        /// in a new PlacedDoor.
        /// </summary>
        internal static void SetupColoredDoor(RoomLevelData level, RoomObjectPlace place, ColoredDoorVariant variant, DoorLock door)
        {
            ApplyColoredDoorSetup(level, place.Block);
            place.BecomeDoor(new ColoredDoorObject(variant, new PlacedDoor(door)));
        }

        public void SpawnBlueDoorOpening(RoomLevelData level, Position16<RoomBlocks> position, RoomBlockBehavior behavior, BlockStrike strike)
        {
            _ = level ?? throw new ArgumentNullException(nameof(level));
            _ = strike ?? throw new ArgumentNullException(nameof(strike));
            // The behavior must carry a blue-door orientation; this check comes before the power
            // bomb test, so a wrong behavior throws even for a power bomb strike.
            if (!behavior.TryGetBlueDoorOrientation(out var orientation))
            {
                throw new ArgumentOutOfRangeException(nameof(behavior), behavior,
                    "The shootable block's behaviour is not a blue-door facing.");
            }

            // Power bomb strikes spawn no opening cap and leave the block's collision as it was.
            if (strike.Family == SamusProjectileFamily.PowerBomb)
            {
                return;
            }

            var opening = _places.Spawn();
            if (opening is null)
            {
                return;
            }
            opening.Block = position;
            opening.BecomeDoor(BlueDoorCapObject.Opening(orientation, _shotCapClosing));
            // The shot block becomes solid only once a slot was found for the opening cap.
            level.SetCollision(position, RoomCollisionType.SolidBlock);
        }

        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorObjects(IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorObjects(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorObjects(IStateGraphWriter __writer)
        {
            // Four fields are written in the order system, places, sounds, cap closing; the
            // reading constructor expects the same count and order.
            __writer.Fields(4);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_0);
            __writer.Write(_system);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_1);
            __writer.Write(_places);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_2);
            __writer.Write(_sounds);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_3);
            __writer.Write(_shotCapClosing);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorObjects(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_0, _system);
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_1, _places);
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_2, _sounds);
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_3, _shotCapClosing);
        }

        private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorObjects(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorObjects(__visitor);
        }

        /// <summary>
        /// Restores an instance from the reader: Created is called before any field is read, and
        /// fields are read in the order they are written.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private DoorObjects(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(4);
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_0);
            _system = __reader.Read<Progression.SharedGameState>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_1);
            _places = __reader.Read<RoomObjects.RoomObjectPlaceList>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_2);
            _sounds = __reader.Read<RoomObjects.RoomObjectSoundQueue>();
            __reader.Field(__StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_3);
            _shotCapClosing = __reader.Read<ShotOpenedCapClosing<LockedDoor>>();
        }

        void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(DoorObjects))) { return; }
            // Registers the writer, reader and visitor callbacks for this type; when Begin returns
            // false the whole registration is skipped, including the cap-closing type below.
            __registry.Node<DoorObjects>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorObjects", []), (IStateGraphWriter __writer, DoorObjects __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorObjects(__writer);
            }, (IStateGraphReader __reader) =>
            {
                return new DoorObjects(__reader, new StateGraphRestore());
            }, (DoorObjects __value, IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorObjects(__visitor);
            });
            ShotOpenedCapClosing<LockedDoor>.__StateRegister(__registry);
        }

        /// <summary>
        /// Normal priority is used for every dud sound this class queues.
        /// </summary>
        private static readonly SoundRequestPriority DudSoundPriority =
            SoundRequestPriority.Normal;
        /// <summary>
        /// These keys label each written and read field; the same key pairs a Write with its Read,
        /// so keys and call order must stay in step.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_0 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorObjects", "_system");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_1 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorObjects", "_places");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_2 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorObjects", "_sounds");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_Doors_DoorObjects_3 = new StateGraphField("SuperMetroid.Core.Rooms.Doors.DoorObjects", "_shotCapClosing");
    }
}
